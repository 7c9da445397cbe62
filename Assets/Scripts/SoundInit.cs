/*
 * Starts looping background music at volume 0.3 on the first instance only and keeps that object
 * across scene loads; the static AudioBegin makes instances in reloaded scenes skip setup.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {
		public static bool AudioBegin = false;
		public AudioClip SoundClip;
		AudioSource SoundSource;
	
	// Use this for initialization
	void Awake () {
		
		if(!AudioBegin)
		{
			DontDestroyOnLoad(gameObject);				
			SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
			SoundSource.loop = true;
			SoundSource.clip = SoundClip;
			SoundSource.volume = 0.3f;	
			SoundSource.Play();
			AudioBegin = true;
		}
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
