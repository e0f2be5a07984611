/// <summary>
/// Callback receiving a game entity and an animation string value.
/// </summary>
public interface IAnimationListener
{
    void OnAnimation(GameEntity entity, string value);
}
