/*
 * Lists four countries, argentina through italy, as goalkeeper choices.
 */
using UnityEngine;

public enum CountryGoalkeeper
{
	argentina,
	germany,
	brazil,
	italy
}
