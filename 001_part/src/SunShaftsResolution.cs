/*
 * Three sun shaft resolution levels, Low through High, numbered from zero.
 */
using System;

[Serializable]
public enum SunShaftsResolution
{
	Low,
	Normal,
	High,
}
