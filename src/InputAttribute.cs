    /// <summary>
    /// Marks component classes as belonging to the Entitas context named Input.
    /// </summary>
    public sealed class InputAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
        public InputAttribute() : base("Input") {}
    }
