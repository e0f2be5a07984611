/*
 * Per-tick list of TriggerData that TriggerDetectionSystem fills and TriggerProcessSystem consumes
 * and clears.
 */
using System.Collections.Generic;
using Entitas;

[Game]
public class RawTriggerDataComponent: IComponent {
    public List<TriggerData> value;
}
