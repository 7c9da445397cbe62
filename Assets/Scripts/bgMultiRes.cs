using UnityEngine;

[System.Serializable]
public class bgMultiRes : MonoBehaviour {

	private float currentScale;

	// Use this for initialization
	void Start () {

		// Keeps only the x scale for AppController.getScale; y and z stay unchanged.
		currentScale = transform.localScale.x;
		transform.localScale = new Vector3(AppController.getScale(currentScale),transform.localScale.y,transform.localScale.z);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
