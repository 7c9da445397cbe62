/*
 * Plays the timed bubble-making sequence, whose sprites are chosen by AppController.bottleObjNo
 * and whose ending depends on AppController.bubbleTypeNo. Start caches the sprite renderers and
 * this object's Animator as Bowl_2_Animator. It also clears the shared AppController lock and
 * check flags that Drag reads and sets. The coroutines rely on those cached renderers, so Start
 * must have run first. When run as coroutines, sprite shows the pour for two seconds and then
 * starts bowl, and bubbleAnimation plays the chosen product and then loads scene 4. Each step
 * rewrites AppController.flavorName with the resource name it loads.
 */
using UnityEngine;
using System.Collections;

public class BubbleMaking : MonoBehaviour {

	bool Detected = true;
	
	public GameObject Bowl_1; 
	public GameObject Bowl_2; 
		
	public GameObject mixture; 
	public GameObject pouring; 
	public GameObject FinalChew; 
	public GameObject FinalStrip; 
	public GameObject FinalBubble; 
	
	public GameObject Capsole_1; 
	public GameObject Capsole_2; 

	private SpriteRenderer mixtureSprite;
	private SpriteRenderer pouringSprite;
	private SpriteRenderer FinalChewSprite;
	private SpriteRenderer FinalStripSprite;
	private SpriteRenderer FinalBubbleSprite;
	
	private Animator Bowl_1_Animator; 
	private Animator Bowl_2_Animator; 
	
	private Animator mixtureAnimator; 
	private Animator pouringAnimator; 
	private Animator FinalChewAnimator; 
	private Animator FinalStripAnimator; 
	private Animator FinalBubbleAnimator; 
	
	private Animator Capsole_1_Animator; 
	private Animator Capsole_2_Animator; 
	
	public void Start () 
	{
		mixtureSprite = mixture.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		pouringSprite = pouring.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		FinalChewSprite = FinalChew.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		FinalStripSprite = FinalStrip.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		FinalBubbleSprite = FinalBubble.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		
		Bowl_2_Animator = GetComponent(typeof(Animator)) as Animator; 
		
		// Clearing IsLocked, IsLocked2 and IsLocked3 lets Drag move the eyes, nose and mouth
		// again, and check2, check4 and check6 are the flags Drag sets true after a move.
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
	
	void Update () 
	{
		// The Start trigger is set on every frame; a trigger stays set until a transition consumes
		// it, so the Start transition fires as soon as the state machine allows.
		Bowl_2_Animator.SetTrigger ("Start"); 
	
	}
	
	public IEnumerator bowl () 
		{ 	
			// With bottleObjNo 3 this loads the sprite "mixture3" from a Resources folder; if no
			// such sprite exists, Load returns null and the renderer shows nothing.
			AppController.flavorName = "mixture"+AppController.bottleObjNo;
			mixtureSprite.sprite = Resources.Load<Sprite>(AppController.flavorName); 	
			mixture.SetActive(true);
			yield return new WaitForSeconds (2); 
			// Ends bowl 2 two seconds after the mixture appears, then bowl 1 and the mixture one
			// second later.
			Bowl_2_Animator.SetTrigger ("End"); 
			yield return new WaitForSeconds (1); 
			// Bowl_1's Animator is looked up here rather than in Start, so Bowl_1_Animator stays
			// null until bowl reaches this point.
			Bowl_1_Animator = Bowl_1.GetComponent(typeof(Animator)) as Animator;
			Bowl_1_Animator.SetTrigger ("End"); 
			mixtureAnimator = mixture.GetComponent(typeof(Animator)) as Animator;
			mixtureAnimator.SetTrigger ("End"); 						
		}	
			
	public IEnumerator sprite () 
	{ 	
		AppController.flavorName = "pouring"+AppController.bottleObjNo;
		 pouringSprite.sprite = Resources.Load<Sprite>(AppController.flavorName) ;
		 pouring.SetActive(true);
		yield return new WaitForSeconds (2); 
		pouring.SetActive(false);
		// bowl starts only after the pour has been hidden, so this sequence never shows the pour
		// and the mixture together.
		StartCoroutine(bowl() );
	}		
	
	public IEnumerator bubbleAnimation () 
	{ 
		print("///////////////////////////////////////////////////////////");
		print("AppController.bubbleTypeNo = " + AppController.bubbleTypeNo);
		// This first two-second pause runs for every bubbleTypeNo, before any branch is checked.
		yield return new WaitForSeconds (2); 
		
		// Types 1 and 2 run the same steps: the chew plays for 4 s, then the bubble and both
		// capsules start, the capsules end 4 s later, and scene 4 loads 2 s after that, 12 s in
		// all.
		if (AppController.bubbleTypeNo == 1)
		{
			print("AppController 1" );
			
			AppController.flavorName = "chew"+AppController.bottleObjNo;
			FinalChewSprite.sprite = Resources.Load<Sprite>(AppController.flavorName) ;
			FinalChewAnimator = FinalChew.GetComponent(typeof(Animator)) as Animator;
			FinalChewAnimator.SetTrigger ("Start"); 
			
			yield return new WaitForSeconds (4); 
			// FinalChew is deactivated once its four-second animation is done, before the bubble
			// appears.
			FinalChew.SetActive(false);
			
			
			AppController.flavorName = "bubble"+AppController.bottleObjNo;
			// The bubble sprite is set before FinalBubble's Start trigger, so the animation shows
			// the flavour image, e.g. "bubble3" for bottleObjNo 3.
			FinalBubbleSprite.sprite = Resources.Load<Sprite>(AppController.flavorName) ;
			
			Capsole_1_Animator = Capsole_1.GetComponent(typeof(Animator)) as Animator;
			Capsole_1_Animator.SetTrigger ("Start"); 
			
			Capsole_2_Animator = Capsole_2.GetComponent(typeof(Animator)) as Animator;
			Capsole_2_Animator.SetTrigger ("Start"); 
			
			FinalBubbleAnimator = FinalBubble.GetComponent(typeof(Animator)) as Animator;
			FinalBubbleAnimator.SetTrigger ("Start"); 
			
			yield return new WaitForSeconds (4); 
			
			Capsole_1_Animator = Capsole_1.GetComponent(typeof(Animator)) as Animator;
			Capsole_1_Animator.SetTrigger ("End"); 
			
			Capsole_2_Animator = Capsole_2.GetComponent(typeof(Animator)) as Animator;
			Capsole_2_Animator.SetTrigger ("End"); 
			
			yield return new WaitForSeconds (2); 
			Application.LoadLevel(4);
		}
		
		if (AppController.bubbleTypeNo == 2)
		{
			print("AppController 2" );
			
			AppController.flavorName = "chew" + AppController.bottleObjNo;
			FinalChewSprite.sprite = Resources.Load<Sprite>(AppController.flavorName) ;
			FinalChewAnimator = FinalChew.GetComponent(typeof(Animator)) as Animator;
			FinalChewAnimator.SetTrigger ("Start"); 
			
			yield return new WaitForSeconds (4); 
			FinalChew.SetActive(false);
			
			
			AppController.flavorName = "bubble" + AppController.bottleObjNo;
			FinalBubbleSprite.sprite = Resources.Load<Sprite>(AppController.flavorName) ;
			
			Capsole_1_Animator = Capsole_1.GetComponent(typeof(Animator)) as Animator;
			Capsole_1_Animator.SetTrigger ("Start"); 
			
			Capsole_2_Animator = Capsole_2.GetComponent(typeof(Animator)) as Animator;
			Capsole_2_Animator.SetTrigger ("Start"); 
			
			FinalBubbleAnimator = FinalBubble.GetComponent(typeof(Animator)) as Animator;
			FinalBubbleAnimator.SetTrigger ("Start"); 
			
			yield return new WaitForSeconds (4); 
			
			Capsole_1_Animator = Capsole_1.GetComponent(typeof(Animator)) as Animator;
			Capsole_1_Animator.SetTrigger ("End"); 
			
			Capsole_2_Animator = Capsole_2.GetComponent(typeof(Animator)) as Animator;
			Capsole_2_Animator.SetTrigger ("End"); 
			
			yield return new WaitForSeconds (2); 
			Application.LoadLevel(4);
		}
		
		
		// Types 3 and 4 also share their steps: the strip plays for 8 s and scene 4 loads, 10 s
		// after the coroutine began. Any other bubbleTypeNo matches no branch, so the coroutine
		// ends after its first pause without loading a scene.
		if (AppController.bubbleTypeNo == 3) 
		{
			print("AppController 3" );
			
			AppController.flavorName = "strip"+AppController.bottleObjNo;
			FinalStripSprite.sprite = Resources.Load<Sprite>(AppController.flavorName) ;
			FinalStripAnimator = FinalStrip.GetComponent(typeof(Animator)) as Animator;
			FinalStripAnimator.SetTrigger ("Start"); 
			
			yield return new WaitForSeconds (8); 
			Application.LoadLevel(4);
		}
		
		if (AppController.bubbleTypeNo == 4)
		{
			print("AppController 4" );
			
			AppController.flavorName = "strip"+AppController.bottleObjNo;
			FinalStripSprite.sprite = Resources.Load<Sprite>(AppController.flavorName) ;
			FinalStripAnimator = FinalStrip.GetComponent(typeof(Animator)) as Animator;
			FinalStripAnimator.SetTrigger ("Start"); 
			
			yield return new WaitForSeconds (8); 
			Application.LoadLevel(4);	
		}
		
	}
}
