/// <summary>
/// An object driven every frame by Main.Update.
/// </summary>
public interface IUpdate
{
    void Update();
}
