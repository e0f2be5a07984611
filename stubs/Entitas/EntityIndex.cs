// Replacement for the Entitas ECS library: entity indices, entities looked up by a component's key.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IEntityIndex {
        string name { get; }
    }

    public class PrimaryEntityIndex<TEntity, TKey> : IEntityIndex where TEntity : Entity {

        readonly Dictionary<TKey, TEntity> _index = new Dictionary<TKey, TEntity>();
        readonly Func<TEntity, IComponent, TKey> _getKey;

        public string name { get; private set; }

        public PrimaryEntityIndex(string name, IGroup<TEntity> group, Func<TEntity, IComponent, TKey> getKey) {
            this.name = name;
            _getKey = getKey;
            foreach (var entity in group) {
                addEntity(entity, null);
            }
            ((Group<TEntity>)group).OnEntityAdded += addEntity;
            ((Group<TEntity>)group).OnEntityRemoved += (entity, component) => _index.Remove(_getKey(entity, component));
        }

        public TEntity GetEntity(TKey key) {
            TEntity entity;
            _index.TryGetValue(key, out entity);
            return entity;
        }

        void addEntity(TEntity entity, IComponent component) {
            // A duplicate key throws ArgumentException in this stub, while Entitas throws an
            // EntityIndexException and also retains the entity.
            _index.Add(_getKey(entity, component), entity);
        }
    }
}
