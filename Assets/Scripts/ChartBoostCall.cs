/*
 * When a scene starts with chartBoostMainMenu set, shows a cached MainMenu interstitial or falls
 * back to AdMob, then clears the flag.
 */
using UnityEngine;

public class ChartBoostCall : MonoBehaviour {

	public GameObject AdmobObj;
	
	void Start() 
	{
		if(AppController.chartBoostMainMenu == true)
		{
			if( Chartboost.CBBinding.hasCachedInterstitial("MainMenu") ) 
				Chartboost.CBBinding.showInterstitial("MainMenu");
			else
				AdmobObj.SendMessage ("CallAdMobInt");
			
			AppController.chartBoostMainMenu = false;
		}
	}
	
	void Update() 
	{
		
	}	
}
