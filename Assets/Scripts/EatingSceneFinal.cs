/*
 * Runs each button of the final eating scene, with ButtonNo choosing the action. Buttons 1 and 2
 * page the background through "eatingMenu1" to "eatingMenu3". Buttons 3 and 6 load scene 0 or 1
 * and set chartBoostMainMenu, which ChartBoostCall reads when a scene starts. Button 4 shows an
 * interstitial, swaps Next and Back for PlayAgain and MainMenu, shows the product for
 * bubbleTypeNo, and turns itself off. Button 5 cycles the eatingBubble frames.
 * AppController.eatingMenuNo and eatingBubbleNo are static, so their values carry over from
 * earlier presses and scenes.
 */
using UnityEngine;

public class EatingSceneFinal : MonoBehaviour {

	public int ButtonNo; 
	public bool Detected = true;
	public GameObject NextBtn;
	public GameObject BackBtn;
	public GameObject PlayAgainBtn;
	public GameObject MainMenuBtn;
	public GameObject AdMobObj;
	
	public GameObject bubble; 
	private SpriteRenderer bubbleSprite;
	
	public GameObject chewGum;
	public GameObject bubbleTape;
	
	public GameObject EatingBg;
	private SpriteRenderer EatingBgSprite;
	
	public GameObject eatingBubble; 
	private SpriteRenderer eatingBubbleSprite;
	
	
	public void Start () 
	{
		AppController.IsLocked = false;
		AppController.IsLocked2 = false;
		AppController.IsLocked3 = false;
		AppController.check1 = false;
		AppController.check2 = false;
		AppController.check3 = false;
		AppController.check4 = false;
		AppController.check5 = false;
		AppController.check6 = false;
		
		bubbleSprite = bubble.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		EatingBgSprite = EatingBg.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		eatingBubbleSprite = eatingBubble.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	}
	
	public void Update()
	{
		// As with the bubble type buttons, only single-finger touches count, and Detected lets
		// each press fire once until the touch ends or is cancelled.
		if (Input.touchCount == 1) 
		{
			Vector3 wp = Camera.main. ScreenToWorldPoint( Input.GetTouch(0).position); 
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			if (Input.GetTouch (0).phase == TouchPhase.Began && Detected) 
			{
				if (collider2D == Physics2D.OverlapPoint (touchPos)) 
				{
					SoundPoolInit.activity.Call<int>("playSound", 0, false);
					// Back works only while eatingMenuNo is 2 or 3, so the page index stays within 1
					// to 3.
					if( ButtonNo == 1 && AppController.eatingMenuNo > 1 && AppController.eatingMenuNo <= 3)  // "Back"
					{
						AppController.eatingMenuNo -= 1;
						EatingBgSprite.sprite = Resources.Load<Sprite>("eatingMenu"+AppController.eatingMenuNo) ;	
					}
					
					// Next works only while eatingMenuNo is 1 or 2; for example 2 becomes 3, showing
					// "eatingMenu3".
					if( ButtonNo  == 2 && AppController.eatingMenuNo >= 1 && AppController.eatingMenuNo < 3) // "Next"
					{
						AppController.eatingMenuNo += 1;
						EatingBgSprite.sprite = Resources.Load<Sprite>("eatingMenu"+AppController.eatingMenuNo) ;	
					}
							
					if( ButtonNo == 3) // MainMenu
					{
						// Setting this flag makes ChartBoostCall show an interstitial or AdMob ad
						// once, in the next scene that runs its Start.
						AppController.chartBoostMainMenu = true;
						Application.LoadLevel(0);
					}
					
					if( ButtonNo == 4) 
					{
						print(Chartboost.CBBinding.hasCachedInterstitial("GameLoopEnd"));
						// Prefers a cached Chartboost interstitial at the GameLoopEnd location and
						// otherwise asks the AdMob object to show one.
						if( Chartboost.CBBinding.hasCachedInterstitial("GameLoopEnd") ) 
							Chartboost.CBBinding.showInterstitial("GameLoopEnd");
						else
							AdMobObj.SendMessage ("CallAdMobInt");
						
						NextBtn.SetActive(false);
						BackBtn.SetActive(false);
						
						PlayAgainBtn.SetActive(true);
						MainMenuBtn.SetActive(true);
						
						// Types 1 and 2 show the "FinalBubble" sprite for the flavour, e.g.
						// "FinalBubble2" for bottleObjNo 2; type 4 shows chewGum and type 3 shows
						// bubbleTape.
						if (AppController.bubbleTypeNo == 1 || AppController.bubbleTypeNo == 2)
						{
							AppController.flavorName = "FinalBubble" + AppController.bottleObjNo;
							bubbleSprite.sprite = Resources.Load<Sprite>(AppController.flavorName) ;
							bubble.SetActive(true);	
						}
						
						if (AppController.bubbleTypeNo == 4)
							chewGum.SetActive(true);	
						
						if (AppController.bubbleTypeNo == 3)
							bubbleTape.SetActive(true);	
						
						// OverlapPoint skips disabled colliders, so this button can no longer
						// match a touch and cannot fire a second time.
						gameObject.collider2D.enabled = false;
					}
					
					if( ButtonNo == 5) 
					{
						// The eating image replaces whichever product object button 4 showed, by
						// hiding all three of them.
						eatingBubble.SetActive(true);
						bubble.SetActive(false);
						chewGum.SetActive(false);
						bubbleTape.SetActive(false);
						
						if (AppController.bubbleTypeNo == 1 || AppController.bubbleTypeNo == 2)
						{
							// eatingBubbleNo runs 1, 2, 3 and back to 1: after it reaches 4 it resets
							// at once, so "eatingBubble4" never loads.
							if( AppController.eatingBubbleNo <= 4)
							{
								eatingBubbleSprite.sprite = Resources.Load<Sprite>("eatingBubble"+AppController.eatingBubbleNo) ;
								AppController.eatingBubbleNo += 1;
								
								if (AppController.eatingBubbleNo == 4)
								AppController.eatingBubbleNo = 1;
							}
						}
						
						// Types 3 and 4 step through the same eatingBubble cycle as types 1 and 2.
						if (AppController.bubbleTypeNo == 4 || AppController.bubbleTypeNo == 3)
						{
							if( AppController.eatingBubbleNo <= 4)
							{
								eatingBubbleSprite.sprite = Resources.Load<Sprite>("eatingBubble"+AppController.eatingBubbleNo) ;
								AppController.eatingBubbleNo += 1;
								
								if (AppController.eatingBubbleNo == 4)
								AppController.eatingBubbleNo = 1;
							}
						}
					
						
						
					}
					
					if( ButtonNo == 6) // PlayAgain
					{
						AppController.chartBoostMainMenu = true;
						Application.LoadLevel(1);
					}
							
				}
				
				Detected = false;
			}
			if (Input.GetTouch (0).phase == TouchPhase.Canceled || Input.GetTouch (0).phase == TouchPhase.Ended) {
				if (!Detected) {
					Detected = true; 
				}
			}
		}
	}
}
