/// <summary>
/// Listener receiving a game entity paired with an EnumLayer value.
/// </summary>
public interface ILayerListener
{
    void OnLayer(GameEntity entity, EnumLayer value);
}
