using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// What a player does beyond a plain tap: press a drawn button by name, and pull the trigger.
/// </summary>
public static class Player
{
    /// <summary>Taps the centre of the last frame's button whose text or style name is given, and
    /// runs the frame that takes the tap.</summary>
    public static void Press(string name)
    {
        var button = Host.Gui.FirstOrDefault(c => c.Kind == "Button" && (c.Text == name || c.Style?.name == name))
            ?? throw new ArgumentException("no button " + name);
        Host.Click(button.Rect.x + button.Rect.width / 2, button.Rect.y + button.Rect.height / 2);
        Host.Frame();
    }

    /// <summary>Fires a bullet from the action camera toward a point, reporting to the named
    /// preset on the camera; no firing script is in the game, so this is the trigger.</summary>
    public static GameObject Shoot(string preset, Vector3 target)
    {
        var camera = GameObject.Find("AS_ActionCamera");
        var bullet = new GameObject("Bullet");
        bullet.transform.position = camera.transform.position;
        bullet.transform.rotation = Quaternion.LookRotation(target - bullet.transform.position);
        bullet.AddComponent<AS_Bullet>().ActionPreset = camera.GetComponents<AS_ActionPreset>().First(p => p.GetType().Name == preset);
        return bullet;
    }
}
