// Stand-in for the Chartboost ad SDK's binding, not the SDK: no ad network is reached. It keeps the
// interstitials cached by location and the one ad that is open, and prints each call.
using System.Collections.Generic;
using UnityEngine;

namespace Chartboost {

public static class CBBinding {
	static readonly HashSet<string> cached = new HashSet<string>();
	static string open;

	public static void init(string appId, string appSignature) => Debug.Log("Chartboost init " + appId);
	public static void pause(bool paused) => Debug.Log("Chartboost pause " + paused);
	public static void destroy() => Debug.Log("Chartboost destroy");

	public static void cacheInterstitial(string location) {
		cached.Add(location);
		Debug.Log("Chartboost cacheInterstitial " + location);
	}

	public static bool hasCachedInterstitial(string location) => cached.Contains(location);

	// Shows the interstitial cached for the location and uses it up.
	public static void showInterstitial(string location) {
		if (!cached.Remove(location)) {
			Debug.Log("Chartboost has no cached interstitial " + location);
			return;
		}
		open = location;
		Debug.Log("Chartboost showInterstitial " + location);
	}

	// The back key closes an open ad, and the SDK takes it: true. Else false.
	public static bool onBackPressed() {
		if (open == null) return false;
		Debug.Log("Chartboost closes interstitial " + open);
		open = null;
		return true;
	}

	internal static void Reset() {
		cached.Clear();
		open = null;
	}
}

}
