    /// <summary>
    /// Gives the three Input components fixed indices 0 to 2 and lists their names and types in the
    /// same order, with TotalComponents sizing each Input entity's slots.
    /// </summary>
    public static class InputComponentsLookup {
        public const int Input = 0;
        public const int InputDir = 1;
        public const int OperateId = 2;
    
        public const int TotalComponents = 3;
    
        public static readonly string[] componentNames = {
            "Input",
            "InputDir",
            "OperateId"
        };
    
        public static readonly System.Type[] componentTypes = {
            typeof(FishRun.InputComponent),
            typeof(FishRun.InputDirComponent),
            typeof(FishRun.OperateIdComponent)
        };
    }
