/*
 * Head hit zone: it counts every hit in HeadCount and deals three times the bullet's damage, with
 * a fixed last argument of 2. It then records a head hit and calls showlabel with false.
 */
using UnityEngine;

public class Hit_Head : AS_BulletHiter {
    public gameUIManager uimanager;
    public int HeadCount = 0;
    void Start()
    {

        uimanager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<gameUIManager>();
    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        HeadCount += 1;
        if (RootObject.GetComponent<Status>())
        {
            // A bullet with Damage 25 applies 75 here.
            RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage * 3, bullet.transform.forward * bullet.HitForce, 2);
        }

        AddAudio(hit.point);
        base.OnHit(hit, bullet);
       GameObject.Find("AnimalKillnScore").GetComponent<score>().HeadHit();
        uimanager.showlabel(false);
    }

    void Update()
    {
      
    }

}
