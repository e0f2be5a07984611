/*
 * Flag component with no fields, which marks an entity by its presence.
 */
namespace FishRun {
	[Game]
	public class PlayerComponent : Entitas.IComponent
	{
	}
}
