/*
 * Turns joystick events into input-context state. A move sets the unique input flag and replaces
 * the input direction with the stick axis, and a move end clears the flag.
 */
using Entitas;
using UnityEngine;

/*
 * 检测用户输入，并输出为游戏逻辑数据
 */
public class EmitInputSystem : IExecuteSystem, ICleanupSystem
{

    private readonly InputContext _inputContext;

    public EmitInputSystem(Contexts contexts)
    {
        _inputContext = contexts.input;
        EasyJoystick.On_JoystickMove += EasyJoystickOnJoystickMove;
        EasyJoystick.On_JoystickMoveStart += EasyJoystick_On_JoystickMoveStart;
        EasyJoystick.On_JoystickMoveEnd += EasyJoystick_On_JoystickMoveEnd;
    }


    private void EasyJoystickOnJoystickMove(MovingJoystick move)
    {
        var x = move.joystickAxis.x;
        // The stick's vertical axis becomes the direction's second component, held in a variable
        // named z.
        var z = move.joystickAxis.y;
        Vector2 direction = new Vector2(x, z);
        _inputContext.isInput = true;
        _inputContext.ReplaceInputDir(direction);
    }

    private void EasyJoystick_On_JoystickMoveStart(MovingJoystick move)
    {
    }

    private void EasyJoystick_On_JoystickMoveEnd(MovingJoystick move)
    {
        _inputContext.isInput = false;
    }

    public void Execute()
    {
    }

    public void Cleanup()
    {
    }
}
