/*
 * Camera preset that resets the camera on firing and follows with Slowmotion(0.5f, 10) when a
 * target is first detected. Once the target is detected it stops tracking objects and frames the
 * fixed hit point, and a short SlowmotionNow follows the hit. Without an ActionCam every step
 * returns before the base method.
 */
using UnityEngine;

public class AP_FastHit : AS_ActionPreset
{
    public override void Shoot(GameObject bullet)
    {
        if (!ActionCam) return;

        ActionCam.InAction = false;
        ActionCam.Follow = false;
      
        base.Shoot(bullet);
    }

    public override void FirstDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        if (!ActionCam.InAction)
        {           
            ActionCam.Follow = true;
            ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2);
            ActionCam.Slowmotion(0.5f, 10);
        }

        base.FirstDetected(bullet, target, point);
    }

    public override void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        if (!ActionCam.HitTarget)
        {
            // Clearing both objects lets the fixed look-at point take over; the camera sits one
            // unit right of the point and two units back along the bullet's flight.
            ActionCam.ObjectFollowing = null;
            ActionCam.ObjectLookAt = null;
            ActionCam.SetLookAtPosition(point);            
            ActionCam.SetPosition(point + bullet.transform.right - bullet.transform.forward * 2);
        }

        base.TargetDetected(bullet, target, point);
    }

    public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        if(!ActionCam.HitTarget)
        {
            ActionCam.Follow = true;
            ActionCam.ObjectFollowing = null;
            ActionCam.ObjectLookAt = null;
            ActionCam.ActionBullet(3);
            ActionCam.SlowmotionNow(0.2f, 3);
        }

        base.TargetHited(bullet, target, point);
    }

}
