/*
 * Handles every entity whose Dead flag is set. Owned characters release their owner's control,
 * update the owner's score and level through BattleProxy, queue a respawn timer and broadcast a
 * not-alive status. Weapon, tail, head and eye slots are marked dead and buffs expire. The entity
 * is then flagged Destroyed so that DestroySystem removes it.
 */
using System.Collections.Generic;
using Entitas;
using FishRun;
using UnityEngine;

public class DieSystem : ReactiveSystem<GameEntity>
{
    private readonly Services _services;
    private readonly Contexts _contexts;

    public DieSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        _services = services;
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Dead);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Filter returns true, so collected entities are handled even if Dead was removed again
        // before this ran.
        return true;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var e in entities)
        {
            // Players skip the character and slot cleanup below; only their eye slot and Destroyed
            // flag are set.
            if (e.isPlayer)
            {

            }
            else
            {
                if (e.isCharacter)
                {
                    if (e.hasOwner)
                    {
                        e.owner.value.RemoveControlledCharacter();
                        // Mana falls back to 200 when MinMana is missing or zero: a minMana of 350
                        // gives 350, and a minMana of 0 gives 200.
                        int mana = 200;
                        if (e.hasMinMana)
                        {
                            mana = e.minMana.value;
                            if (mana == 0)
                            {
                                mana = 200;
                            }
                        }
                        else
                        {
                            Debug.LogError("dont has mini mana");
                        }
                        // This reduces to: outside the newbie process every owner is scored;
                        // inside it, only the local owner's character is scored and respawned.
                        if (!Singleton<FishRun.NewBieController>.Instance.IsInNewbieProcess() || Singleton<FishRun.NewBieController>.Instance.IsInNewbieProcess() && e.owner.value.isLocal)
                        {
                            var _proxy = AppFacade.RetrieveProxy<BattleProxy>();
                            // The respawn level is one below the dead level but never under 1:
                            // level 3 gives 2, and level 1 stays 1.
                            int lev = e.level.value == 1 ? 1 : e.level.value - 1;
                            // With isStartLevelOne set, both the computed mana and the level are
                            // replaced by initMana and level 1.
                            if (_contexts.game.worldConfig.value.isStartLevelOne)
                            {
                                mana = _contexts.game.worldConfig.value.initMana;
                                lev = 1;
                            }
                            _proxy.SetScore(e.owner.value.playerId.value, mana);
                            _proxy.SortScore();
                            AppFacade.SendNotification("Battle.ScoreChange");
                            if (e.owner.value.isLocal)
                            {
                                AppFacade.SendNotification("Battle.LevelChange", lev);
                            }
                            // The respawn timer gets the same level and mana that were just
                            // written to the score.
                            _services.TimerService.CreateCharacterRespawnTimer(e.owner.value.playerId.value, lev, mana);

                        }
                        // Alive status is sent for every dead owned character, even when the newbie
                        // check skipped scoring.
                        PlayerAliveVO _alive = new PlayerAliveVO { playerId = e.owner.value.playerId.value, isAlive = false };
                        AppFacade.SendNotification("Battle.PlayerAliveStatus", _alive);
                    }
                }
                if (e.hasWeaponSlot)
                {
                    e.weaponSlot.value.isDead = true;
                }
                if (e.hasTailSlot)
                {
                    e.tailSlot.value.isDead = true;
                }
                if (e.hasHeadSlot)
                {
                    e.headSlot.value.playerHUD.value.ClearBuff();
                    e.headSlot.value.isDead = true;
                }
                if (e.hasBuffContainer)
                {
                    if (e.buffContainer.value.Count > 0)
                    {
                        // Buffs stay in the container; they are only flagged expired.
                        foreach (var buff in e.buffContainer.value)
                        {
                            buff.Value.isExpired = true;
                        }
                    }
                }
            }
            if (e.hasEyeSlot)
            {
                e.eyeSlot.value.isDead = true;
            }
            e.isDestroyed = true;
        }
    }
}
