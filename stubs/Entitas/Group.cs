// Replacement for the Entitas ECS library: groups, the entities that match a matcher, kept up to date.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IGroup<TEntity> where TEntity : Entity {
        int count { get; }
        TEntity[] GetEntities();
        List<TEntity> GetEntities(List<TEntity> buffer);
        HashSet<TEntity>.Enumerator GetEnumerator();
        TEntity GetSingleEntity();
    }

    public class Group<TEntity> : IGroup<TEntity> where TEntity : Entity {

        /// <summary>
        /// These events are internal and pass only the entity and the component, while Entitas's
        /// group events are public and also pass the group and the component index.
        /// </summary>
        internal event Action<TEntity, IComponent> OnEntityAdded;
        internal event Action<TEntity, IComponent> OnEntityRemoved;

        readonly IMatcher<TEntity> _matcher;
        readonly HashSet<TEntity> _entities = new HashSet<TEntity>();
        TEntity[] _entitiesCache;

        public Group(IMatcher<TEntity> matcher) {
            _matcher = matcher;
        }

        public int count { get { return _entities.Count; } }

        internal void HandleEntity(TEntity entity, IComponent component) {
            if (_matcher.Matches(entity)) {
                if (_entities.Add(entity)) {
                    _entitiesCache = null;
                    if (OnEntityAdded != null) {
                        OnEntityAdded(entity, component);
                    }
                }
            } else if (_entities.Remove(entity)) {
                _entitiesCache = null;
                if (OnEntityRemoved != null) {
                    OnEntityRemoved(entity, component);
                }
            }
        }

        /// <summary>
        /// Entitas also raises an OnEntityUpdated event here, which this stub lacks.
        /// </summary>
        internal void UpdateEntity(TEntity entity, IComponent previous, IComponent component) {
            if (_entities.Contains(entity)) {
                if (OnEntityRemoved != null) {
                    OnEntityRemoved(entity, previous);
                }
                if (OnEntityAdded != null) {
                    OnEntityAdded(entity, component);
                }
            }
        }

        public TEntity[] GetEntities() {
            if (_entitiesCache == null) {
                _entitiesCache = new TEntity[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public List<TEntity> GetEntities(List<TEntity> buffer) {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        public HashSet<TEntity>.Enumerator GetEnumerator() {
            return _entities.GetEnumerator();
        }

        public TEntity GetSingleEntity() {
            if (_entities.Count > 1) {
                throw new EntitasException("Cannot get the single entity from a group of " + _entities.Count + "!", "Make sure that only one entity matches.");
            }
            foreach (var entity in _entities) {
                return entity;
            }
            return null;
        }
    }
}
