/// <summary>
/// Runs the God buff. OnAdd sets the flag, and the first OnTick starts the effect_god effect, with
/// isGodTempEffect making sure it starts only once. OnRemove removes the effect and clears both
/// flags.
/// </summary>
public class GodBuffExecutor : BuffExecutor
{
    public override BuffType GetBuffType()
    {
        return BuffType.God;
    }

    protected override void OnAdd(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.isGod = true;
    }

    protected override void OnRemove(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.ReplaceEffectRemoveByName("effect_god");
        targetEt.isGodTempEffect = false;
        targetEt.isGod = false;
    }

    protected override void OnTick(GameEntity buff)
    {
        var targetEt = buff.target.value;
        if (!targetEt.isGodTempEffect)
        {
            targetEt.isGodTempEffect = true;
            targetEt.ReplaceEffectName("effect_god");
        }
    }
}
