/// <summary>
/// The match phase held by the Status context's GameState component.
/// </summary>
public enum GameState
{
    Playing,
    GameOver
}
