/*
 * Picks one constraint axis; X, Y and Z map to 0, 1, 2.
 */
using System;

[Serializable]
public enum ConstraintAxis
{
    X = 0,
    Y = 1,
    Z = 2,
}
