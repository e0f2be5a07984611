/*
 * Scans each eligible character for other characters inside a cone in front of it and resolves at
 * most one outcome per biter per pass. The reach is ability config 1002's Argv1 in thousandths
 * times the biter's z scale, and Argv2 is the widest allowed angle from its facing. The result
 * depends on giant, changed-soul and glitch flags and on a day or night level comparison. Bite
 * starts a timed hold that CheckBiteOverSystem later finishes, GiantBite kills at once, and a
 * glitch target costs the biter mana. A hold is a two-way link: Caughter on the biter and Catcher
 * on the victim, which RemoveCaughter breaks.
 */
using System.Collections.Generic;

using AutoGen;

using Config;

using ECS;

using Entitas;

using FishRun;

using UnityEngine;

public class BiteSystem : IExecuteSystem
{
    private readonly GameContext _gameContext;
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;
    /// <summary>
    /// A reusable hit buffer shared by every biter in a pass, so the physics query allocates
    /// nothing.
    /// </summary>
    private readonly Collider[] _results = new Collider[16];

    private readonly IPhysicsService _physicsService;
    private readonly StatisticService _statisticService;
    private readonly TimerService _timerService;

    public BiteSystem(Contexts contexts, Services services)
    {
        _gameContext = contexts.game;
        _group = contexts.game.GetGroup(GameMatcher.Character);
        _buffer = new List<GameEntity>();

        _physicsService = services.PhysicsService;
        _statisticService = services.StatisticService;
        _timerService = services.TimerService;
    }

    public void Execute()
    {
        foreach (var e in _group.GetEntities(_buffer))
        {
            // Dead, holding, held, changed-soul and god characters never start a bite; Scale must
            // be present because the radius multiplies by scale.z.
            if (!e.isDead && !e.hasCatcher && !e.hasCaughter && e.hasScale && !e.isChangeSoul && !e.isGod)
            {
                var config = ConfigManager.Instance.GetAbilityConfigById(1002);
                // For example, Argv1 = 1500 and scale z = 2 give a radius of 1.5 * 2 = 3.
                var radius = config.Argv1 * 0.001f;
                radius *= e.scale.value.z;

                var angle = config.Argv2;
                // Only colliders on the Character layer are returned, and they are written into
                // the 16-slot array.
                var layerMask = 1 << (int)EnumLayer.Character;
                var count = _physicsService.OverlapSphere(e.position.value, radius, _results, layerMask);
                for (var i = 0; i < count; i++)
                {
                    var other = _results[i];
                    var view = other.GetComponent<IView>();
                    // Colliders with no IView have no entity id to look up, so they are skipped.
                    if (view == null) continue;

                    var target = _gameContext.GetEntityWithId(view.Id);
                    if(target == null || target.isDead) continue;
                    if(target.id.value == e.id.value) continue;
                    // Vector3.Angle returns 0 to 180 degrees, so Argv2 acts as the half-width of
                    // the bite cone around the facing direction.
                    var angle2 = Vector3.Angle(e.facing.value, target.position.value - e.position.value);
                    if(angle2 > angle) continue;
                    // Held, giant and god targets can never be bitten here.
                    if (target.hasCatcher || target.isGiant || target.isGod) continue;
                    // Branch order sets priority: a giant biter first, then a changed-soul target,
                    // then a glitch target, then the level rules. Each success breaks, so later
                    // colliders are ignored for this biter.
                    if (e.isGiant)
                    {
                        _statisticService.ArchiveData(e.owner.value.playerId.value, StatistiCategory.UseGiant, 1);
                        GiantBite(e, target);
                        break;
                    }

                    if (target.isChangeSoul)
                    {
                        GiantBite(e, target);
                        break;
                    }

                    // A glitch target is left unharmed, and the biter loses the target's
                    // configured LossMana instead.
                    if (target.isGlitch)
                    {
                        _statisticService.ArchiveData(target.owner.value.playerId.value, StatistiCategory.UseGlitch, 1);
                        e.ReplaceMana(e.mana.value - target.characterConfig.value.LossMana);
                        break;
                    }

                    // By day, a higher-level biter that is not in changed soul starts a timed
                    // bite. At night, a lower-level biter kills a higher-level target outright.
                    // Equal levels never bite, and a failed check moves on to the next collider.
                    if (!IsNight() && e.level.value > target.level.value && !e.isChangeSoul)
                    {
                        Bite(e, target);
                        break;
                    }
                    else if (IsNight() && e.level.value < target.level.value)
                    {
                        _statisticService.ArchiveData(e.owner.value.playerId.value, StatistiCategory.ReverseBiteKill, 1);
                        GiantBite(e, target);
                        break;
                    }
                }
            }
        }
    }

    private bool IsNight() => _gameContext.dayStatus.value == DayStatus.Night;  
    

    /// <summary>
    /// Starts a timed hold. It first frees any victim the target was itself holding, links biter
    /// and target both ways, gives the target an escape chance and a food offset position, and
    /// starts the biter's BiteTime countdown.
    /// </summary>
    private void Bite(GameEntity e, GameEntity target)
    {
        // An immune target is left untouched, but the caller still breaks, so the biter tries no
        // other target this pass.
        if (target.isBiteImmunity) return;
        RemoveCaughter(target);
        e.AddCaughter(target);
        target.AddCatcher(e);
        target.AddEscapeProbAccumulate(_gameContext.worldConfig.value.escapeProb);
        target.ReplaceLocalPosition(new Vector3(0f, _gameContext.worldConfig.value.foodOffsetY, _gameContext.worldConfig.value.foodOffsetX));
        // During the newbie step that waits for the local player to be bitten, the biter stops
        // moving and gets a BiteTime of 10000 instead of the configured arrestTime.
        if (NewBieController.Instance.IsInNewbieProcess() && NewBieController.Instance.Target == NewBieTarget.Bited && NewBieController.Instance.TargetCompleteCallback != null && target.owner.value.isLocal)
        {
            NewBieController.Instance.TargetCompleteCallback(NewBieTarget.Bited, 1);
            e.ReplaceMoveDir(Vector3.zero);
            e.AddBiteTime(10000);
        }
        else e.AddBiteTime(_gameContext.worldConfig.value.arrestTime);
        e.ReplaceAnimation("Bite");
        target.ReplaceAnimation("Struggle");

        AppFacade.SendNotification("BATTL.PlayerBited", target.owner.value.playerId.value);

        if (target.owner.value.isLocal)
        {
            AppFacade.SendNotification("Battle.TurbBtnRemind", true);
        }

        if (e.owner.value.isLocal)
        {
            AudioManager.instance.PlayEffect(AudioEnum.CharaterAudio_EatLittle);
        }
        
        _statisticService.ArchiveData(e.owner.value.playerId.value, StatistiCategory.Bite, 1);
    }

    /// <summary>
    /// Kills the target at once and pays its Exp to the biter as mana. A victim the target was
    /// holding dies with it.
    /// </summary>
    private void GiantBite(GameEntity e, GameEntity target)
    {
        // The held victim is marked dead before RemoveCaughter unlinks it from the target.
        if (target.hasCaughter)
        {
            var caughter = target.caughter.value;
            caughter.isDead = true;
        }

        RemoveCaughter(target);
        e.ReplaceAnimation("Attack");
        e.ReplaceMana(e.mana.value + target.characterConfig.value.Exp);
        target.isDead = true;

        _statisticService.ArchiveData(e.owner.value.playerId.value, StatistiCategory.BiteKill, 1);
    }

    /// <summary>
    /// Breaks the hold of an entity that is holding a victim, restoring both sides. It does nothing
    /// if no victim is held.
    /// </summary>
    private void RemoveCaughter(GameEntity catcher)
    {
        if (catcher.hasCaughter)
        {
            var target = catcher.caughter.value;

            // BiteTime is removed along with the link, so CheckBiteOverSystem can never complete a
            // cancelled bite.
            catcher.RemoveBiteTime();
            catcher.RemoveCaughter();
            target.RemoveCatcher();
            target.RemoveEscapeProbAccumulate();
            target.ReplaceAnimation("StruggleCancel");
            if (target.owner.value.isLocal)
            {
                AppFacade.SendNotification("Battle.TurbBtnRemind", false);
            }
        }
    }
}
