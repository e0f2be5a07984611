/*
 * Handles a player's spell input against their character's mana. CastSpell checks the cost, and
 * for spell 1001 either attempts an escape from a bite or adds the Accelerate buff. An escape
 * attempt rolls against an accumulated probability. On success it unlinks the catcher and the
 * caught fish and grants bite immunity.
 */
using FishRun;
using UnityEngine;

public class SpellService : Service
{
    public SpellService(Contexts contexts) : base(contexts)
    {
    }

    public void CastSpell(int operateId, int spellId)
    {
        var playerEntity = _contexts.game.GetEntityWithPlayerId(operateId);
        if (playerEntity == null)
        {
            return;
        }

        if (playerEntity.hasControlledCharacter)
        {
            var characterEntity = playerEntity.controlledCharacter.value;
            if (characterEntity.isDead)
            {
                return;
            }

            // SpeedupMana acts as the spell's cost: with 120 mana and a cost of 100, the character
            // is left with 20.
            var maxMana = characterEntity.characterConfig.value.SpeedupMana;
            if (characterEntity.mana.value >= maxMana)
            {
                if (spellId == 1001)
                {
                    if (characterEntity.hasCatcher)
                    {
                        // A bitten character uses the spell to struggle instead, and this returns
                        // before any mana is spent.
                        BiteEscape(characterEntity);
                        return;
                    }

                    // The character is already accelerating, so this returns without spending
                    // mana.
                    if (characterEntity.isAccelerate)
                    {
                        return;
                    }
                    float accelerateTime = (float) characterEntity.characterConfig.value.SpeedTime;
                    Singleton<Services>.Instance.BuffService.AddBuff(characterEntity, 0, BuffType.Accelerate,
                        accelerateTime);
                }

                // During the tutorial flow the local player casts for free, while other players
                // still pay. Spell ids other than 1001 also reach this point and are charged
                // without any effect.
                if (!Singleton<NewBieController>.Instance.IsInNewbieProcess() || !playerEntity.isLocal)
                {
                    characterEntity.ReplaceMana(characterEntity.mana.value - maxMana);    
                }
                
            }
        }
    }

    private void BiteEscape(GameEntity entity)
    {
        if (entity.isBiteImmunity)
        {
            return;
        }

        var catcher = entity.catcher.value;
        Escape(catcher, entity);
    }

    private void Escape(GameEntity catcher, GameEntity caughter)
    {
        int currentProb = caughter.escapeProbAccumulate.value;
        // In the tutorial the roll is fixed at 3 × escapeProb − 1. With escapeProb 2000 the roll
        // is 5999, so the escape succeeds once the accumulator reaches 6000. Outside the tutorial
        // the roll is random out of 10000.
        int randomProb = Singleton<NewBieController>.Instance.IsInNewbieProcess() ? _contexts.game.worldConfig.value.escapeProb * 3 - 1 : RandomHelper.Range(0, 10000);
        if (randomProb > currentProb)
        {
            // Each failed attempt raises the odds of the next one by escapeProb.
            caughter.ReplaceEscapeProbAccumulate(caughter.escapeProbAccumulate.value + _contexts.game.worldConfig.value.escapeProb);
            return;
        }

        Singleton<Services>.Instance.StatisticService.ArchiveData(caughter.owner.value.playerId.value,
            AutoGen.StatistiCategory.Escape);

        // Removes both sides of the bite link so that neither entity still references the other.
        catcher.RemoveBiteTime();
        catcher.RemoveCaughter();
        catcher.ReplaceAnimation("BiteCancel");

        caughter.RemoveCatcher();
        caughter.RemoveEscapeProbAccumulate();
        caughter.ReplaceAnimation("StruggleCancel");
        Singleton<Services>.Instance.BuffService.AddBuff(caughter, 0, BuffType.BiteImmunity,
            _contexts.game.worldConfig.value.escapeTime);
        if (caughter.owner.value.isLocal)
        {
            if (Singleton<NewBieController>.Instance.IsInNewbieProcess() &&
                Singleton<NewBieController>.Instance.Target == NewBieTarget.Escape)
            {
                if (Singleton<NewBieController>.Instance.TargetCompleteCallback != null)
                {
                    Singleton<NewBieController>.Instance.TargetCompleteCallback(NewBieTarget.Escape, 1);   
                    catcher.ReplaceMoveDir(new Vector3(-1,1,0));
                }
            }

            AppFacade.SendNotification("Battle.TurbBtnRemind", false);
        }
    }
}
