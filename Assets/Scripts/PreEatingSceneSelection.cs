/*
 * Handles the four option buttons of the pre-eating screen, told apart by objNo. A hit on objNo 1,
 * 2 or 3 clears every panel with NotActive, shows SelectionBg and opens the packing, topping or
 * features panel, recording that panel's name in AppController.bubbleFinal.
 * PreEatingSceneSelectionMenu later reads that name to decide which sprite an item tap swaps.
 * Packing and topping panels are chosen by bubbleTypeNo, and objNo 4 loads scene 5. Before any of
 * this, the tap may lock the feature named by AppController.FeatureType.
 */
using UnityEngine;

public class PreEatingSceneSelection : MonoBehaviour {
	
	/// <summary>
	/// Debounce flag: cleared after a hit, set again when any touch ends or is canceled.
	/// </summary>
	private bool Detected = true;
	public GameObject SelectionBg;
	public int objNo;
	
	
	public GameObject BubblePacking;
	public GameObject BubbleTapePacking;
	public GameObject ChewPacking;
	
	public GameObject BubbleTopping;
	public GameObject BubbleTapeTopping;
	public GameObject ChewTopping;
	
	public GameObject Features;
	
	public GameObject FeaturesSpriteLockPos;
	public GameObject FeaturesSpriteLockPosNose;
	public GameObject FeaturesSpriteLockPosMouth;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		for(int i=0;i<Input.touchCount;i++)
		{			
			if(Input.touchCount>0)
			{				
				Vector3 fingerPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
				Vector2 tp = new Vector2(fingerPos.x,fingerPos.y);
				
				if(Input.GetTouch(i).phase == TouchPhase.Began && Detected == true)
				{
					if( collider2D == Physics2D.OverlapPoint(tp) )
					{
						SoundPoolInit.activity.Call<int>("playSound",0,false);
						if(AppController.FeatureType == "eyes")
						{
							// check2 being true turns on check1 before the next test, so the lock
							// below also runs on that same tap; disabling the collider makes
							// OverlapPoint stop returning it, so this button ignores later taps.
							if( AppController.check2 == true)
							{
								AppController.check1 = true;
								collider2D.enabled = false;
							}
							if ( AppController.check1== true)
							{
								AppController.IsLocked = true;
								FeaturesSpriteLockPos.transform.position = AppController.lockPos;						
							}
						}
						
						// Nose and mouth follow the eyes pattern with check4/check3 and
						// check6/check5, each with its own lock flag and lock position.
						if(AppController.FeatureType == "nose")
						{
							if( AppController.check4 == true)
							{
								AppController.check3 = true;
								collider2D.enabled = false;
							}
							if ( AppController.check3== true)
							{
								AppController.IsLocked2 = true;
								FeaturesSpriteLockPosNose.transform.position = AppController.lockPos2;								
							}
						}
						
						if(AppController.FeatureType == "mouth")
						{
							if( AppController.check6 == true)
							{
								AppController.check5 = true;
								collider2D.enabled = false;
							}
							if ( AppController.check5== true)
							{
								AppController.IsLocked3 = true;
								FeaturesSpriteLockPosMouth.transform.position = AppController.lockPos3;								
							}
						}
						
						
						
						if(objNo == 1)
						{
							SelectionBg.SetActive(true);
						
							NotActive();
							// bubbleTypeNo 1 and 2 share the bubble panels; a value outside 1–4
							// leaves only SelectionBg showing.
							if(AppController.bubbleTypeNo == 1 || AppController.bubbleTypeNo == 2)
							{
								BubblePacking.SetActive(true);
								AppController.bubbleFinal = "BubblePacking";
							}
						
							if(AppController.bubbleTypeNo == 3)
							{
								BubbleTapePacking.SetActive(true);
								AppController.bubbleFinal = "BubbleTapePacking";
							}	
						
							if(AppController.bubbleTypeNo == 4)
							{
								ChewPacking.SetActive(true);
								AppController.bubbleFinal = "ChewPacking";
							}

						}
						
						if(objNo == 2)
						{
							SelectionBg.SetActive(true);
						
							NotActive();
							if(AppController.bubbleTypeNo == 1 || AppController.bubbleTypeNo == 2)
							{
								BubbleTopping.SetActive(true);
								AppController.bubbleFinal = "BubbleTopping";
							}
						
							if(AppController.bubbleTypeNo == 3)
							{
								BubbleTapeTopping.SetActive(true);
								AppController.bubbleFinal = "BubbleTapeTopping";
							}	
						
							if(AppController.bubbleTypeNo == 4)
							{
								ChewTopping.SetActive(true);
								AppController.bubbleFinal = "ChewTopping";
							}
						}
						
						if(objNo == 3)
						{
							NotActive();
							SelectionBg.SetActive(true);
							Features.SetActive(true);
							AppController.bubbleFinal = "Features";
						}
						
						// objNo 4 leaves the panels as they are and loads the scene at build index
						// 5.
						if(objNo == 4)
						{
							Application.LoadLevel(5);
						}
						
						Detected = false;
						
					}
				}
			}
			
			if(Input.GetTouch(i).phase ==  TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled )
			{
				if(Detected == false)
					Detected = true;
			}
		}
	}
		
		/// <summary>
		/// Hides all seven packing, topping and features panels so that only the one shown right
		/// after it stays visible.
		/// </summary>
		public void NotActive()
		{	
			BubblePacking.SetActive(false);
			BubbleTapePacking.SetActive(false);
			ChewPacking.SetActive(false);
			
			BubbleTopping.SetActive(false);
			BubbleTapeTopping.SetActive(false);
			ChewTopping.SetActive(false);
			
			Features.SetActive(false);
		}
		
}
