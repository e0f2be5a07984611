/*
 * Declares the creep marker and the component holding a creep's config.
 */
using Config;
using Entitas;
using UnityEngine;

namespace FishRun {
  [Game]
  public class CreepComponent: IComponent {
	}

  [Game]
  public class CreepConfigComponent: IComponent {
		public CreepConfig value;
	}
}
