/// <summary>
/// Generic state contract with enter, update, exit and message handling for each unit.
/// </summary>
public interface IState<T>
{
    void Enter(T unit);

    void Update(T unit);

    void Exit(T unit);

    bool OnMessage(T unit, Telegram msg);

}
