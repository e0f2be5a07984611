/// <summary>
/// A named Entitas.Systems group; it adds no members of its own.
/// </summary>
public class Feature : Entitas.Systems {
}
