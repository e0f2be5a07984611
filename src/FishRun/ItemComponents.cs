/*
 * Item components: a plain item tag, the item's config object, a flag for items that are flashing,
 * and a numeric config id.
 */
using Entitas;

namespace FishRun {
    [Game]
    public class ItemComponent : IComponent
    {

    }

    [Game]
    public class ItemConfigComponent : IComponent
    {
        public Config.ItemConfig value;
    }

    [Game]
    public class ItemFlashComponent : IComponent
    {
        
    }

    public class ItemConfigIdComponent : IComponent
    {
        public int value;
    }
}
