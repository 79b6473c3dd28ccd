/*
 * Names the stages of capturing and resolving one flick gesture.
 */
using UnityEngine;

public enum eFLICK_STATUS
{
	Ildle,
	CapturingInput,
	CapturingSwing,
	Flicked,
	WaitingForFlickItem
}
