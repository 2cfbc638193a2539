/*
 * Camera preset with the same firing and first-detection steps as the fast-hit preset. When the
 * target is detected, it keeps following and looking at the bullet with SlowmotionNow(0.08f, 3)
 * and an ActionBullet call, placed one unit right and two units behind it. On the hit it releases
 * both objects and applies SlowmotionNow(0.1f, 3). Without an ActionCam each step returns before
 * reaching the base method.
 */
using UnityEngine;

public class AP_HitSlowPreset : AS_ActionPreset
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
            ActionCam.ObjectFollowing = bullet.gameObject; 
            ActionCam.ObjectLookAt = bullet.gameObject;
            ActionCam.SlowmotionNow(0.08f, 3);
            ActionCam.SetPosition(bullet.transform.position + bullet.transform.right - bullet.transform.forward * 2);
            ActionCam.ActionBullet(10);
        }

        base.TargetDetected(bullet, target, point);
    }

    public override void TargetHited(AS_Bullet bullet, AS_BulletHiter target, Vector3 point)
    {
        if (!ActionCam) return;

        if (!ActionCam.HitTarget)
        {
            ActionCam.Follow = true;
            ActionCam.ObjectFollowing = null;
            ActionCam.ObjectLookAt = null;
            ActionCam.ActionBullet(3);
            ActionCam.SlowmotionNow(0.1f, 3);
        }

        base.TargetHited(bullet, target, point);
    }

}
