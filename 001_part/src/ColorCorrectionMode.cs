/*
 * Selects between Simple and Advanced color correction, numbered zero and one.
 */
using System;

[Serializable]
public enum ColorCorrectionMode
{
    Simple = 0,
    Advanced = 1,
}
