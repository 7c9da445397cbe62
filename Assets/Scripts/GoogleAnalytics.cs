/*
 * In Awake, stores the current Android activity statically; GAScreenLog and TouchButton call Java
 * analytics methods through it.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
		
		public static AndroidJavaClass GAClass;
		public static AndroidJavaObject GAActivity;
	
		void Awake () 
		{
			GAClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			GAActivity = GAClass.GetStatic<AndroidJavaObject>("currentActivity");
		}
		
	
	// Update is called once per frame
		void Update () 
		{
	
		}
}
