/// <summary>
/// Feature that runs the camera move, camera size and HUD layer systems, in that order.
/// </summary>
public class UpdateSystems : Feature
{
    public UpdateSystems( Contexts contexts )
    {
        Add(new CameraMoveSystem(contexts));
        Add(new CameraSizeSystem(contexts));
        Add(new HUDLayerSystems(contexts));
    }
}
