/*
 * Keeps each camera over the local player's controlled character by copying its x and y and
 * leaving the camera's z as it is. It runs when no game state is set or the state is Playing.
 */
using System.Linq;

using Entitas;

using FishRun;

using LockStep;

using UnityEngine;

public class CameraMoveSystem : IExecuteSystem
{
    private readonly IGroup<GameEntity> _cameras;
    private readonly IGroup<GameEntity> _focus;

    private readonly Contexts _contexts;

    private readonly Vector3 cameraMin = new(-3.8f, 3, -7.5f);
    private readonly Vector3 cameraMax = new(3.5f, 3, -2);

    public CameraMoveSystem(Contexts contexts)
    {
        _contexts = contexts;
        _cameras = contexts.game.GetGroup(GameMatcher.Camera);
        _focus = contexts.game.GetGroup(GameMatcher.Local);
    }

    public void Execute()
    {
        // With no GameState component the check passes, so the camera also follows before a state
        // exists.
        if (_contexts.status.hasGameState && _contexts.status.gameState.value != GameState.Playing) return;
        foreach (var entity in _cameras.GetEntities())
        {
            if (_focus.count > 0)
            {
                // Only the first Local entity is followed; with none, the cameras stay where they
                // are.
                var player = _focus.GetEntities().First();
                if (player.hasControlledCharacter)
                {
                    var focus = player.controlledCharacter.value;
                    var camera = entity.camera.value;
                    camera.transform.position = new Vector3(focus.position.value.x, focus.position.value.y, camera.transform.transform.position.z);
                }
            }
        }
    }
}
