/// <summary>
/// Animator contract with entity-bound initialization and a separate binding step.
/// </summary>
public interface IAnimator
{
    void Init(Contexts contexts, GameEntity entity);

    void Bind();
}
