namespace FishRun {
	/// <summary>
	/// State of a computer-controlled player fish; None means it picks a new state.
	/// </summary>
	public enum PlayerAIStatus {
		None,
		PursuitHumblePlayer,
		EscapeNoblePlayer,
		EatStar,
		Ramble,
	}
}
