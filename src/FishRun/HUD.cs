/*
 * Two string components whose values HUDSystem passes to the view service.
 */
namespace FishRun {
    [Game]
    public class HUDComponent: Entitas.IComponent
    {
        public string value;
    }

    [Game]
    public class EyeComponent : Entitas.IComponent {
        public string value;
    }
}
