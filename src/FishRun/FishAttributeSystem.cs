/*
 * Declares the fish attribute set and mass components. The system turns attributes into size and
 * weight whenever FishAttribute is added or replaced. The A, B and C dimensions become the
 * entity's scale, in reversed axis order. The product of the dimensions and P becomes its mass.
 * The level systems replace FishAttribute on level change, so scale and mass follow the level.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace FishRun {
	[Game]
	public class FishAttributeComponent : IComponent {
		public double MaxSpeed;
		public double F;
		public double A;
		public double B;
		public double C;
		public double P;
		public double MinSpeedFactor;
		public double MinTurnRate;
		public double MaxTurnRate;
		public int ReduceMana;
	}

	[Game]
	public class MassComponent : IComponent {
		public float value;
	}
}

public class FishAttributeSystem : ReactiveSystem<GameEntity> {
    private readonly GameContext _context;

    public FishAttributeSystem(Contexts contexts) : base(contexts.game) {
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.FishAttribute);
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasFishAttribute;
    }

    protected override void Execute(List<GameEntity> entities) {
			foreach (var entity in entities) {
        float x = (float) entity.fishAttribute.A;
				float y = (float) entity.fishAttribute.B;
				float z = (float) entity.fishAttribute.C;
				float p = (float)entity.fishAttribute.P;
				// The axes are reversed, so the scale's x comes from C and its z from A.
				Vector3 scale = new Vector3 (z, y, x);
				entity.ReplaceScale(scale);
				// Volume times P. For example, A 2, B 1, C 3 and P 0.5 give a mass of 3.
				float mass = x * y * z * p;
        entity.ReplaceMass(mass);
      }
    }
}
