using UnityEngine;

/// <summary>
/// The time trial mode; score turns it on for a time trial and reads whether it is on.
/// </summary>
public class TimeTrial : MonoBehaviour
{
}
