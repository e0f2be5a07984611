namespace SGF
{
    /// <summary>
    /// Logging switches, set once at start-up.
    /// </summary>
    public static class Debuger
    {
        public static bool EnableLog, EnableSave, EnableStack;
    }
}
