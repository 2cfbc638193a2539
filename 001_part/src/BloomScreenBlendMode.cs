/*
 * Two blend choices for bloom, with Screen fixed at zero.
 */
using System;

[Serializable]
public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}
