/*
 * Tracks characters entering and leaving grass and makes grass see-through for the local player.
 * GrassTriggerSystem reads trigger enter and exit lists on grass entities and flags living
 * characters as underneath grass. It also sets the grass's GrassTranslucence flag when the
 * character belongs to the local owner. GrassTranslucenceSystem reacts to that flag changing and
 * pushes the new value to the UGrass behaviour; it runs after the trigger system in EnvSystems, so
 * a change is applied in the same frame.
 */
using System.Collections.Generic;
using Entitas;
using FishRun;
using UnityEngine;
namespace FishRun
{
    [Game]
    public class GrassComponent : IComponent { }

    [Game]
    public class UnderneathGrassComponent : IComponent { }

    public class GrassTranslucenceComponent : IComponent
    {

    }

    [Game]
    public class UGrassComponent : IComponent
    {
        public UGrass value;
    }

    public class GrassTranslucenceSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _game;
        private readonly Services _services;
        public GrassTranslucenceSystem(Contexts contexts, Services services)
            : base(contexts.game)
        {
            _game = contexts.game;
            _services = services;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            for (int i = 0; i < entities.Count; i++)
            {
                UGrass _grass = entities[i].uGrass.value;
                // Unity's bool check also skips a UGrass whose object has been destroyed.
                if (_grass)
                {
                    // The current flag is passed, so a single call handles both the addition and
                    // the removal of GrassTranslucence.
                    _grass.SetGrassTranslucence(entities[i].isGrassTranslucence);
                }
            }
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isGrass && entity.hasUGrass;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // Generated flag setters only add or remove the component when the value changes, so
            // repeated enters by the local character do not retrigger this.
            return context.CreateCollector(GameMatcher.GrassTranslucence.AddedOrRemoved());
        }
    }
    public class GrassTriggerSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _game;
        private readonly Services _services;
        public GrassTriggerSystem(Contexts contexts, Services services)
            : base(contexts.game)
        {
            _game = contexts.game;
            _services = services;
        }
        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                // Enter entries are handled before exit entries, so when both are present in one
                // batch the exit result is what remains.
                if (e.hasTriggerEnter)
                {
                    if (e.triggerEnter.value != null && e.triggerEnter.value.Count > 0)
                    {
                        for (int i = 0; i < e.triggerEnter.value.Count; i++)
                        {
                            TriggerData data = e.triggerEnter.value[i];
                            GameEntity targetEntity = _game.GetEntityWithId(data.targetId);
                            if (targetEntity != null)
                            {
                                // Dead characters are ignored, so their UnderneathGrass flag stays
                                // as it was.
                                if (targetEntity.isCharacter && !targetEntity.isDead)
                                {
                                    targetEntity.isUnderneathGrass = true;
                                    // Other characters are only flagged underneath; the grass
                                    // turns translucent only for a character of the local owner.
                                    if (targetEntity.hasOwner && targetEntity.owner.value.isLocal)
                                    {
                                        e.isGrassTranslucence = true;
                                    }
                                }

                            }
                        }
                    }
                }
                if (e.hasTriggerExit)
                {
                    if (e.triggerExit.value != null && e.triggerExit.value.Count > 0)
                    {
                        for (int i = 0; i < e.triggerExit.value.Count; i++)
                        {
                            TriggerData data = e.triggerExit.value[i];
                            GameEntity targetEntity = _game.GetEntityWithId(data.targetId);
                            if (targetEntity != null)
                            {
                                if (targetEntity.isCharacter && !targetEntity.isDead)
                                {
                                    targetEntity.isUnderneathGrass = false;
                                    if (targetEntity.hasOwner && targetEntity.owner.value.isLocal)
                                    {
                                        // Translucence is one flag, not a count: any exit by a
                                        // character of the local owner turns it off.
                                        e.isGrassTranslucence = false;
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isGrass;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // Fires when either Triggered or TriggerExited is added to an entity; Filter then
            // keeps only grass.
            return context.CreateCollector(GameMatcher.AnyOf(GameMatcher.Triggered, GameMatcher.TriggerExited));
        }
    }
}
