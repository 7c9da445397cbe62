/*
 * Handles a tap on one flavor choice: it plays a sound, hides the parent menu, gives the bottle
 * the sprite named by ObjNo and starts the bottle's "Start" animation. It stores the choice in
 * AppController, where the bottle, the spoon and later scenes read it.
 */
using UnityEngine;

public class FlavorsTouch : MonoBehaviour {
	
	private bool Detected = true;
	public int ObjNo;
	public GameObject flavorBottle;
	private SpriteRenderer flavorBottleSprite;
	private Animator flavorBottleAnimator;
	
// Use this for initialization
	void Start () {
		flavorBottleSprite = (SpriteRenderer)flavorBottle.GetComponent(typeof(SpriteRenderer));   
		flavorBottleAnimator = (Animator)flavorBottle.GetComponent(typeof(Animator));
		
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
						// Deactivating the parent also deactivates this object, so its Update
						// stops after the tap.
						transform.parent.gameObject.active = false;
						flavorBottleSprite.sprite = (Sprite)Resources.Load(ObjNo.ToString(),typeof(Sprite));
						flavorBottleAnimator.SetTrigger("Start");
						
						// For ObjNo 4 this is "liquid4", the name FlavorBottletap.ShowLiquid
						// loads.
						AppController.flavorName = "liquid" +ObjNo;
						
						AppController.bottleObjNo = ObjNo;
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
		
}
