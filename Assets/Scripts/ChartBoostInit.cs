/*
 * Keeps the Chartboost binding alive across scene loads. It initializes on enable, forwards the
 * pause state, and is destroyed on disable.
 */
using UnityEngine;

public class ChartBoostInit : MonoBehaviour {

	void Start() 
	{
		DontDestroyOnLoad( this );
	}	
	
	void OnEnable()
	{		
		print("CBBinding.init");
		Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
	}

	void OnApplicationPause( bool paused )
	{
		Chartboost.CBBinding.pause( paused );
	}

	void OnDisable()
	{
		Chartboost.CBBinding.destroy();
	}
	// Update is called once per frame
	void Update () {
	}
	
	
}
