namespace LockStep
{
    /// <summary>
    /// A lock-step input command (FrameCommand).
    /// </summary>
    public interface ICommand
    {
    }
}
