/*
 * Lists division outcomes with implicit values from none at 0 to maxUpgrade at 4.
 */
namespace FishRun {
	public enum DivisionStatus {
		none,
		OnlyGainScore,
		GainScore,
		UpgradeDivision,
		maxUpgrade
	}
}
