/*
 * Three depth-of-field resolutions; High is two, Medium three, Low four.
 */
using System;

[Serializable]
public enum DofResolution
{
	High = 0x2,
	Medium = 0x3,
	Low = 0x4,
}
