//  log实体

public class LogData
{
    /// <summary>
    /// Plain auto-properties with no checks, so callers may leave any of them null.
    /// </summary>
    public string Log { get; set; }
    public string Track { get; set; }
    public LogLevel Level { get; set; }
}
