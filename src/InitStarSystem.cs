/*
 * Seeds the star field at startup. It sets the unique StarCount to starUpdateNum, creates that
 * many stars, and starts the respawn timer whose expiry drives StarRespawnSystem.
 */
using Entitas;
using FishRun;
using UnityEngine;

public class InitStarSystem : IInitializeSystem {
    private readonly Contexts _contexts;
    private readonly Services _services;

    public InitStarSystem(Contexts contexts, Services services) {
        _contexts = contexts;
        _services = services;
    }
    public void Initialize() {
        // During the newbie process, none of this is set up.
        if (Singleton<NewBieController>.Instance.IsInNewbieProcess()) {
            return;
        }
        
        int count = _contexts.game.worldConfig.value.starUpdateNum;
        _contexts.game.ReplaceStarCount(count);
        _services.CreatorService.CreateStars(count);
        _services.TimerService.CreateStarRespawnTimer();
    }
}
