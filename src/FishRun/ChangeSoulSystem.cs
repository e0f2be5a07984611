/*
 * Swaps a character's movement attributes and model when its ChangeSoul flag is added or removed.
 * With the flag set and a source id present, the source entity is looked up, and its item or
 * shapechanger config supplies the ten attribute values and the model. Otherwise the character's
 * own fish config is restored. Only entities that have a character config are processed, since
 * restoring reads it.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using Config;

namespace FishRun
{
    /// <summary>
    /// 转换灵魂系统
    /// </summary>
    public class ChangeSoulSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _game;
        private readonly Services _services;

        public ChangeSoulSystem(Contexts context) : base(context.game)
        {
            _game = context.game;
        }
         
        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity target in entities)
            {
                // Removing the flag, or having it without a source, both lead to restoring the
                // base fish values.
                if (target.isChangeSoul && target.hasSource)
                {
                    AddBuff(target);
                }
                else
                {
                    RemoveBuff(target);
                }
            }
        }

        private void AddBuff(GameEntity target)
        {
            int source = target.source.value;
            GameEntity sourceEntity = Contexts.sharedInstance.game.GetEntityWithId(source);
            // Item configs take priority; a source that is neither an item nor a shapechanger
            // leaves the target unchanged.
            if(sourceEntity.isItem)
            {
                ItemConfig itemConfig = sourceEntity.itemConfig.value;
                target.ReplaceFishAttribute(itemConfig.MaxSpeed, itemConfig.F, itemConfig.A, itemConfig.B, itemConfig.C, itemConfig.P, itemConfig.MinSpeedFactor,
                   itemConfig.MinTurnRate, itemConfig.MaxTurnRate, itemConfig.ReduceMana);
                // Items give their model by ModelName and shapechangers by ModelPath; both end up
                // in the same ModelName component.
                target.ReplaceModelName(itemConfig.ModelName);
            }else if(sourceEntity.isShapechanger)
            {
                ShapechangerConfig shapechanger = sourceEntity.shapechangerConfig.value;
                target.ReplaceFishAttribute(shapechanger.MaxSpeed, shapechanger.F, shapechanger.A, shapechanger.B, shapechanger.C, shapechanger.P, shapechanger.MinSpeedFactor,
                 shapechanger.MinTurnRate, shapechanger.MaxTurnRate, shapechanger.ReduceMana);
                target.ReplaceModelName(shapechanger.ModelPath);
            }
        }

        private void RemoveBuff(GameEntity target)
        {
            FishConfig fishConfig = target.characterConfig.value;
            // The attribute order matches both calls in AddBuff, so each config maps field for
            // field onto FishAttribute.
            target.ReplaceFishAttribute(fishConfig.MaxSpeed, fishConfig.F, fishConfig.A, fishConfig.B, fishConfig.C, fishConfig.P, fishConfig.MinSpeedFactor,
               fishConfig.MinTurnRate, fishConfig.MaxTurnRate, fishConfig.ReduceMana);
            target.ReplaceModelName(fishConfig.Model);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasCharacterConfig;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ChangeSoul.AddedOrRemoved());
        }
    }
}
