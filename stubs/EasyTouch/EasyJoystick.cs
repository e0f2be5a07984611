// Replacement for the EasyTouch package's virtual joystick: the events the code subscribes to.
using System;
using UnityEngine;

public class MovingJoystick
{
    public Vector2 joystickAxis;
}

public class EasyJoystick
{
    public static event Action<MovingJoystick> On_JoystickMoveStart;
    public static event Action<MovingJoystick> On_JoystickMove;
    public static event Action<MovingJoystick> On_JoystickMoveEnd;
}
