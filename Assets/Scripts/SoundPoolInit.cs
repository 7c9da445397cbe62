using UnityEngine;

public class SoundPoolInit : MonoBehaviour {
		
		public static AndroidJavaObject activity;
	
		/// <summary>
		/// Runs in Awake, as GoogleAnalytics does, so every tap script in the scene can play its click
		/// through the activity. The static keeps its value across scene loads.
		/// </summary>
		void Awake () 
		{
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		}
}
