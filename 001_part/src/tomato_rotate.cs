/*
 * Spins its object five degrees about local Y every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class tomato_rotate : MonoBehaviour
{
    public virtual void Start ()
    {
    }
    public virtual void Update ()
    {
        transform.Rotate(0,5,0);
    }
}
