using System;

/// <summary>
/// Kinds of enemy.
/// </summary>
[Serializable]
public enum _AIType
{
}
