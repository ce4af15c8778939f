/*
 * Holds no state; only declares callback signatures for clicks, drags, simple events and joystick
 * movement.
 */
using UnityEngine;

public class Joy
{
    public delegate void OnClick(Vector2 position);
    public delegate void OnDragType(Vector3 start, Vector3 current, Vector3 delta);
    public delegate void simpleEvent();
    public delegate void JoyMove(Vector3 direction);
}
