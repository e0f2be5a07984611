// Replacement for the Entitas ECS library: contexts, which own entities, groups and entity indices.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IContext {
        void Reset();
    }

    public interface IContext<TEntity> : IContext where TEntity : Entity {
        IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher);
    }

    public interface IContexts {
        IContext[] allContexts { get; }
    }

    public interface IAERC {
    }

    public sealed class SafeAERC : IAERC {
        public SafeAERC(IEntity entity) {
        }
    }

    public class ContextInfo {
        public ContextInfo(string name, string[] componentNames, Type[] componentTypes) {
        }
    }

    public class EntitasException : Exception {
        public EntitasException(string message, string hint) : base(hint != null ? message + "\n" + hint : message) {
        }
    }

    public class Context<TEntity> : IContext<TEntity> where TEntity : Entity, new() {

        readonly int _totalComponents;
        readonly Stack<IComponent>[] _componentPools;
        readonly List<Group<TEntity>>[] _groupsForIndex;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        readonly Dictionary<IMatcher<TEntity>, Group<TEntity>> _groups = new Dictionary<IMatcher<TEntity>, Group<TEntity>>();
        readonly Dictionary<string, IEntityIndex> _entityIndices = new Dictionary<string, IEntityIndex>();

        /// <summary>
        /// This stub ignores startCreationIndex, contextInfo and aercFactory, while Entitas uses
        /// them for creation indices, context information and reference counting.
        /// </summary>
        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory) {
            _totalComponents = totalComponents;
            _componentPools = new Stack<IComponent>[totalComponents];
            _groupsForIndex = new List<Group<TEntity>>[totalComponents];
        }

        public TEntity CreateEntity() {
            // This stub always builds a new entity, while Entitas reuses destroyed entities from a
            // pool.
            var entity = new TEntity();
            entity.Initialize(_totalComponents, _componentPools);
            entity.onComponentChanged = updateGroups;
            entity.onDestroyed = e => _entities.Remove((TEntity)e);
            _entities.Add(entity);
            return entity;
        }

        public IGroup<TEntity> GetGroup(IMatcher<TEntity> matcher) {
            Group<TEntity> group;
            if (!_groups.TryGetValue(matcher, out group)) {
                group = new Group<TEntity>(matcher);
                foreach (var entity in _entities) {
                    group.HandleEntity(entity, null);
                }
                _groups.Add(matcher, group);
                foreach (var index in matcher.indices) {
                    (_groupsForIndex[index] ?? (_groupsForIndex[index] = new List<Group<TEntity>>())).Add(group);
                }
            }
            return group;
        }

        void updateGroups(Entity entity, int index, IComponent previous, IComponent component) {
            var groups = _groupsForIndex[index];
            if (groups == null) {
                return;
            }
            for (int i = 0; i < groups.Count; i++) {
                if (previous != null && component != null) {
                    groups[i].UpdateEntity((TEntity)entity, previous, component);
                } else {
                    groups[i].HandleEntity((TEntity)entity, previous ?? component);
                }
            }
        }

        public void AddEntityIndex(IEntityIndex entityIndex) {
            _entityIndices.Add(entityIndex.name, entityIndex);
        }

        public IEntityIndex GetEntityIndex(string name) {
            // A missing name throws KeyNotFoundException in this stub, while Entitas throws its
            // own EntitasException with a hint.
            return _entityIndices[name];
        }

        public void Reset() {
            foreach (var entity in new List<TEntity>(_entities)) {
                entity.Destroy();
            }
        }
    }
}
