/// <summary>
/// 触发器状态
/// </summary>
public enum TriggerStatus
{
    Enter,

    Stay,

    Exit,

}

public class TriggerData
{
    public int detectorId;
    public int targetId;
    /// <summary>
    /// New records start in Exit until a trigger status is assigned.
    /// </summary>
    public TriggerStatus status = TriggerStatus.Exit;
}
