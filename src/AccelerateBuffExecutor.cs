/*
 * Accelerate buff behavior: while attached, the target carries the isAccelerate flag. Adding the
 * buff plays SpeedUp and removing it plays SpeedDown.
 */
using FishRun;

public class AccelerateBuffExecutor : BuffExecutor
{
    public AccelerateBuffExecutor()
    {
    }

    public override BuffType GetBuffType()
    {
        return BuffType.Accelerate;
    }

    protected override void OnAdd(GameEntity buff)
    {
        var target = buff.target.value;
        target.isAccelerate = true;
        target.ReplaceAnimation("SpeedUp");
    }

    protected override void OnRemove(GameEntity buff)
    {
        var target = buff.target.value;
        target.isAccelerate = false;
        target.ReplaceAnimation("SpeedDown");
    }

    /// <summary>
    /// No per-tick work; the flag lasts until removal.
    /// </summary>
    protected override void OnTick(GameEntity buff)
    {
    }
}
