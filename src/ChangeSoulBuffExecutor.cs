/*
 * Runs the ChangeSoul buff. While the buff is active, the target banks mana into StartSoulMana at
 * a rate set by its level. When the buff ends, that bank is added to Mana, the HUD timer is zeroed
 * and a use statistic is recorded. OnAdd sets the rate and zeroes the bank, OnTick grows it each
 * tick, and OnRemove pays it out.
 */
using LockStep;

public class ChangeSoulBuffExecutor : BuffExecutor
{
    public override BuffType GetBuffType()
    {
        return BuffType.ChangeSoul;
    }

    protected override void OnAdd(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.isChangeSoul = true;
        targetEt.isAddManaAbility = true;
        targetEt.ReplaceSource(buff.source.value);

        var addManaPercent = Contexts.sharedInstance.game.worldConfig.value.AddManaPercent;
        // Picks a 0-based AddManaPercent slot from the level, clamped to the list. With 5 entries,
        // level 3 uses index 2 and level 9 uses index 4. Level 0, or no Level component, uses
        // index 0.
        int index = targetEt.hasLevel ? targetEt.level.value >= addManaPercent.Count ? addManaPercent.Count - 1 : (targetEt.level.value - 1 >= 0
            ? targetEt.level.value - 1
            : 0) : 0 ;
        // Scaling by the fixed step turns the configured rate into an amount added on each tick.
        targetEt.ReplaceAddMana(addManaPercent[index] * LockStepConst.fixedTime);
        targetEt.ReplaceStartSoulMana(0); 
    }

    protected override void OnRemove(GameEntity buff)
    {
        if (buff.hasTarget)
        {
            var targetEt = buff.target.value;
            targetEt.isChangeSoul = false;
            targetEt.isAddManaAbility = false;
           
            if (targetEt.hasMana && targetEt.hasStartSoulMana)
            {
                 // The int cast truncates the bank, so a bank of 12.7 adds 12 mana.
                 targetEt.ReplaceMana(targetEt.mana.value + (int)targetEt.startSoulMana.value);
            }

            if (targetEt.isEnabled)
            {
                targetEt.ReplaceStartSoulMana(0);  
            }
            if (targetEt.hasHeadSlot)
            {
                targetEt.headSlot.value.playerHUD.value.SetBuffTime((int) buff.buffType.value, 0);
            }

            Singleton<Services>.Instance.StatisticService.ArchiveData(targetEt.owner.value.playerId.value,
                AutoGen.StatistiCategory.UseXiuMian);
        }
    }

    protected override void OnTick(GameEntity buff)
    {
        var targetEt = buff.target.value;
        if (!targetEt.isEnabled || targetEt.isDestroyed)
        {
            return;
        }

        float remainTime = buff.duration.value - buff.time.value;

        if (targetEt.hasHeadSlot)
        {
            targetEt.headSlot.value.playerHUD.value.SetBuffTime((int) buff.buffType.value, remainTime);
        }

        if (targetEt.hasStartSoulMana && targetEt.hasMana && targetEt.hasAddMana)
        {
            targetEt.ReplaceStartSoulMana(targetEt.startSoulMana.value + targetEt.addMana.value);
        }
        else
        {
            targetEt.ReplaceStartSoulMana(0);    
        }
    }
}
