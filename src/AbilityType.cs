/// <summary>
/// Ability kinds with explicit values: active 0, passive 1, autocast 2.
/// </summary>
public enum AbilityType
{
    Active = 0,
    Passive = 1,
    Autocast = 2,
}
