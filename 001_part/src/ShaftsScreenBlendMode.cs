/*
 * Two blend choices for sun shafts, Screen zero and Add one.
 */
using System;

[Serializable]
public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1,
}
