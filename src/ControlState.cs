using UnityEngine;
 
/// <summary>
/// Control states. These states hold the current state of the one touch movement
/// </summary>
public enum ControlState
{
	/// <summary>
	/// Start state, before any finger is down.
	/// </summary>
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers,
}
