/*
 * Checks six counters every frame and logs a debug message for each one exactly at 5 or 10;
 * nothing here changes them.
 */
using UnityEngine;

public class AchievementManager : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance, unlike the per-instance counters below.
    /// </summary>
    public static int count = 0;

    public int headCount = 0;

    public int smalldino = 0;

    public int BigBeast = 0;

    public int BlackHorn = 0;

    public int RedDevil = 0;

    void Start() {
    }

    /// <summary>
    /// Exact equality means a message repeats every frame while a counter sits at its threshold,
    /// then stops once it moves past.
    /// </summary>
    void Update () {
        if (count == 5) {
            Debug.Log("10RedDevil");
        }

        if (headCount == 10) {
            Debug.Log("10Head");
        }

        if (smalldino == 5) {
            Debug.Log("5smallDino");
        }

        if (BigBeast == 5) {
            Debug.Log("5BigBeast");
        }

        if (BlackHorn == 5) {
            Debug.Log("5BlackHorn");
        }

        if (RedDevil == 5) {
            Debug.Log("RedDevil");
        }

        if (BigBeast == 10) {
            Debug.Log("!0RedDevil");
        }

        if (BlackHorn == 10) {
            Debug.Log("!0RedDevil");
        }

        if (RedDevil == 10) {
            Debug.Log("!0RedDevil");
        }

    }

}
