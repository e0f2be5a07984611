/// <summary>
/// Periodic task contract with a tick and a settable long last-tick time.
/// </summary>
public interface ITickTask
{
    void Tick();
    void SetLastTickTime(long lastTickTime);
}
