/*
 * Runs one tappable item in a cooking scene. A tap that lands on this object's own 2D collider
 * plays a sound through the native SoundPoolInit.activity object, sets the Animator's NextState by
 * ObjNo, and starts Sprite, which later shows obj and moves the state on. Detected blocks repeat
 * taps until a touch ends. The other coroutines and methods drive MainObj, MainObj2, OilDrop and
 * FlavorMenu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TouchCooking:MonoBehaviour { 
public int ObjNo;
/// <summary>
/// Starts true so the first tap counts.
/// </summary>
private bool Detected = true;
public GameObject obj;
public GameObject MainObj;
public GameObject MainObj2;
public GameObject FlavorMenu;
public GameObject OilDrop;
private Animator OilDropAnimator;
private Animator animator;
private Animator animator2;

public AudioClip impact;
public AudioClip fireImpact;

	void Start ()
	{
		animator = GetComponent(typeof(Animator)) as Animator;
		audio.clip = fireImpact;
		audio.Play();
	}	
	
	void Update()
	{
		for(int i=0;i<Input.touchCount;++i)
		{
			if(Input.touchCount > 0) 
			{
		
		 	   	Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position);
      			Vector2 touchPos = new Vector2(wp.x, wp.y);
        
					if(Input.GetTouch(i).phase == TouchPhase.Began&&Detected){
						// The topmost collider at the touch point must be this object's own.
						if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
           	 			{
								if(ObjNo==1){
									SoundPoolInit.activity.Call<int>("playSound",0,false);
									animator.SetInteger("NextState", 1);
									StartCoroutine(Sprite(ObjNo));
								}
								else if(ObjNo==2)
								{
									SoundPoolInit.activity.Call<int>("playSound",0,false);
									animator.SetInteger("NextState", 2);
									StartCoroutine(Sprite(ObjNo));
								}
	       	 	   	 					// Cleared on any hit, even when ObjNo is neither 1 nor 2,
	       	 	   	 					// so later taps are ignored until a touch ends.
	       	 	   	 					Detected=false;
                		}
					}
					
					else if(Input.GetTouch(i).phase == TouchPhase.Ended||Input.GetTouch(i).phase == TouchPhase.Canceled)
					{
						// The end of any touch re-arms taps, even a different finger's.
						if(!Detected)
			   	 			Detected=true;
					}
					
			}
		}
	}
	
	public IEnumerator Sprite(int No)
	{
		if(No==1){
			// For ObjNo 1, NextState goes 1, then 2 after five seconds; for ObjNo 2 it goes 2,
			// then 3.
			yield return new WaitForSeconds(5);
			obj.SetActive(true);
			animator.SetInteger("NextState", 2);
			yield return new WaitForSeconds(1.5f);
		}
		else if(No==2)
		{
			yield return new WaitForSeconds(5);
			obj.SetActive(true);
			animator.SetInteger("NextState", 3);
			yield return new WaitForSeconds(3);
		}
	}
	
	public void NextAnim()
	{
		animator2 = MainObj.GetComponent(typeof(Animator)) as Animator;
		animator2.SetInteger("NextState", 1);
	}
	
	public IEnumerator PouringAnim()
	{
		// MainObj is activated before its Animator is fetched; both objects are hidden right after
		// the second state change.
		MainObj.SetActive(true);
		animator2 = MainObj.GetComponent(typeof(Animator)) as Animator;
		yield return new WaitForSeconds(1);
		animator2.SetInteger("NextState", 1);
		MainObj2.SetActive(true);
		animator2 = MainObj2.GetComponent(typeof(Animator)) as Animator;
		yield return new WaitForSeconds(1);
		animator2.SetInteger("NextState", 1);
		MainObj.SetActive(false);
		MainObj2.SetActive(false);
	}
	
	public void SetActive()
	{
		FlavorMenu.SetActive(true);
	}
	
	public IEnumerator OilDropAnim()
	{
		yield return new WaitForSeconds(1);
		OilDrop.SetActive(true);
		OilDropAnimator = OilDrop.GetComponent(typeof(Animator)) as Animator;
		OilDropAnimator.SetTrigger ("Start");
		yield return new WaitForSeconds(2);
		// OilDrop stays visible about two seconds after its Start trigger.
		OilDrop.SetActive(false);
	}
	
	public void DropSound()
	{
		audio.PlayOneShot(impact);
	}
}
