// Stand-in for EasyTouch: the joystick and button components and their static events; the Raise helpers let the host or tests drive them.
using System;
using UnityEngine;

public class MovingJoystick
{
    public string joystickName;
    public Vector2 joystickAxis;
    public Vector2 joystickValue;
    public EasyJoystick joystick;

    // Angle of the stick from straight up, clockwise.
    public float Axis2Angle(bool inDegree)
    {
        float angle = MathF.Atan2(joystickAxis.x, joystickAxis.y);
        return inDegree ? angle * 180f / MathF.PI : angle;
    }
}

public class EasyJoystick : MonoBehaviour
{
    public static event Action<MovingJoystick> On_JoystickMove;
    public static event Action<MovingJoystick> On_JoystickMoveEnd;

    public static void RaiseJoystickMove(MovingJoystick move) => On_JoystickMove?.Invoke(move);
    public static void RaiseJoystickMoveEnd(MovingJoystick move) => On_JoystickMoveEnd?.Invoke(move);
}

public class EasyButton : MonoBehaviour
{
    public static event Action<string> On_ButtonUp;

    public static void RaiseButtonUp(string buttonName) => On_ButtonUp?.Invoke(buttonName);
}
