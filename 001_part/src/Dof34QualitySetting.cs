/*
 * Two depth-of-field quality choices, explicitly numbered one and two.
 */
using System;

[Serializable]
public enum Dof34QualitySetting
{
    OnlyBackground = 0x1,
    BackgroundAndForeground = 0x2,
}
