/*
 * Drives the spoon: a tap on its collider plays a sound and fires the "Tap" trigger, and
 * ShowLiquid then finishes the mixing. It shows the mixture sprite for the chosen flavor, hides
 * the oil, liquid and gum, plays the "End" trigger and after 2 s loads the PostFinalGum scene.
 */
using UnityEngine;
using System.Collections;

public class SpoonTap : MonoBehaviour {
	
	/// <summary>
	/// Cleared after a hit and set again when any touch ends or is canceled, so a held finger taps
	/// only once.
	/// </summary>
	private bool Detected = true;
	public GameObject mixture;
	private SpriteRenderer mixtureSprite;
	private Animator spoonAnimator;
	public GameObject oil;
	public GameObject liquid;
	public GameObject gum;
	
// Use this for initialization
	void Start () {
		mixtureSprite = (SpriteRenderer)mixture.GetComponent(typeof(SpriteRenderer));   
		spoonAnimator = (Animator)GetComponent(typeof(Animator));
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
						spoonAnimator.SetTrigger("Tap");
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
			
			Debug.Log("ShowLiquid... YieldWaitForSeconds");
			// Overwrites the "liquid"+n name from FlavorsTouch; with bottleObjNo 5 the sprite
			// loaded is "mixture5".
			AppController.flavorName = "mixture"+AppController.bottleObjNo;
			mixtureSprite.sprite = (Sprite)Resources.Load(AppController.flavorName,typeof(Sprite));
			mixture.SetActive(true);
			oil.SetActive(false);
			liquid.SetActive(false);
			gum.SetActive(false);
			spoonAnimator.SetTrigger("End"); 
			
			yield return new WaitForSeconds(2.0f);
			
			Application.LoadLevel("PostFinalGum");
		}
		
}
