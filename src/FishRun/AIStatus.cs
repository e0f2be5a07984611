/*
 * Lists AI states, numbered upward from Birth at 1 to Vanish at 6.
 */
namespace FishRun {
	public enum AIStatus {
		Birth = 1,
		Patrol,
		Trace,
		Sprint,
		Died,
		Vanish
	}
}
