/*
 * Moves each live star that has a StarTarget toward the entity with that id and consumes the star
 * when it arrives. On arrival the star is flagged dead and the target gains mana through the
 * property service. If the target is missing or dead, the star is also killed, but it gives no
 * mana and plays no sound.
 */
using Entitas;
using UnityEngine;

namespace FishRun {
    public class StarAdsorbSystem : IExecuteSystem {

        private readonly IGroup<GameEntity> _starGroup;
        private readonly Services _services;
        private GameContext _game;

        public StarAdsorbSystem(Contexts contexts, Services services) {
            _game = Contexts.sharedInstance.game;
            _services = services;
            _starGroup=_game.GetGroup(GameMatcher.StarTarget);
        }
        public void Execute() {
            foreach (var entity in _starGroup) {
                if (entity.isDead) {
                    continue;
                }

                var target = _game.GetEntityWithId(entity.starTarget.value);
                if (target==null||target.isDead) {
                    AdsorbStar(entity,false,false);
                    continue;
                }

                var targetPos = target.position.value;
                var selfPos = entity.position.value;
                // The step length is deltaTime times starAdsorbSpeed; for example, 0.02 × 10 moves
                // the star 0.2 units toward the target.
                selfPos += (targetPos - selfPos).normalized * Time.deltaTime * _game.worldConfig.value.starAdsorbSpeed;
                entity.ReplacePosition(selfPos);
                // A squared distance under 2 means the star is within about 1.41 units of the
                // target.
                if ((selfPos-targetPos).sqrMagnitude<2) {
                    AdsorbStar(entity,true,target.owner.value.isLocal);
                }
            }
        }

        private void AdsorbStar(GameEntity star,bool isAdsorb,bool isLocal) {
            star.isDead = true;
            if (isAdsorb) {
                int addPower = _game.worldConfig.value.startPower;
                _services.PropertyService.ManaChange(star.starTarget.value, addPower);
                // The eat sound plays only when the target's owner is flagged local.
                if (isLocal) {
                    MonoSingleton<AudioManager>.instance.PlayEffect(AudioEnum.CharaterAudio_EatStar, true, 0.25f);
                }
            }
        }
    }
}
