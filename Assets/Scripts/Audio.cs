/*
 * On load, clears SoundInit.AudioBegin and destroys any object named GamePlayM.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	void Awake ()
	{
		GameObject theSoundInit = GameObject.Find("GamePlayM"); 
		if(theSoundInit){
			SoundInit.AudioBegin = false;
			Destroy(theSoundInit);
		}
	}

}
