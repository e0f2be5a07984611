/*
 * Resets the unique status values at startup: battle time to zero and game state to Playing, which
 * GameOverSystem's Filter requires before it reacts.
 */
using Entitas;

/// <summary>
/// 初始场景状态
/// </summary>
public class InitStatusSystem : IInitializeSystem
{
    private readonly StatusContext _statusContext;

    public InitStatusSystem(Contexts contexts)
    {
        this._statusContext = contexts.status;
        
    }

    public void Initialize()
    {
        _statusContext.ReplaceBattleTimeInSecond(0);
        _statusContext.ReplaceGameState(GameState.Playing);
    }
}
