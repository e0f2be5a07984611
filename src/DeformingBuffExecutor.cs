/// <summary>
/// Runs the Deforming buff. OnAdd marks the target as deformed and copies the buff's source onto
/// it. OnTick shows duration minus elapsed time on the target's HUD, and OnRemove clears the flag
/// and zeroes that timer.
/// </summary>
public class DeformingBuffExecutor : BuffExecutor
{
    public override BuffType GetBuffType()
    {
        return BuffType.Deforming;
    }

    protected override void OnAdd(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.isDeform = true;
        targetEt.ReplaceSource(buff.source.value);
    }

    protected override void OnRemove(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.isDeform = false;
        if (targetEt.hasHeadSlot)
        {
            targetEt.headSlot.value.playerHUD.value.SetBuffTime((int) buff.buffType.value, 0);
        }
    }

    protected override void OnTick(GameEntity buff)
    {
        var targetEt = buff.target.value;
        float remainTime = buff.duration.value - buff.time.value;
        if (targetEt.hasHeadSlot)
        {
            targetEt.headSlot.value.playerHUD.value.SetBuffTime((int) buff.buffType.value, remainTime);
        }
    }
}
