/*
 * Three lens flare styles, numbered zero to two in order.
 */
using System;

[Serializable]
public enum LensflareStyle34
{
	Ghosting,
	Anamorphic,
	Combined,
}
