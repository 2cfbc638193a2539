// Stands in for the action camera package's bullet (outside code): it flies along its forward in
// game time, looks ahead with a ray, reports to its preset and hits what it reaches.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
    public int Damage = 10;
    public float HitForce = 10;
    public AS_ActionPreset ActionPreset;
    const float Speed = 100, Range = 300, DetectRange = 100, CloseRange = 3;
    float travelled;
    bool detected, closeDetected;

    void Start()
    {
        ActionPreset.Shoot(gameObject);
    }

    void Update()
    {
        float step = Speed * Time.deltaTime;
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.forward, out hit, DetectRange))
        {
            var target = hit.collider.GetComponent<AS_BulletHiter>();
            if (target && !detected)
            {
                detected = true;
                ActionPreset.FirstDetected(this, target, hit.point);
            }
            if (target && hit.distance <= CloseRange && !closeDetected)
            {
                closeDetected = true;
                ActionPreset.TargetDetected(this, target, hit.point);
            }
            if (hit.distance <= step)
            {
                if (target)
                {
                    target.OnHit(hit, this);
                    ActionPreset.TargetHited(this, target, hit.point);
                }
                Destroy(gameObject);
                return;
            }
        }
        transform.position += transform.forward * step;
        travelled += step;
        if (travelled >= Range)
        {
            Destroy(gameObject);
        }
    }
}
