// Stand-in for the AdMob plug-in's interstitial object, not the SDK: no ad network is reached. It is the
// receiver of SendMessage("CallAdMobInt") and records and prints each request.
using UnityEngine;

public class AdMobInterstitial : MonoBehaviour {
	public int requests;

	void CallAdMobInt() {
		requests++;
		Debug.Log("AdMob interstitial requested");
	}
}
