using System;
using UnityEngine;

/// <summary>
/// Set by the main menu once Play is pressed, while the loading screen shows.
/// </summary>
[Serializable]
public class LoadingEffect : MonoBehaviour
{
    public bool loading;
}
