namespace SGF
{
    /// <summary>
    /// Logging switches, set once at start-up.
    /// </summary>
    public static class Debuger
    {
        public static bool EnableLog { get; set; }
        public static bool EnableSave { get; set; }
        public static bool EnableStack { get; set; }
    }
}
