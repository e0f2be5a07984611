/*
 * Per-detector map from a target id to that target's latest TriggerData and status.
 */
using System.Collections.Generic;

namespace FishRun {
    [Game]
    public class TriggerRecordComponent : Entitas.IComponent {
        public Dictionary<int, TriggerData> value;
    }
}
