namespace FishRun {
	/// <summary>
	/// Tutorial goals, reported through NewBieController.TargetCompleteCallback.
	/// </summary>
	public enum NewBieTarget {
		Bited,
		EatOther,
		Escape,
		Upgrade,
	}
}
