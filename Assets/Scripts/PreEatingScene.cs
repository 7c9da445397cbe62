/*
 * Start resets the eating menu and bubble numbers to 1, and Update then shows, every frame, the
 * product matching AppController.bubbleTypeNo: types 1 and 2 get the bubble with sprite
 * "FinalBubble"+bottleObjNo (e.g. FinalBubble2), type 3 the bubble tape and type 4 the chewing
 * gum.
 */
using UnityEngine;

public class PreEatingScene : MonoBehaviour {
	public GameObject bubble;
	private SpriteRenderer bubbleSprite;
	public GameObject chewGum;
	public GameObject bubbleTape;

	// Use this for initialization
	void Start () 
	{
		bubbleSprite = (SpriteRenderer)bubble.GetComponent(typeof(SpriteRenderer));
		AppController.eatingMenuNo =1;
		AppController.eatingBubbleNo =1;
	}

	
	// Update is called once per frame
	void Update () {
		
		if(AppController.bubbleTypeNo == 1 || AppController.bubbleTypeNo == 2)
		{
			AppController.flavorName = "FinalBubble"+AppController.bottleObjNo;
			bubbleSprite.sprite = (Sprite)Resources.Load(AppController.flavorName,typeof(Sprite));
			bubble.SetActive(true);
		}
		
		if(AppController.bubbleTypeNo == 4)
			chewGum.SetActive(true);
		
		if(AppController.bubbleTypeNo == 3)
			bubbleTape.SetActive(true);
		
			
			
	}
}
