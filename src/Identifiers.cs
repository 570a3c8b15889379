/*
 * Declares two enums: three constraint axes and seven touch-control states.
 */
using UnityEngine;
public enum ConstraintAxis
{
X,
Y,
Z,
}
public enum ControlState
{
WaitingForFirstTouch,
WaitingForSecondTouch,
MovingCharacter,
WaitingForMovement,
ZoomingCamera,
RotatingCamera,
WaitingForNoFingers,
}
