using UnityEngine;

/// <summary>
/// Health of a hunted animal, lowered by the Hit_ scripts on its parts; at 0 the kill counts on the
/// score and the animal is removed.
/// </summary>
public class Status : MonoBehaviour
{
    public int Health = 100;

    public void ApplyDamage(int damage, Vector3 force, int hitType)
    {
        if (Health <= 0)
        {
            return;
        }

        Health -= damage;

        if (Health <= 0)
        {
            Health = 0;
            GameObject.Find("AnimalKillnScore").GetComponent<score>().deathCount++;
            Destroy(gameObject);
        }
    }
}
