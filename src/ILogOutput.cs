/// <summary>
/// Log sink contract that writes LogData entries and can be closed.
/// </summary>
public interface ILogOutput
{
    void Log(LogData logData);

    void Close();
}
