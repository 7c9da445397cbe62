/*
 * Drives the flavor bottle: a tap on the bottle's own collider plays a sound and fires its "Tap"
 * animation trigger, and the ShowLiquid coroutine then runs the pour. ShowLiquid starts
 * FlavorDropAnim alongside itself, so the drop appears at 1 s and hides at 3 s, when the liquid
 * sprite is swapped in. Both coroutines build sprite names from AppController.flavorName and
 * bottleObjNo, which FlavorsTouch sets when a flavor is chosen.
 */
using UnityEngine;
using System.Collections;

public class FlavorBottletap : MonoBehaviour {
	
	/// <summary>
	/// Cleared after a hit and set again when any touch ends or is canceled, so one held finger
	/// cannot fire the tap twice.
	/// </summary>
	private bool Detected = true;
	public GameObject liquid;
	public GameObject spoonObj;
	private Animator spoonAnimator;
	private SpriteRenderer liquidSprite;
	private Animator bottleAnimator;
	public GameObject FlavorDrop;
	private Animator FlavorDropAnimator;
	private SpriteRenderer FlavorDropSprite;
	
	
// Use this for initialization
	void Start () {
		liquidSprite = (SpriteRenderer)liquid.GetComponent(typeof(SpriteRenderer));
		bottleAnimator = (Animator)GetComponent(typeof(Animator));
		FlavorDropSprite = (SpriteRenderer)FlavorDrop.GetComponent(typeof(SpriteRenderer));
		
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
						 bottleAnimator.SetTrigger("Tap");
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
		
		public IEnumerator ShowLiquid()
		{
			StartCoroutine(FlavorDropAnim());
		
			yield return new WaitForSeconds(3.0f);
			// With bottleObjNo 3 chosen in FlavorsTouch, flavorName is "liquid3", so the sprite at
			// Resources path liquid3 is shown.
			liquidSprite.sprite = (Sprite)Resources.Load(AppController.flavorName,typeof(Sprite));
			liquid.SetActive(true);

			bottleAnimator.SetTrigger("End"); 
			
			yield return new WaitForSeconds(2.0f);
			
			spoonAnimator = (Animator)spoonObj.GetComponent(typeof(Animator));
			spoonAnimator.SetTrigger("Start"); 
		}
		
		
		
		public IEnumerator FlavorDropAnim()
		{		
			AppController.FlavorDrop = "drop"+AppController.bottleObjNo;
			FlavorDropSprite.sprite = (Sprite)Resources.Load(AppController.FlavorDrop,typeof(Sprite));
			yield return new WaitForSeconds(1.0f);
			FlavorDrop.SetActive(true);
			
			FlavorDropAnimator = (Animator)FlavorDrop.GetComponent(typeof(Animator));
			FlavorDropAnimator.SetTrigger("Start"); 
			
			Debug.Log("ShowLiquid... YieldWaitForSeconds");
			yield return new WaitForSeconds(2.0f);
			FlavorDrop.SetActive(false);

		}
}
