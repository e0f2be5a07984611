using System.Collections.Generic;
using Entitas;
using LockStep;

/// <summary>
/// Subtracts reduceMana once per second of lock-step time from every character that has mana.
/// </summary>
public sealed class DecreaseManaSystem : IExecuteSystem {
	readonly Contexts _contexts;
	readonly IGroup<GameEntity> _group;
	readonly List<GameEntity> _buffer;
	float _time;
	private float _excTime = 1.0f;
	public DecreaseManaSystem(Contexts contexts) {
		_contexts = contexts;
		_group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Character, GameMatcher.Mana));
		_buffer = new List<GameEntity> ();
		_time = 0.0f;
	}

	public void Execute() {
		// No drain during the newbie tutorial; the accumulated time also stays frozen.
		if (Singleton<FishRun.NewBieController>.Instance.IsInNewbieProcess()) return;
		_time += LockStepConst.fixedTime;
		if (_time < _excTime) return;
		// The timer resets to zero and the remainder is dropped, so with fixedTime 0.02 the drain
		// actually comes every 51 steps, 1.02 s.
		_time = 0;

		foreach (var entity in _group.GetEntities(_buffer)) {
			// Characters with ChangeSoul do not drain.
			if (!entity.isChangeSoul) entity.ReplaceMana (entity.mana.value - entity.reduceMana.value);
		}
	}
}
