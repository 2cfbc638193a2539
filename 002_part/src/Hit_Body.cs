/*
 * Body hit zone: a bullet hit damages the root's Status if present, plays the hit sound and runs
 * the base handling. It then records a body hit on the score object and calls showlabel with true.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter {

    public gameUIManager uimanager;

    void Start()
    {

        uimanager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<gameUIManager>();
    }
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        if (RootObject.GetComponent<Status>())
        {
           
            // Random.Range with int arguments excludes the upper bound, so the last argument is 0
            // or 1.
            RootObject.GetComponent<Status>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, Random.Range(0, 2));
        }

        AddAudio(hit.point);
        base.OnHit(hit, bullet);

        GameObject.Find("AnimalKillnScore").GetComponent<score>().BodyHit();
        uimanager.showlabel(true);         

    }

}
