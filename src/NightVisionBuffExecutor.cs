/*
 * Runs the NightVision buff, which affects only the local player's own living character. OnAdd
 * enables night vision only if it is night at that moment, and OnRemove turns it off. OnTick is
 * empty, so this executor never enables night vision for a buff added by day.
 */
using FishRun;

public class NightVisionBuffExecutor : BuffExecutor
{
    public override BuffType GetBuffType()
    {
        return BuffType.NightVision;
    }

    protected override void OnAdd(GameEntity buff)
    {
        if (!buff.hasTarget)
        {
            return;
        }

        var targetEt = buff.target.value;
        if (targetEt == null || targetEt.isDead || !targetEt.hasOwner)
        {
            return;
        }

        if (!targetEt.owner.value.isLocal)
        {
            return;
        }

        if (Contexts.sharedInstance.game.dayStatus.value != DayStatus.Night)
        {
            return;
        }

        targetEt.isNightVision = true;
    }

    protected override void OnRemove(GameEntity buff)
    {
        if (!buff.hasTarget)
        {
            return;
        }

        var targetEt = buff.target.value;
        if (targetEt == null || targetEt.isDead || !targetEt.hasOwner)
        {
            return;
        }

        if (!targetEt.owner.value.isLocal)
        {
            return;
        }

        targetEt.isNightVision = false;
    }

    protected override void OnTick(GameEntity buff)
    {
    }
}
