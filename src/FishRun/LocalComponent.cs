/*
 * Marker component with no data, so only its presence on an entity matters.
 */
using Entitas.CodeGeneration.Attributes;

namespace FishRun {
	public class LocalComponent : Entitas.IComponent {
		
	}
}
