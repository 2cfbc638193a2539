/*
 * Lays out two GUITexture pads side by side, with the left pad over the left half of the screen
 * and the right pad over the right half. Update repeats the layout each frame, so the pad sizes
 * follow the current screen size.
 */
using System;
using UnityEngine;

[Serializable]
public class ScreenValues : MonoBehaviour
{
    public GUITexture leftpad;
    public GUITexture rightpad;
    public virtual void Start ()
    {
        // Rect is a struct, so the inset is copied, changed, and written back.
        Rect leftInset = leftpad.pixelInset;
        leftInset.x = 0;
        leftInset.y = 0;
        // Integer division: on a 1081-pixel-wide screen each pad gets 540.
        leftInset.width = Screen.width/2;
        leftInset.height = Screen.height;
        leftpad.pixelInset = leftInset;
        Rect rightInset = rightpad.pixelInset;
        rightInset.x = Screen.width/2;
        rightInset.y = Screen.height/2;
        rightInset.width = Screen.width/2;
        rightInset.height = Screen.height;
        rightpad.pixelInset = rightInset;
    }

    public virtual void Update ()
    {
        Rect leftInset = leftpad.pixelInset;
        leftInset.x = 0;
        leftInset.y = 0;
        leftInset.width = Screen.width/2;
        leftInset.height = Screen.height;
        leftpad.pixelInset = leftInset;
        Rect rightInset = rightpad.pixelInset;
        rightInset.x = Screen.width/2;
        rightInset.y = 0;
        rightInset.width = Screen.width/2;
        rightInset.height = Screen.height;
        rightpad.pixelInset = rightInset;
    }
}
