/// <summary>
/// Adds a signed value to the mana of the entity with the given id; unknown ids and entities
/// without Mana are ignored.
/// </summary>
public class PropertyService : Service
{
    public PropertyService(Contexts contexts) : base(contexts)
    {
    }

    public void ManaChange(int targetId, int value)
    {
        var targetEt = _contexts.game.GetEntityWithId(targetId);
        if (targetEt != null && targetEt.hasMana)
        {
            targetEt.ReplaceMana(targetEt.mana.value + value);
        }
    }
}
