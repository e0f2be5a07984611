/*
 * Runs the Glitch buff. OnAdd flags the target and starts the effect_spine effect, and OnTick
 * shows duration minus elapsed time on the HUD. OnRemove clears the flag, removes the effect by
 * the same name and zeroes the HUD timer.
 */
using FishRun;

public class GlitchBuffExecutor : BuffExecutor
{
    public override BuffType GetBuffType()
    {
        return BuffType.Glitch;
    }

    protected override void OnAdd(GameEntity buff)
    {
        if (!buff.hasTarget)
        {
            return;
        }

        var targetEt = buff.target.value;
        // A missing or dead target is left untouched, so no flag or effect is applied.
        if (targetEt == null || targetEt.isDead)
        {
            return;
        }

        targetEt.isGlitch = true;
        targetEt.ReplaceEffectName("effect_spine");
    }

    protected override void OnRemove(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.isGlitch = false;
        targetEt.ReplaceEffectRemoveByName("effect_spine");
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
