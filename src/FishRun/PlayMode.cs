namespace FishRun {
	/// <summary>
	/// GameApp's start-up mode: LOCAL plays offline with local data, CHANNEL logs in to the server.
	/// </summary>
	public enum PlayMode {
		LOCAL,
		CHANNEL,
	}
}
