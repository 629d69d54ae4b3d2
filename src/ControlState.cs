/*
 * Enumerates seven serializable control states, from waiting for touches through camera zooming
 * and rotating.
 */
using System;

[Serializable]
public enum ControlState
{
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers
}
