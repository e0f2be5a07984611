/*
 * Lets a character bite the tail of a higher-level, weak character, moving mana from the tail's
 * owner to the biter. It uses the same cone as BiteSystem (config 1002 Argv1 and Argv2) but
 * searches the Tail layer. Each hit tail entity is resolved to its owner, whose level, weak flag
 * and mana decide the result. A successful tail bite starts a BiteTailCDTime cooldown that
 * DecreaseBiteTailTimeSystem counts down, and no new tail bite happens until it is removed.
 */
using System.Collections.Generic;

using AutoGen;

using Config;

using ECS;

using Entitas;

using FishRun;

using UnityEngine;

public class BiteTailSystem : IExecuteSystem
{
    private readonly GameContext _gameContext;
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;
    private readonly Collider[] _results = new Collider[16];

    private readonly IPhysicsService _physicsService;
    private readonly StatisticService _statisticService;

    public BiteTailSystem(Contexts contexts, Services services)
    {
        _gameContext = contexts.game;
        _group = contexts.game.GetGroup(GameMatcher.Character);
        _buffer = new List<GameEntity>();

        _physicsService = services.PhysicsService;
        _statisticService = services.StatisticService;
    }

    public void Execute()
    {
        foreach (var e in _group.GetEntities(_buffer))
        {
            if (!e.isDead && !e.hasCatcher && !e.hasCaughter && !e.hasBiteTailCDTime)
            {
                var config = ConfigManager.Instance.GetAbilityConfigById(1002);
                // Unlike BiteSystem, this radius is not scaled by the biter's size.
                var radius = config.Argv1 * 0.001f;
                var angle = config.Argv2;
                var layerMask = 1 << (int)EnumLayer.Tail;
                var count = _physicsService.OverlapSphere(e.position.value, radius, _results, layerMask);
                for (var i = 0; i < count; i++)
                {
                    var other = _results[i];
                    var view = other.GetComponent<IView>();
                    if (view == null) continue;

                    var target = _gameContext.GetEntityWithId(view.Id);
                    if (target == null || target.isDead) continue;
                    if (target.id.value == e.id.value) continue;
                    
                    var angle2 = Vector3.Angle(e.facing.value, target.position.value - e.position.value);
                    if(angle2 > angle) continue;
                    // Tail entities without an owner are ignored; the owner, not the tail, is the
                    // one checked and drained.
                    if (!target.hasOwner) continue;
                    var targetPlayer = target.owner.value;
                    if (targetPlayer == null || targetPlayer.isDead) continue;
                    if (e.isGiant || targetPlayer.isGiant) continue;
                    // Only an owner that is both higher level and weak can be tail-bitten; giants
                    // on either side are excluded just above.
                    if (targetPlayer.level.value > e.level.value && targetPlayer.isWeak)
                    {
                        // The level gap picks a factor index: it is clamped to 1..Count and then
                        // reduced by 1. For example, a gap of 3 with a two-entry list gives index
                        // 1. bigFishFactorList is read at the same index.
                        var ratio = targetPlayer.level.value - e.level.value;
                        ratio = Mathf.Clamp(ratio, 1, _gameContext.worldConfig.value.smallFishFactorList.Count);
                        ratio = ratio - 1;

                        var sFactor = _gameContext.worldConfig.value.smallFishFactorList[ratio] * 0.001f;
                        var bFactor = _gameContext.worldConfig.value.bigFishFactorList[ratio] * 0.001f;
                        
                        // Factors are in thousandths and casts truncate. For example, owner mana
                        // 500 with factors 100 and 200 gives the biter +50 and the owner -100.
                        var recoverMana = (int) (targetPlayer.mana.value * sFactor);
                        var reduceMana = (int) (targetPlayer.mana.value * bFactor);
                        
                        targetPlayer.ReplaceMana(targetPlayer.mana.value - reduceMana);
                        e.ReplaceMana(e.mana.value + recoverMana);
                        
                        targetPlayer.ReplaceAnimation("Hit");
                        e.ReplaceAnimation("Attack");
                        e.AddBiteTailCDTime(_gameContext.worldConfig.value.biteTailCD);

                        _statisticService.ArchiveData(e.owner.value.playerId.value, StatistiCategory.TailBite, 1);
                        break;
                    }
                }
            }
        }
    }
}
