/*
 * Basic or Complex tweak mode, numbered zero and one.
 */
using System;

[Serializable]
public enum TweakMode34
{
	Basic,
	Complex,
}
