// Replacement for the Entitas ECS library: components and entities.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IComponent {
    }

    public interface IEntity {
    }

    public class Entity : IEntity {

        /// <summary>
        /// This single internal callback stands in for the public OnComponentAdded,
        /// OnComponentRemoved and OnComponentReplaced events of an Entitas entity.
        /// </summary>
        internal Action<Entity, int, IComponent, IComponent> onComponentChanged;
        internal Action<Entity> onDestroyed;
        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        bool _isEnabled;

        public bool isEnabled { get { return _isEnabled; } }

        /// <summary>
        /// This stub sets up no creation index, context information or reference counting, unlike
        /// Entitas's Initialize.
        /// </summary>
        public void Initialize(int totalComponents, Stack<IComponent>[] componentPools) {
            _components = new IComponent[totalComponents];
            _componentPools = componentPools;
            _isEnabled = true;
        }

        public void AddComponent(int index, IComponent component) {
            if (HasComponent(index)) {
                throw new EntitasException("Cannot add component " + index + " to " + this + "!", "The entity already has it: use ReplaceComponent.");
            }
            ReplaceComponent(index, component);
        }

        public void ReplaceComponent(int index, IComponent component) {
            if (!_isEnabled) {
                throw new EntitasException("Cannot change component " + index + " of " + this + "!", "The entity is destroyed.");
            }
            replaceComponent(index, component);
        }

        public void RemoveComponent(int index) {
            if (!HasComponent(index)) {
                throw new EntitasException("Cannot remove component " + index + " from " + this + "!", "The entity does not have it.");
            }
            ReplaceComponent(index, null);
        }

        void replaceComponent(int index, IComponent component) {
            var previous = _components[index];
            _components[index] = component;
            if (previous != null && previous != component) {
                GetComponentPool(index).Push(previous);
            }
            if (onComponentChanged != null) {
                onComponentChanged(this, index, previous, component);
            }
        }

        public IComponent GetComponent(int index) {
            // A missing component gives null in this stub, while Entitas throws an
            // EntitasException.
            return _components[index];
        }

        public bool HasComponent(int index) {
            return _components[index] != null;
        }

        public Stack<IComponent> GetComponentPool(int index) {
            return _componentPools[index] ?? (_componentPools[index] = new Stack<IComponent>());
        }

        public IComponent CreateComponent(int index, Type type) {
            var componentPool = GetComponentPool(index);
            return componentPool.Count > 0 ? componentPool.Pop() : (IComponent)Activator.CreateInstance(type);
        }

        public T CreateComponent<T>(int index) where T : new() {
            var componentPool = GetComponentPool(index);
            return componentPool.Count > 0 ? (T)componentPool.Pop() : new T();
        }

        public void Destroy() {
            if (!_isEnabled) {
                throw new EntitasException("Cannot destroy " + this + "!", "The entity is already destroyed.");
            }
            _isEnabled = false;
            for (int i = 0; i < _components.Length; i++) {
                if (_components[i] != null) {
                    replaceComponent(i, null);
                }
            }
            onComponentChanged = null;
            if (onDestroyed != null) {
                onDestroyed(this);
            }
        }
    }
}
