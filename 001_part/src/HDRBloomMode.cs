/*
 * Auto, On or Off setting for HDR bloom, numbered from zero.
 */
using System;

[Serializable]
public enum HDRBloomMode
{
	Auto,
	On,
	Off,
}
