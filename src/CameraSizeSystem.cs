/*
 * Eases each camera's orthographic size 10% of the remaining gap toward the CameraSize target per
 * pass while playing. For example, 5 toward 10 gives 5.5, then 5.95.
 */
using Entitas;

using FishRun;

using LockStep;

using UnityEngine;

public class CameraSizeSystem : IExecuteSystem
{
    private readonly IGroup<GameEntity> _cameras;
    private readonly Contexts _contexts;

    public CameraSizeSystem(Contexts contexts)
    {
        _contexts = contexts;
        _cameras = contexts.game.GetGroup(GameMatcher.CameraSize);
    }

    public void Execute()
    {
        if (_contexts.status.hasGameState && _contexts.status.gameState.value != GameState.Playing) return;
        foreach (var entity in _cameras.GetEntities())
        {
            entity.camera.value.orthographicSize = Mathf.Lerp(entity.camera.value.orthographicSize, entity.cameraSize.value, 0.1f);
        }
    }
}
