/*
 * Spins its object five degrees about local Z every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class bottle_rptate : MonoBehaviour
{
    public virtual void Start ()
    {
    }
    public virtual void Update ()
    {
        transform.Rotate(0,0,5);
    }
}
