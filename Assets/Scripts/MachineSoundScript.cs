/*
 * Plays the impact clip on this object's AudioSource when MachineSound is called.
 */
using UnityEngine;

public class MachineSoundScript : MonoBehaviour {
	public AudioClip impact;
	
	void MachineSound()
	{
		audio.clip = impact;
		audio.Play();
    }
	
}
