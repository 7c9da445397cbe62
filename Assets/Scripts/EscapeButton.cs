/*
 * Keeps the screen awake and handles Escape: Chartboost gets it first; otherwise scene 0 quits and
 * scene 3, for example, loads scene 2.
 */
using UnityEngine;

public class EscapeButton : MonoBehaviour {

	public int CurrentLevel;
	
	void Start(){
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void Update(){
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			if(Chartboost.CBBinding.onBackPressed())
				return;
			
			if(CurrentLevel==0)
				Application.Quit();
			else if(CurrentLevel>0)
				Application.LoadLevel(CurrentLevel-1);
		}
	}
}
