using UnityEngine;

/// <summary>
/// Tells the player for two seconds of real time whether the last hit was a body or a head shot.
/// </summary>
public class gameUIManager : MonoBehaviour
{
    public GUIStyle labelStyle;
    public bool bodyShot;
    private float hideTime;

    public void showlabel(bool body)
    {
        bodyShot = body;
        hideTime = Time.realtimeSinceStartup + 2;
    }

    void OnGUI()
    {
        if (Time.realtimeSinceStartup < hideTime)
        {
            GUI.Label(new Rect(Screen.width / 2 - 100, 150, 200, 50), bodyShot ? "Body Shot" : "Head Shot", labelStyle);
        }
    }
}
