/*
 * Flag for helper entities whose expiring timer makes items respawn.
 */
using Entitas;

namespace FishRun {
    [Game]
    public class ItemRespawnComponent : IComponent
    { 
    
    }
}
