// Stand-in for EasyTouch's joystick.
using System;
using UnityEngine;

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
}

public static class EasyJoystick
{
    public static event Action<MovingJoystick> On_JoystickMove;
    public static event Action<MovingJoystick> On_JoystickMoveEnd;

    public static void Move(string name, float y)
    {
        On_JoystickMove?.Invoke(new MovingJoystick { joystickName = name, joystickAxis = new Vector2 { y = y } });
    }

    public static void MoveEnd(string name)
    {
        On_JoystickMoveEnd?.Invoke(new MovingJoystick { joystickName = name });
    }
}
