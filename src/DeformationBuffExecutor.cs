/*
 * Runs the Deform buff. It marks the target as able to deform and drives the local player's deform
 * input state. OnTick keeps the HUD countdown current, and OnRemove zeroes it.
 */
using FishRun;

public class DeformationBuffExecutor : BuffExecutor
{
    public override BuffType GetBuffType()
    {
        return BuffType.Deform;
    }

    protected override void OnAdd(GameEntity buff)
    {
        if (!buff.hasTarget)
        {
            return;
        }

        var targetEt = buff.target.value;
        // Adding the buff to a missing or dead target does nothing: no flag is set and no
        // notification goes out.
        if (targetEt == null || targetEt.isDead)
        {
            return;
        }

        targetEt.isCanDeform = true;
        // Tells the local player's UI to enter object selection; OnRemove sends Restore to undo it.
        if (targetEt.owner.value.isLocal)
            AppFacade.SendNotification("Battle.DeformState", DeformInput.DeformState.SelectObj);
    }

    protected override void OnRemove(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.isCanDeform = false;
        if (targetEt.hasHeadSlot)
        {
            targetEt.headSlot.value.playerHUD.value.SetBuffTime((int) buff.buffType.value, 0);
        }

        if (targetEt.owner.value.isLocal)
            AppFacade.SendNotification("Battle.DeformState", DeformInput.DeformState.Restore);
    }

    protected override void OnTick(GameEntity buff)
    {
        var targetEt = buff.target.value;
        // Remaining time shown on the HUD; for example, a duration of 10 with 3 elapsed shows 7.
        float remainTime = buff.duration.value - buff.time.value;
        if (targetEt.hasHeadSlot)
        {
            targetEt.headSlot.value.playerHUD.value.SetBuffTime((int) buff.buffType.value, remainTime);
        }
    }
}
