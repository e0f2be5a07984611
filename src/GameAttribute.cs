    /// <summary>
    /// Marks component classes as belonging to the Entitas context named Game.
    /// </summary>
    public sealed class GameAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
        public GameAttribute() : base("Game") {
        }
    }
