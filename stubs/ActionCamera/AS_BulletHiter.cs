// Stands in for the action camera package's hit receiver (outside code): the base of the Hit_
// scripts.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
    public GameObject RootObject;
    public AudioClip[] Sounds;

    void Awake()
    {
        if (!RootObject)
        {
            RootObject = transform.root.gameObject;
        }
    }

    public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
    }

    /// <summary>Plays one of Sounds at the point, through the game's AS_SoundOnHit.</summary>
    public void AddAudio(Vector3 point)
    {
        var sound = new GameObject("HitSound");
        sound.transform.position = point;
        sound.AddComponent<AS_SoundOnHit>().Sounds = Sounds;
    }
}
