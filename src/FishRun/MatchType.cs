namespace FishRun {
	/// <summary>
	/// How the local player entered the current room: not at all, by quick match, or by a room.
	/// </summary>
	public enum MatchType {
		None,
		Match,
		InRoom,
	}
}
