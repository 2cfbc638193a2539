/*
 * Player melee: each left click casts a ray of RaycastLength from PlayerCamera along its forward
 * axis. An AI on the hit object is made to target the player if it has no target, and loses Damage
 * health.
 */
using UnityEngine;

/// <summary>
/// AI.AttackTarget reads PlayerHealth from its target, and SetTarget below makes this transform
/// that target.
/// </summary>
[RequireComponent(typeof(PlayerHealth))]
public class PlayerAttack : MonoBehaviour
{
    public Transform PlayerCamera;
    public float RaycastLength = 2f;
    public int Damage = 10;

	void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Hit();
        }
    }

    void Hit()
    {
        Debug.DrawRay(PlayerCamera.position, PlayerCamera.forward * RaycastLength, Color.red);

        RaycastHit hit;
        if(Physics.Raycast(PlayerCamera.position, PlayerCamera.forward, out hit, RaycastLength))
        {
            // GetComponent looks only on hit.transform itself, not on its parents.
            AI ai = hit.transform.GetComponent<AI>();

            if (ai != null)
            {
                if (ai.GetTarget() == null)
                {
                    // we attacked it, so it now chases us
                    ai.SetTarget(transform);
                }

                ai.RemoveHealth(Damage);
            }
            
        }
    }
	
}
