using UnityEngine;

public class GAScreenLog : MonoBehaviour {
	
	public string screenName;
	
	void Start () 
	{	
		// Logs one screen view per scene load, named by screenName.
		GoogleAnalytics.GAActivity.Call("generateGAScreenView",screenName);
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
