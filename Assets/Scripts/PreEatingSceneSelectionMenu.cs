/*
 * Handles a tap on one item in an open choice panel. It hides the panel and SelectionBg_F, then
 * uses AppController.bubbleFinal, set by PreEatingSceneSelection, to pick which product or feature
 * object gets the item's sprite. The sprite name is the category plus ObjNo and is stored in
 * bubbleFinal_2. Because the categories are distinct strings, at most one branch runs per tap. For
 * features it also records the feature type, which PreEatingSceneSelection uses to lock that
 * feature on a later tap.
 */
using UnityEngine;

public class PreEatingSceneSelectionMenu : MonoBehaviour {
	
	public GameObject SelectionBg_F;
	private bool Detected = true;
	/// <summary>
	/// Index of this item; it is appended to the category to form the sprite name, and for features
	/// it also decides eyes, nose or mouth.
	/// </summary>
	public int ObjNo;
	
	public GameObject BubblePacking;
	private SpriteRenderer BubblePackingSprite;
	public GameObject BubbleTapePacking;
	private SpriteRenderer BubbleTapePackingSprite;
	public GameObject ChewPacking;
	private SpriteRenderer ChewPackingSprite;
	
	public GameObject BubbleTopping;
	private SpriteRenderer BubbleToppingSprite;
	public GameObject BubbleTapeTopping;
	private SpriteRenderer BubbleTapeToppingSprite;
	public GameObject ChewTopping;
	private SpriteRenderer ChewToppingSprite;
	
	public GameObject Features;
	private SpriteRenderer FeaturesSprite;
	
	public GameObject FeaturesNose;
	private SpriteRenderer FeaturesNoseSprite;
	
	public GameObject FeaturesMouth;
	private SpriteRenderer FeaturesMouthSprite;
	
	// Use this for initialization
	void Start () {		
			
			// All nine objects must be assigned in the Inspector, since each is dereferenced here.
			BubblePackingSprite = (SpriteRenderer)BubblePacking.GetComponent(typeof(SpriteRenderer));
			BubbleTapePackingSprite = (SpriteRenderer)BubbleTapePacking.GetComponent(typeof(SpriteRenderer));
			ChewPackingSprite = (SpriteRenderer)ChewPacking.GetComponent(typeof(SpriteRenderer));
			
			BubbleToppingSprite = (SpriteRenderer)BubbleTopping.GetComponent(typeof(SpriteRenderer));
			BubbleTapeToppingSprite = (SpriteRenderer)BubbleTapeTopping.GetComponent(typeof(SpriteRenderer));
			ChewToppingSprite = (SpriteRenderer)ChewTopping.GetComponent(typeof(SpriteRenderer));
			
			FeaturesSprite = (SpriteRenderer)Features.GetComponent(typeof(SpriteRenderer));
			FeaturesNoseSprite = (SpriteRenderer)FeaturesNose.GetComponent(typeof(SpriteRenderer));
			FeaturesMouthSprite = (SpriteRenderer)FeaturesMouth.GetComponent(typeof(SpriteRenderer));
	}
	
	// Update is called once per frame
	void Update () {
		
		for(int i=0;i<Input.touchCount;i++)
		{
			
			if(Input.touchCount>0)
			{				
				// Each touch is mapped to world space and its z dropped for the 2D point test.
				Vector3 fingerPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
				Vector2 tp = new Vector2(fingerPos.x,fingerPos.y);
				
				if(Input.GetTouch(i).phase == TouchPhase.Began && Detected == true)
				{
					
					if( collider2D == Physics2D.OverlapPoint(tp) )
					{
						Debug.Log("I am detecting : "+transform.name);
						// The parent panel holds this item, so hiding it deactivates this object
						// too and stops its Update until the panel is shown again.
						transform.parent.gameObject.active = false;
						SelectionBg_F.SetActive(false);
						
						
						if(AppController.bubbleFinal == "BubblePacking")
						{
							// With ObjNo 2 this is "BubblePacking2"; the other five product
							// branches build their names the same way.
							AppController.bubbleFinal_2 = "BubblePacking"+ObjNo;
							BubblePackingSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
							BubblePacking.SetActive(true);
						}
						
						if(AppController.bubbleFinal == "BubbleTapePacking")
						{
							AppController.bubbleFinal_2 = "BubbleTapePacking"+ObjNo;
							BubbleTapePackingSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
							BubbleTapePacking.SetActive(true);
						}
						
						if(AppController.bubbleFinal == "ChewPacking")
						{
							AppController.bubbleFinal_2 = "ChewPacking"+ObjNo;
							ChewPackingSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
							ChewPacking.SetActive(true);
						}
						
						
					
						if(AppController.bubbleFinal == "BubbleTopping")
						{
							AppController.bubbleFinal_2 = "BubbleTopping"+ObjNo;
							BubbleToppingSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
							BubbleTopping.SetActive(true);
						}
						
						if(AppController.bubbleFinal == "BubbleTapeTopping")
						{
							AppController.bubbleFinal_2 = "BubbleTapeTopping"+ObjNo;
							BubbleTapeToppingSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
							BubbleTapeTopping.SetActive(true);
						}
						
						if(AppController.bubbleFinal == "ChewTopping")
						{
							AppController.bubbleFinal_2 = "ChewTopping"+ObjNo;
							ChewToppingSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
							ChewTopping.SetActive(true);
						}
						
					
					
						if(AppController.bubbleFinal == "Features")
						{
							Debug.Log("In Features ");
							// Example: ObjNo 7 gives "feature7", shown on FeaturesNose as a nose;
							// 1–6 go to Features as eyes and 8–12 to FeaturesMouth. Any other
							// ObjNo stores the name but shows nothing and leaves FeatureType
							// unchanged.
							AppController.bubbleFinal_2 = "feature"+ObjNo;
							if(ObjNo >= 1 && ObjNo <= 6)
							{
								Features.SetActive(true);
								FeaturesSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
								// FeatureType picks which check/lock block PreEatingSceneSelection
								// runs on its next hit.
								AppController.FeatureType = "eyes";
							}
							if(ObjNo == 7)
							{
								FeaturesNose.SetActive(true);
								FeaturesNoseSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
								AppController.FeatureType = "nose";
							}
							if(ObjNo >= 8 && ObjNo <= 12)
							{
								FeaturesMouth.SetActive(true);
								FeaturesMouthSprite.sprite = (Sprite)Resources.Load(AppController.bubbleFinal_2,typeof(Sprite));
								AppController.FeatureType = "mouth";
							}
						}
						
						
						// Cleared only after a hit; reset below when any touch ends or is
						// canceled.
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
