/*
 * Flag marking the entity whose Timer removal makes StarRespawnSystem spawn stars.
 */
using UnityEngine;

namespace FishRun {
    [Game]
    public class StarRespawnComponent: Entitas.IComponent {}
}
