/*
 * Declares unique game-context values: day time, day status, sight distance and the local player's
 * position. Being Unique, each is held by at most one entity and is read straight off the context.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace FishRun {
  [Game]
	[Unique]
  public class DayTimeComponent : IComponent {
    public float value;
  }

  [Game]
	[Unique]
  public class DayStatusComponent : IComponent {
    public DayStatus value;
  }

  [Game]
	[Unique]
  public class SightComponent : IComponent {
    public float value;
  }

  [Game]
	[Unique]
  public class LocalPlayerPosComponent : IComponent {
    public UnityEngine.Vector3 value;
	}
}
