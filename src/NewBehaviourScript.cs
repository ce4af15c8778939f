/*
 * Moves and animates a character from joystick and button events. Handlers subscribed to static
 * events on enable rotate and move the character with the "MoveJoystick" stick, play "idle" when
 * it stops, and play attack or jump on button release.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
	CharacterController controller;

	// Use this for initialization
	void OnEnable()
	{
		EasyJoystick.On_JoystickMove += OnJoystickMove;
		EasyJoystick.On_JoystickMoveEnd += OnJoystickMoveEnd;
		EasyButton.On_ButtonUp += onTap;

		controller = GetComponent<CharacterController>();
		
	}

	void onTap(string name)
	{
		if (name == "button1")
		{
			GetComponent<Animation>().CrossFade("attack1");
		}
		else if (name == "button2") 
		{
			GetComponent<Animation>().CrossFade("jump");
		}
	}
	
	void OnJoystickMoveEnd(MovingJoystick move)
	{
		if (move.joystickName == "MoveJoystick")
			GetComponent<Animation> ().CrossFade ("idle");
	}
	
	void OnJoystickMove(MovingJoystick move)
	{
		Debug.Log (move.joystickName);
		
		// Move events arrive for every joystick, so other sticks are ignored.
		if (move.joystickName != "MoveJoystick")
			return;
		
		float joyPositionX = move.joystickAxis.x;
		float joyPositionY = move.joystickAxis.y;

		if (joyPositionY != 0 || joyPositionX != 0)  
		{
						// Looking at the position offset by the axis turns the character toward
						// the stick direction on the XZ plane, so an axis of (1, 0) faces +X.
						transform.LookAt (new Vector3 (transform.position.x + joyPositionX, transform.position.y, transform.position.z + joyPositionY));
						
						var movement = new Vector3 (joyPositionX, 0, joyPositionY);
						// Moves 5 units per second at full deflection, scaled by the frame time.
						controller.Move (movement * Time.deltaTime * 5);

						GetComponent<Animation> ().CrossFade ("run");
		}
	}
}
