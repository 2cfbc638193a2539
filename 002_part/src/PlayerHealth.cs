/*
 * Player health kept between 0 and MaxHealth; AI deals damage through RemoveHealth and clears its
 * target once IsDead is true.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    public int MaxHealth = 100;
    public int Health = 100;

    public void RemoveHealth(int Amount)
    {
        if (IsDead())
        {
            return;
        }

        Health -= Amount;

        // The clamp keeps IsDead's exact test working, e.g. 8 minus 10 stores 0.
        if (Health <= 0)
        {
            Health = 0;
        }
    }

    public void AddHealth(int Amount)
    {
        // Unlike the AI's AddHealth, this does not check IsDead, so healing at 0 brings Health
        // above 0 again.
        if (HasMaxHealth())
        {
            return;
        }

        Health += Amount;

        if (Health >= MaxHealth)
        {
            Health = MaxHealth;
        }
    }

    public int GetHealth()
    {
        return Health;
    }

    public bool HasMaxHealth()
    {
        return Health == MaxHealth;
    }

    public bool IsDead()
    {
        return Health == 0;
    }
  
}
