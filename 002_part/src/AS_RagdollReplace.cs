/*
 * Defaults LootAtObject to this object's root when none is assigned.
 */
using UnityEngine;

public class AS_RagdollReplace : MonoBehaviour
{

  
    public GameObject LootAtObject;

    void Start()
    {
        if (LootAtObject == null)
        {
            LootAtObject = transform.root.gameObject;
        }
    }
}
