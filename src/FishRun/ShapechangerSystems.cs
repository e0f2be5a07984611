/*
 * Groups shapechanger creation from config at initialize with the setup that gives each
 * shapechanger a model name.
 */
using UnityEngine;

namespace FishRun {
	public class ShapechangerSystems : Feature {

		public ShapechangerSystems(Contexts contexts,Services services) {
			Add(new ShapechangerBornSystem(contexts, services));
			Add(new ShapechangerSetupSystem(contexts, services));
		}
	}
}
