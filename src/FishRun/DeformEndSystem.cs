/*
 * Applies or reverts a shapechanger transformation when a character's Deform flag is added or
 * removed. Applying records a UseDeform statistic for the owner's player, copies the source
 * shapechanger's attributes and model onto the character, and starts the deform effect. Reverting
 * restores the fish config values and removes that effect by name.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using AutoGen;

namespace FishRun
{
    /// <summary>
    /// 变身结束系统
    /// </summary>
    public class DeformEndSystem : ReactiveSystem<GameEntity>
    {
        private readonly Contexts _contexts;
        private readonly Services _services;
        public DeformEndSystem(Contexts context, Services services) : base(context.game)
        {
            _contexts = context;
            _services = services;
        }

        /// <summary>
        /// Every collected entity is processed, so several may change Deform in the same frame.
        /// </summary>
        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity target in entities)
            {
                // Losing the flag, or having it without a source, takes the revert path.
                if (target.isDeform && target.hasSource)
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
            // Counts one use for the owning player each time the transformation is applied.
            _services.StatisticService.ArchiveData(target.owner.value.playerId.value, StatistiCategory.UseDeform, 1);

            int source = target.source.value;
            // The source id must point at an entity with a shapechanger config; unlike
            // ChangeSoulSystem there is no item branch.
            GameEntity  sourceEntity = Contexts.sharedInstance.game.GetEntityWithId(source);
            Config.ShapechangerConfig shapechanger = sourceEntity.shapechangerConfig.value;
            target.ReplaceFishAttribute(shapechanger.MaxSpeed, shapechanger.F, shapechanger.A, shapechanger.B, shapechanger.C, shapechanger.P, shapechanger.MinSpeedFactor,
               shapechanger.MinTurnRate, shapechanger.MaxTurnRate, shapechanger.ReduceMana);
            target.ReplaceModelName(shapechanger.ModelPath);
            // RemoveBuff removes this same effect name, so the two strings must stay identical.
            target.ReplaceEffectName("DeformEffect");
        }

        private void RemoveBuff(GameEntity target)
        {
            Config.FishConfig fishConfig = target.characterConfig.value;
            // The attribute order matches AddBuff, so the base values overwrite exactly what the
            // shapechanger set.
            target.ReplaceFishAttribute(fishConfig.MaxSpeed, fishConfig.F, fishConfig.A, fishConfig.B, fishConfig.C, fishConfig.P, fishConfig.MinSpeedFactor,
               fishConfig.MinTurnRate, fishConfig.MaxTurnRate, fishConfig.ReduceMana);
            target.ReplaceModelName(fishConfig.Model);
            target.ReplaceEffectRemoveByName("DeformEffect");
        }

        /// <summary>
        /// RemoveBuff reads characterConfig, so a fish destroyed in its form is skipped.
        /// </summary>
        protected override bool Filter(GameEntity entity)
        {
            return entity.hasCharacterConfig;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Deform.AddedOrRemoved());
        }
    }
}
