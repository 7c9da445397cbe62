/*
 * Makes this object a button that stores its ButtonNo in AppController.bubbleTypeNo and loads
 * scene 3 when touched. Start first clears the shared lock and check flags.
 */
using UnityEngine;

public class BubbleTypeSelection : MonoBehaviour {
	
	public bool Detected = true;
	public int ButtonNo; 
	
	void Awake () 
	{
			
	}
	
	void Start () 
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
	}
	
	void Update()
	{
		
		// Only single-finger touches are handled. Detected goes false on each touch start and back
		// to true when that touch ends, so one press fires at most once.
		if (Input.touchCount == 1) 
		{
			Vector3 wp = Camera.main. ScreenToWorldPoint( Input.GetTouch(0).position); 
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			if (Input.GetTouch (0).phase == TouchPhase.Began && Detected) 
			{
				
				if (collider2D == Physics2D.OverlapPoint (touchPos)) 
				{
					SoundPoolInit.activity.Call<int>("playSound", 0, false);
					AppController.bubbleTypeNo = ButtonNo;
					Application.LoadLevel (3);
					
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
