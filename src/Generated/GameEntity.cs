public sealed partial class GameEntity : Entitas.Entity {
}
