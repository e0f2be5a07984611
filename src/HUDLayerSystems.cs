/*
 * Groups the player HUD and EyeBall systems to run in that order.
 */
using Entitas;

public class HUDLayerSystems : Feature
{
	public HUDLayerSystems(Contexts contexts)
	{
		Add(new FishRun.PlayerHUDSystem(contexts));
		Add(new FishRun.EyeBallSystem(contexts));
	}
}
