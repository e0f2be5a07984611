// Replacement for the Entitas ECS library: system interfaces, reactive systems and the Systems container.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface ISystem {
    }

    public interface IInitializeSystem : ISystem {
        void Initialize();
    }

    public interface IExecuteSystem : ISystem {
        void Execute();
    }

    public interface ICleanupSystem : ISystem {
        void Cleanup();
    }

    public interface ITearDownSystem : ISystem {
        void TearDown();
    }

    public interface IReactiveSystem : IExecuteSystem {
        void Deactivate();
        void Clear();
    }

    public abstract class ReactiveSystem<TEntity> : IReactiveSystem where TEntity : Entity {

        readonly ICollector<TEntity> _collector;
        readonly List<TEntity> _buffer = new List<TEntity>();

        /// <summary>
        /// This stub has only this constructor and no Activate method, while Entitas also offers a
        /// constructor that takes a collector, and Activate.
        /// </summary>
        protected ReactiveSystem(IContext<TEntity> context) {
            _collector = GetTrigger(context);
        }

        protected abstract ICollector<TEntity> GetTrigger(IContext<TEntity> context);

        protected abstract bool Filter(TEntity entity);

        protected abstract void Execute(List<TEntity> entities);

        public void Deactivate() {
            _collector.Deactivate();
        }

        public void Clear() {
            _collector.ClearCollectedEntities();
        }

        public void Execute() {
            if (_collector.count != 0) {
                foreach (var entity in _collector.collectedEntities) {
                    if (Filter(entity)) {
                        // This stub does not retain buffered entities, while Entitas retains each
                        // one until the batch is done.
                        _buffer.Add(entity);
                    }
                }
                _collector.ClearCollectedEntities();
                if (_buffer.Count != 0) {
                    try {
                        Execute(_buffer);
                    } finally {
                        _buffer.Clear();
                    }
                }
            }
        }
    }

    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem {

        readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public virtual Systems Add(ISystem system) {
            if (system is IInitializeSystem) {
                _initializeSystems.Add((IInitializeSystem)system);
            }
            if (system is IExecuteSystem) {
                _executeSystems.Add((IExecuteSystem)system);
            }
            if (system is ICleanupSystem) {
                _cleanupSystems.Add((ICleanupSystem)system);
            }
            if (system is ITearDownSystem) {
                _tearDownSystems.Add((ITearDownSystem)system);
            }
            return this;
        }

        public virtual void Initialize() {
            foreach (var system in _initializeSystems) {
                system.Initialize();
            }
        }

        public virtual void Execute() {
            foreach (var system in _executeSystems) {
                system.Execute();
            }
        }

        public virtual void Cleanup() {
            foreach (var system in _cleanupSystems) {
                system.Cleanup();
            }
        }

        public virtual void TearDown() {
            foreach (var system in _tearDownSystems) {
                system.TearDown();
            }
        }

        /// <summary>
        /// This stub has no ActivateReactiveSystems counterpart, unlike Entitas.
        /// </summary>
        public void DeactivateReactiveSystems() {
            forEachReactiveSystem(system => system.Deactivate());
        }

        public void ClearReactiveSystems() {
            forEachReactiveSystem(system => system.Clear());
        }

        void forEachReactiveSystem(Action<IReactiveSystem> action) {
            foreach (var system in _executeSystems) {
                if (system is IReactiveSystem) {
                    action((IReactiveSystem)system);
                } else if (system is Systems) {
                    ((Systems)system).forEachReactiveSystem(action);
                }
            }
        }
    }
}
