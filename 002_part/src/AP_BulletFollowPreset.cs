/*
 * Camera preset that keeps the action camera on the bullet for its whole flight. On firing it
 * places the camera one unit behind the bullet. When a target is first detected, and again on
 * TargetDetected, it follows the bullet with slow motion. On impact it switches to the target.
 * Each step returns without calling the base method when no ActionCam is set, and the detection
 * steps act only while InAction or HitTarget is false.
 */
using UnityEngine;

public class AP_BulletFollowPreset : AS_ActionPreset
{
    public override void Shoot(GameObject bullet)
    {
        if (!ActionCam) return;

        ActionCam.InAction = false;
        ActionCam.ObjectLookAt = bullet;
        ActionCam.ObjectFollowing = bullet;
        ActionCam.SetPosition(bullet.transform.position - bullet.transform.forward);

        base.Shoot(bullet);
    }

    public override void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        if (!ActionCam.InAction)
        {
            ActionCam.ObjectLookAt = bullet.gameObject;
            ActionCam.ObjectFollowing = bullet.gameObject;
            ActionCam.Follow = true;
            ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2);
            ActionCam.ActionBullet(10);
            ActionCam.SlowmotionNow(0.1f, 10);
        }

        base.FirstDetected(bullet, target, point);
    }

    public override void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        if (!ActionCam.HitTarget)
        {
            ActionCam.ObjectLookAt = bullet.gameObject;
            ActionCam.ObjectFollowing = bullet.gameObject;
            ActionCam.ActionBullet(10);
            ActionCam.SlowmotionNow(0.01f, 10);
            ActionCam.Follow = true;
            // The offset is one less than Length, negated, so Length 5 gives -4.
            ActionCam.LengthOffset = -(ActionCam.Length - 1);
            ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward, ActionCam.Detected);
        }

        base.TargetDetected(bullet, target, point);
    }

    public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        ActionCam.Follow = false;
        ActionCam.ObjectFollowing = target.gameObject;
        ActionCam.ObjectLookAt = target.gameObject;
        ActionCam.ActionBullet(3);
        ActionCam.Slowmotion(0.05f, 3.2f);
        // The camera is placed two units to the right of the impact point, measured along the
        // bullet's right axis.
        ActionCam.SetPosition(point + bullet.transform.right * 2, ActionCam.Detected);

        base.TargetHited(bullet, target, point);
    }

}
