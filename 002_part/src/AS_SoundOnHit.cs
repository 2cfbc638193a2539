/*
 * Plays one randomly chosen clip from Sounds once at start through the required AudioSource, then
 * keeps the source's pitch following Time.timeScale with a floor of 0.5, so slow motion deepens
 * the sound.
 */
using UnityEngine;

[RequireComponent (typeof (AudioSource))]
public class AS_SoundOnHit : MonoBehaviour {
	AudioSource audiosource;
	public AudioClip[] Sounds;

    void Start () {
		if(GetComponent<AudioSource>() != null && Sounds != null && Sounds.Length > 0){
			audiosource = GetComponent<AudioSource>();
			audiosource.pitch = Time.timeScale;
			if(audiosource.pitch < 0.5f){
				audiosource.pitch = 0.5f;
			}
			audiosource.PlayOneShot(Sounds[UnityEngine.Random.Range(0,Sounds.Length)]);
		}
	}
	
	void Update(){
		if(audiosource != null && Sounds != null && Sounds.Length > 0){
			audiosource.pitch = Time.timeScale;
			if(audiosource.pitch < 0.5f){
				audiosource.pitch = 0.5f;
			}
		}
	}
}
