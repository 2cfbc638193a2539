// Stands in for the action camera package's preset base (outside code): the hooks that a bullet
// reports to, keeping the camera's flags; the AP_ presets override them.
using UnityEngine;

public class AS_ActionPreset : MonoBehaviour
{
    public AS_ActionCamera ActionCam;

    public virtual void Shoot(GameObject bullet)
    {
        ActionCam.HitTarget = false;
        ActionCam.Detected = false;
    }

    public virtual void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        ActionCam.Detected = true;
    }

    public virtual void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        ActionCam.Detected = true;
    }

    public virtual void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        ActionCam.HitTarget = true;
    }
}
