/*
 * Tracks a flick item from arriving, to ready, to flicked.
 */
using UnityEngine;

public enum eFLICK_ITEM_STATE
{
	comingToFlickPos,
	readyForFlick,
	flicked
}
