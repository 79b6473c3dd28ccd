/*
 * Kinds of flick motion that can be chosen in the inspector.
 */
using System;
using UnityEngine;

[Serializable]
public enum eFLICK_TYPE
{
	Loop,
	ShootInADirection,
	Throw
}
