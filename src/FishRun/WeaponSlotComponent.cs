/*
 * Holds a reference to another game entity kept in a weapon slot.
 */
using Entitas;

namespace FishRun {
	[Game]
	public class WeaponSlotComponent: IComponent {
		public GameEntity value;
	}
}
