using UnityEngine;

/// <summary>
/// The radar display; score turns it on once the hunt starts.
/// </summary>
public class radarnew : MonoBehaviour
{
}
