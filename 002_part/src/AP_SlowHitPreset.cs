/*
 * Camera preset that follows the bullet with Slowmotion(0.1f, 10) from first detection. On target
 * detection it moves next to the hit point, tracking the target while looking at the bullet. On
 * the hit it releases both objects with a short SlowmotionNow. Without an ActionCam each step
 * returns before the base method.
 */
using UnityEngine;

public class AP_SlowHitPreset : AS_ActionPreset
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
            ActionCam.Slowmotion(0.1f, 10);
        }

        base.FirstDetected(bullet, target, point);
    }

    public override void TargetDetected(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        if (!ActionCam.HitTarget)
        {
            // The camera follows the target but looks at the bullet, from two units right of and
            // two units past the hit point, facing back along the shot.
            ActionCam.ObjectFollowing = target.gameObject;
            ActionCam.ObjectLookAt = bullet.gameObject;
            ActionCam.SlowmotionNow(0.08f, 3);
            ActionCam.SetPosition(point + bullet.transform.right * 2 + bullet.transform.forward * 2);
            ActionCam.ActionBullet(10);
        }

        base.TargetDetected(bullet, target, point);
    }

    public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        if (!ActionCam.HitTarget)
        {
            ActionCam.ObjectFollowing = null;
            ActionCam.ObjectLookAt = null;
            ActionCam.ActionBullet(3);
            ActionCam.SlowmotionNow(0.1f, 3);
        }
      
        base.TargetHited(bullet, target, point);
    }

}
