/*
 * Each step, this stores the local player's controlled character's position, then updates every
 * eye ball from its owner. At Noon all eye balls are hidden but keep following their owner's
 * screen position. At other times an eye ball shows only when its owner is farther from the local
 * player than the sight distance, which characters widen by their config's C value. Eye balls
 * whose owner is missing or has no position are skipped.
 */
using Config;
using Entitas;

namespace FishRun {
	public class EyeBallSystem: IExecuteSystem {
		private readonly IGroup<GameEntity> _eyeBallGroup;
		private readonly GameContext _game;

		public EyeBallSystem(Contexts contexts) {
			_game = contexts.game;
			_eyeBallGroup = _game.GetGroup(GameMatcher.EyeBall);
		}

		public void Execute() {
			// Without a local player nothing is updated, and eye balls keep their last state.
			if (!_game.hasLocalPlayer) {
				return;
			}
			var localPlayerEntity = _game.localPlayer.value;
			if (localPlayerEntity != null) {
				// With no controlled character, as after a death, the last stored position stays
				// in use.
				if (localPlayerEntity.hasControlledCharacter) {
					var controllerChar = localPlayerEntity.controlledCharacter.value;
					_game.ReplaceLocalPlayerPos(controllerChar.position.value);
				}
			}
			foreach (var eyeBallEntity in _eyeBallGroup) {
				var eyeBall = eyeBallEntity.eyeBall.value;
				var ownerEntity = eyeBallEntity.owner.value;
				if (_game.dayStatus.value == DayStatus.Noon) {
					eyeBall.SetEnable(false);
					if (ownerEntity != null && ownerEntity.hasPosition) {
						eyeBallEntity.ReplacePosition(UIManager.WorldPosToUIPos(ownerEntity.position.value));
					}
					continue;
				}
				if (ownerEntity == null || !ownerEntity.hasPosition)
					continue;
				float sight = _game.sight.value;
				if (ownerEntity.isCharacter) {
					FishConfig fishConfig = ownerEntity.characterConfig.value;
					// Widens the threshold per character. For example, sight 10 and C 2 give 12.
					sight += (float)fishConfig.C * 1.0f;
				}
				var dis = _game.localPlayerPos.value - ownerEntity.position.value;
				// Compares squared lengths instead of taking a root. With a threshold of 12, a
				// squared distance of 150 is above 144, so the eye ball shows.
				eyeBall.SetEnable(dis.sqrMagnitude > sight * sight);
				eyeBallEntity.ReplacePosition(UIManager.WorldPosToUIPos(ownerEntity.position.value));
			}
		}
	}
}
