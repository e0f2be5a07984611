/*
 * When a flash-marked helper entity loses its timer, the item named by its target id is flagged as
 * flashing and, if it has a view, starts its flash effect.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace FishRun
{
    public class ItemFlashSystem : ReactiveSystem<GameEntity> {
        readonly GameContext _game;
        readonly Services _services;
        readonly IGroup<GameEntity> _Items;

        public ItemFlashSystem(Contexts contexts, Services service) : base(contexts.game) {
            _game = contexts.game;
            _services = service;
            _Items = _game.GetGroup(GameMatcher
                .AllOf(GameMatcher.Item, GameMatcher.Timer)
                .NoneOf(GameMatcher.ItemFlash));
        }

        protected override bool Filter(GameEntity entity) {
            return entity.isItemFlash && !entity.hasTimer;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
            // Timer removal is the trigger, so the entity reaching Execute is the expired helper,
            // not the item itself.
            return context.CreateCollector(GameMatcher.Timer.Removed());
        }

        protected override void Execute(List<GameEntity> entities) {
            foreach (var entity in entities) {
                GameEntity item = _game.GetEntityWithId(entity.targetId.value);
                // The lookup is null when no entity has that id, and the flag check keeps
                // StartFlash from running twice on an item that is already flashing.
                if (item != null && !item.isItemFlash) {

                    item.isItemFlash = true;
                    if (item.hasView) {// 隐藏时没有ViewComponent
                        UView uView = item.view.value as UView;
                        uView.StartFlash();
                    }
                }
            }
        }
    }
}
