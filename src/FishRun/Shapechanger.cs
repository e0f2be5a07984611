/*
 * An empty shapechanger flag plus a component that carries the entity's ShapechangerConfig.
 */
namespace FishRun {
    [Game]
    public class ShapechangerComponent: Entitas.IComponent {}

    [Game]
    public class ShapechangerConfigComponent : Entitas.IComponent {
        public Config.ShapechangerConfig value;
    }
}
