/*
 * Five movement states for a character, from Idle up to Jumping.
 */
using System;

[Serializable]
public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
}
