/*
 * Unique component pointing to the local player's entity, held once per game context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

[Game,Unique]
public class LocalPlayerComponent: IComponent {
    public GameEntity value;
}
