/*
 * Declares the Destroyed flag, whose Self event drives listeners such as EyeBall, and a
 * StartSoulMana value. The system destroys every flagged game entity on each execute.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

#region Destroyed
namespace FishRun
{
    [Game]
    [Event(EventTarget.Self)]
    public class DestroyedComponent : IComponent { }

    [Game]
    public class StartSoulManaComponent : IComponent
    {
        public float value;
    }
}

public sealed class DestroySystem : IExecuteSystem
{
    private readonly IGroup<GameEntity> _gameGroup;
    private readonly List<GameEntity> _gameBuffer;

    public DestroySystem(Contexts contexts)
    {
        _gameGroup = contexts.game.GetGroup(GameMatcher.Destroyed);
        _gameBuffer = new List<GameEntity>();
    }

    public void Execute()
    {
        // GetEntities fills the reused buffer first, so entities leaving the group as they are
        // destroyed do not change the list being iterated.
        foreach (var e in _gameGroup.GetEntities(_gameBuffer))
        {
            e.Destroy();
        }
    }
}
#endregion
