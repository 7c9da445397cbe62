/*
 * Menu button chosen by ButtonNo: 0 caches two interstitial ads, plays a sound and loads scene 1,
 * while 1 and 2 log a touch event to analytics and open a store search or the app's store page.
 */
using UnityEngine;

public class TouchButton : MonoBehaviour {
		
	public int ButtonNo;
	public bool Detected = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only a single-finger touch is handled; with two or more fingers neither the hit nor the
		// reset below runs, so Detected stays false until a lone touch ends.
		if(Input.touchCount == 1)
		{
		Vector3 fingerPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
		Vector2 tp = new Vector2(fingerPos.x,fingerPos.y);
		
		if(Input.GetTouch(0).phase == TouchPhase.Began && Detected == true)
		{
			
			if( collider2D == Physics2D.OverlapPoint(tp) )
			{
				
				if(ButtonNo == 0)
				{
					Chartboost.CBBinding.cacheInterstitial("GameLoopEnd");
					Chartboost.CBBinding.cacheInterstitial("MainMenu");
					
					SoundPoolInit.activity.Call<int>("playSound",0,false);
					Application.LoadLevel(1);
					audio.Stop();
					
				}
				
				if(ButtonNo == 1)
				{
					SoundPoolInit.activity.Call<int>("playSound",0,false);
					
					GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX","touch","MoreGames",null);
					Application.OpenURL("market://search?q=pub:GARVAVEX+(Sample+Game+Studio)");
					
				}
				
				if(ButtonNo == 2)////////////RateUs
				{
					
					SoundPoolInit.activity.Call<int>("playSound",0,false);
					
					GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX","touch","RateUs",null);
					Application.OpenURL("market://details?id=com.garvavex.bubblegummaker");
					
				}
				
				if(ButtonNo == 3)
				{
				}
				
				// Set for any button hit, including ButtonNo 3.
				Detected = false;
				
			}
		}
		
		if(Input.GetTouch(0).phase ==  TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled )
		{
			if(Detected == false)
				Detected = true;
		}
		}
	}
}
