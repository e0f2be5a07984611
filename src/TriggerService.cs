/// <summary>
/// Records physics trigger events on the detecting entity, found by data.detectorId. Enter and exit
/// events set a flag and append the data to that entity's list; stay events are ignored.
/// </summary>
public class TriggerService : Service, ITriggerService
{
    public TriggerService(Contexts contexts) : base(contexts)
    {
    }

    public void TriggerEnter(TriggerData data)
    {
        GameEntity et = _contexts.game.GetEntityWithId(data.detectorId);
        et.isTriggered = true;
        et.triggerEnter.value.Add(data);
    }

    public void TriggerStay(TriggerData data)
    {
    }

    public void TriggerExit(TriggerData data)
    {
        GameEntity et = _contexts.game.GetEntityWithId(data.detectorId);
        et.isTriggerExited = true;
        et.triggerExit.value.Add(data);
    }
}
