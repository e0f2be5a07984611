/*
 * Runs the Giant buff. While it lasts, the target's movement attributes and model come from the
 * level 7 fish config. On removal, both are restored from the target's CharacterConfig; OnTick
 * does nothing.
 */
using FishRun;

public class GiantBuffExecutor : BuffExecutor
{
    public override BuffType GetBuffType()
    {
        return BuffType.Giant;
    }

    protected override void OnAdd(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.isGiant = true;

        // Fixed at 7, above the level cap of 5 that CreatorService gives characters.
        var maxLevel = 7;
        var fishConfig = Singleton<ConfigManager>.Instance.GetFishConfigByLevel(maxLevel);

        targetEt.ReplaceFishAttribute(fishConfig.MaxSpeed,
            fishConfig.F, fishConfig.A, fishConfig.B, fishConfig.C, fishConfig.P,
            fishConfig.MinSpeedFactor, fishConfig.MinTurnRate, fishConfig.MaxTurnRate, fishConfig.ReduceMana);

        targetEt.ReplaceModelName(fishConfig.Model);
    }

    protected override void OnRemove(GameEntity buff)
    {
        var targetEt = buff.target.value;
        targetEt.isGiant = false;

        // OnAdd leaves CharacterConfig untouched, so it still holds the config the attributes are
        // restored from.
        var fishConfig = targetEt.characterConfig.value;
        targetEt.ReplaceFishAttribute(fishConfig.MaxSpeed,
            fishConfig.F, fishConfig.A, fishConfig.B, fishConfig.C, fishConfig.P,
            fishConfig.MinSpeedFactor, fishConfig.MinTurnRate, fishConfig.MaxTurnRate, fishConfig.ReduceMana);

        targetEt.ReplaceModelName(fishConfig.Model);
    }

    protected override void OnTick(GameEntity buff)
    {
    }
}
