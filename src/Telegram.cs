/// <summary>
/// A message sent to a state (IState.OnMessage).
/// </summary>
public class Telegram
{
}
