/*
 * Saves the scene fog on/off state at Start, then reapplies it every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class fogControl : MonoBehaviour
{
    private bool defaultFog;
    public virtual void Start () 
    {
        defaultFog = RenderSettings.fog;
    }
    
    
    public virtual void Update () 
    {
        RenderSettings.fog = defaultFog;
    }
}
