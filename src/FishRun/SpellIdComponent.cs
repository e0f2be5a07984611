/*
 * Holds an integer spell id on a game entity.
 */
using UnityEngine;

namespace FishRun {
    [Game]
    public class SpellIdComponent: Entitas.IComponent {
        public int value;
    }
}
