/*
 * Bite-immunity buff behavior: the target's isBiteImmunity flag is set while the buff is attached
 * and cleared when it is removed.
 */
using FishRun;

public class BiteImmunityBuffExecutor : BuffExecutor
{
    public BiteImmunityBuffExecutor()
    {
    }

    public override BuffType GetBuffType()
    {
        return BuffType.BiteImmunity;
    }

    protected override void OnAdd(GameEntity buff)
    {
        var target = buff.target.value;
        target.isBiteImmunity = true;
    }

    protected override void OnRemove(GameEntity buff)
    {
        var target = buff.target.value;
        target.isBiteImmunity = false;
    }

    /// <summary>
    /// No per-tick work; the flag alone carries the effect.
    /// </summary>
    protected override void OnTick(GameEntity buff)
    {
    }
}
