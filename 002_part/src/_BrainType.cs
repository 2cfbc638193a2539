using System;

/// <summary>
/// How an enemy moves while no target is in range.
/// </summary>
[Serializable]
public enum _BrainType
{
	FollowWayPoints,
	Wander,
}
