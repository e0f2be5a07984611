/*
 * Groups the two input systems into one feature, emit before process, and declares the
 * input-context components that carry joystick state.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

public class InputSystems : Feature
{
    public InputSystems(Contexts contexts)
    {
        Add(new EmitInputSystem(contexts));
        Add(new ProcessInputSystem(contexts));
    }
}

namespace FishRun
{
    [Input]
    [Unique]
    public class OperateIdComponent : IComponent
    {
        public int value;
    }


    /// <summary>
    /// Flag component whose presence means a joystick move is in progress.
    /// </summary>
    [Input]
    [Unique]
    public class InputComponent : IComponent
    {
    }


    [Input]
    [Unique]
    public class InputDirComponent : IComponent
    {
        public Vector2 value;
    }

    [Game]
    public class InputCapabilityFailure : IComponent
    {

    }
}
