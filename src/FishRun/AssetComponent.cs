/*
 * Holds the asset name string that ViewSystem loads for an entity.
 */
namespace FishRun {
    [Game]
    public class AssetComponent : Entitas.IComponent {
        public string value;
    }
}
