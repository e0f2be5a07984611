/*
 * Ends night vision as the day cycle reaches morning or noon, reacting to the DayStatus component
 * that DayTimeSystem replaces on a stage change. At noon the local player's controlled character
 * loses its night vision buff. At morning every item whose type is NightVision is marked
 * destroyed.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace FishRun
{
    /// <summary>
    /// 夜视能力移除系统
    /// </summary>
    public class NightVisionBuffRemoveSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _game;
        private readonly IGroup<GameEntity> group;
        public NightVisionBuffRemoveSystem(Contexts context) : base(context.game)
        {
            _game = context.game;
            // All entities with an item type, scanned at morning to find night vision items.
            group = _game.GetGroup(GameMatcher.ItemType);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // DayStatus is a unique context component, so the first collected entity carries it.
            GameEntity dayStatus = entities[0];
            if (dayStatus.dayStatus.value == DayStatus.Noon)//1.如果是白天,移除身上的夜晚视野能力   2.如果是早晨,销毁场上的夜视道具
            {
                if (_game.localPlayer.value.hasControlledCharacter)
                {
                    Dictionary<BuffType, GameEntity> buff = _game.localPlayer.value.controlledCharacter.value.buffContainer.value;
                    if (buff.ContainsKey(BuffType.NightVision))
                    {
                        // The buff is marked expired rather than removed here.
                        buff[BuffType.NightVision].isExpired = true;
                    }
                }
            }
            else
            {
                foreach (GameEntity item in group)
                {
                    if (item.itemType.value == ItemEnumType.NightVision)
                        item.isDestroyed = true;
                }
            }
            Debug.Log("remove night");
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.dayStatus.value == DayStatus.Morning || entity.dayStatus.value == DayStatus.Noon;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.DayStatus);
        }
    }
}
