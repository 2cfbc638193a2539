// Stands in for Unity's standard mobile control scripts (outside code): the game only turns them
// on and off, so they are empty.
using UnityEngine;

public class FPSInputController : MonoBehaviour
{
}

public class FirstPersonControl : MonoBehaviour
{
}

public class JoyStick : MonoBehaviour
{
}
