/*
 * Three blurriness levels with values doubling: one, two, four.
 */
using System;

[Serializable]
public enum DofBlurriness
{
    Low = 1,
    High = 2,
    VeryHigh = 4,
}
