// Replacement for the Entitas ECS library: collectors, which gather the entities that entered or left groups.
using System.Collections.Generic;

namespace Entitas {

    public enum GroupEvent {
        Added,
        Removed,
        AddedOrRemoved
    }

    public struct TriggerOnEvent<TEntity> where TEntity : Entity {
        public readonly IMatcher<TEntity> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<TEntity> matcher, GroupEvent groupEvent) {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public static class TriggerOnEventMatcherExtension {
        public static TriggerOnEvent<TEntity> Added<TEntity>(this IMatcher<TEntity> matcher) where TEntity : Entity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Added);
        }

        public static TriggerOnEvent<TEntity> Removed<TEntity>(this IMatcher<TEntity> matcher) where TEntity : Entity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.Removed);
        }

        public static TriggerOnEvent<TEntity> AddedOrRemoved<TEntity>(this IMatcher<TEntity> matcher) where TEntity : Entity {
            return new TriggerOnEvent<TEntity>(matcher, GroupEvent.AddedOrRemoved);
        }
    }

    public static class ContextExtension {
        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, IMatcher<TEntity> matcher) where TEntity : Entity {
            return context.CreateCollector(matcher.Added());
        }

        public static ICollector<TEntity> CreateCollector<TEntity>(this IContext<TEntity> context, params TriggerOnEvent<TEntity>[] triggers) where TEntity : Entity {
            var groups = new Group<TEntity>[triggers.Length];
            var groupEvents = new GroupEvent[triggers.Length];
            for (int i = 0; i < triggers.Length; i++) {
                groups[i] = (Group<TEntity>)context.GetGroup(triggers[i].matcher);
                groupEvents[i] = triggers[i].groupEvent;
            }
            return new Collector<TEntity>(groups, groupEvents);
        }
    }

    public interface ICollector<TEntity> where TEntity : Entity {
        int count { get; }
        HashSet<TEntity> collectedEntities { get; }
        void Deactivate();
        void ClearCollectedEntities();
    }

    public class Collector<TEntity> : ICollector<TEntity> where TEntity : Entity {

        readonly HashSet<TEntity> _collectedEntities = new HashSet<TEntity>();
        readonly Group<TEntity>[] _groups;
        readonly GroupEvent[] _groupEvents;

        /// <summary>
        /// This stub subscribes right here and has no Activate method, so a deactivated collector
        /// cannot be switched back on, while Entitas subscribes through Activate.
        /// </summary>
        public Collector(Group<TEntity>[] groups, GroupEvent[] groupEvents) {
            _groups = groups;
            _groupEvents = groupEvents;
            for (int i = 0; i < _groups.Length; i++) {
                if (_groupEvents[i] != GroupEvent.Removed) {
                    _groups[i].OnEntityAdded += addEntity;
                }
                if (_groupEvents[i] != GroupEvent.Added) {
                    _groups[i].OnEntityRemoved += addEntity;
                }
            }
        }

        public int count { get { return _collectedEntities.Count; } }

        public HashSet<TEntity> collectedEntities { get { return _collectedEntities; } }

        public void Deactivate() {
            foreach (var group in _groups) {
                group.OnEntityAdded -= addEntity;
                group.OnEntityRemoved -= addEntity;
            }
            ClearCollectedEntities();
        }

        public void ClearCollectedEntities() {
            _collectedEntities.Clear();
        }

        /// <summary>
        /// This stub only stores the entity, while Entitas also retains each newly collected entity
        /// and releases it when the collected entities are cleared.
        /// </summary>
        void addEntity(TEntity entity, IComponent component) {
            _collectedEntities.Add(entity);
        }
    }
}
