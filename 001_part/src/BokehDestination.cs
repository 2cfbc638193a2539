/*
 * Bokeh targets as bit values; BackgroundAndForeground equals both bits combined.
 */
using System;

[Serializable]
public enum BokehDestination
{
	Background = 0x1,
	Foreground = 0x2,
	BackgroundAndForeground = 0x3,
}
