/*
 * Flag for helper entities whose expiring timer removes their target item.
 */
using Entitas;

[Game]
public class ItemLifeComponent : IComponent
{
}
