using UnityEngine;

/// <summary>
/// The player's radar; score turns it on once the hunt starts.
/// </summary>
public class RadarSystem : MonoBehaviour
{
}
