/*
 * Names the kinds of ball; Football is the only one.
 */
using System;

[Serializable]
public enum Balltype
{
	Football
}
