/// <summary>
/// Feature that adds the status systems in order: initialize the state, advance time, then check
/// for game over.
/// </summary>
public class StatusSystems :Feature
{
    public StatusSystems(Contexts contexts, Services services)
    {
        Add(new InitStatusSystem(contexts));
        Add(new TimeSystem(contexts, services));
        Add(new GameOverSystem(contexts));
    }
}
