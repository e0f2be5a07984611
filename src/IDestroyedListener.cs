/// <summary>
/// Listener contract that receives a game entity on destruction events.
/// </summary>
public interface IDestroyedListener
{
    void OnDestroyed(GameEntity entity);
}
