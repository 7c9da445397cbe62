/*
 * Moves the eye, nose or mouth object to follow a dragging touch. AppController.FeatureType
 * chooses which one, and the move is skipped while that feature's lock flag is set. Each new
 * position is clamped vertically and stored in lockPos, lockPos2 or lockPos3, and check2, check4
 * or check6 is set true. The lock and check flags are cleared by the Start methods of
 * BubbleMaking, BubbleTypeSelection and EatingSceneFinal. FeatureType is compared as a string, so
 * at most one of the three blocks runs per frame.
 */
using UnityEngine;

public class Drag : MonoBehaviour {
	
	public GameObject @object;
	public GameObject  objectNose;
	public GameObject  objectMouth;
	
	void  Update (){
		if (AppController.FeatureType == "eyes" && AppController.IsLocked == false) 
			{
				// Every touch in the Moved phase is applied in index order, so with several moving
				// fingers the last one decides the position.
				for (int i = 0; i < Input.touchCount; i++) 
				{		
					print ("In Drag Script. AppController.IsLocked : " + AppController.IsLocked);
					if (Input.GetTouch (i).phase == TouchPhase.Moved)
					{		
						print ("TouchPhase.Moved");
						// screenPoint.z is the world origin's depth in front of the camera. For
						// example, a camera at z -10 looking along +z gives 10, so the touch is
						// placed at depth 9.5, which is world z -0.5.
						Vector3 screenPoint = Camera.main.transform.InverseTransformPoint(0.0f, 0.0f, 0.0f);
						@object.transform.position   = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, screenPoint.z - 0.5f));
						// Keeps y within -4.2 to 3.6; a touch that maps to y 5 ends at 3.6, while
						// x is left as mapped.
						float yy  = Mathf.Clamp (@object.transform.position.y, -4.2f, 3.6f);
						Vector3 pos = @object.transform.position;
						pos.y   = yy;
						@object.transform.position = pos;
						
						AppController.lockPos = @object.transform.position;
						AppController.check2 = true;
						
						print ("In Drag Script. AppController.check2 : " + AppController.check2);
					}
				}
			}
			
			if (AppController.FeatureType == "nose" && AppController.IsLocked2 == false) 
			{				
				for (int i = 0; i < Input.touchCount; i++) 
				{  	
					print ("In Drag Script. AppController.IsLocked : " + AppController.IsLocked2);
					if (Input.GetTouch (i).phase == TouchPhase.Moved)
					{		
						print ("TouchPhase.Moved");
						Vector3 screenPoint  = Camera.main.transform.InverseTransformPoint(0.0f, 0.0f, 0.0f);
						objectNose.transform.position   = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, screenPoint.z - 0.5f));
						float yy1  = Mathf.Clamp (objectNose.transform.position.y, -4.2f, 3.6f);
						Vector3 pos1 = objectNose.transform.position;
						pos1.y   = yy1;
						objectNose.transform.position = pos1;
						
						AppController.lockPos2 = objectNose.transform.position;
						AppController.check4 = true;
						
						print ("In Drag Script. AppController.check2 : " + AppController.check4);
					}
				}
			}
			
			if (AppController.FeatureType == "mouth" && AppController.IsLocked3 == false) 
			{				
				for (int i = 0; i < Input.touchCount; i++) 
				{  	
					print ("In Drag Script. AppController.IsLocked : " + AppController.IsLocked2);
					if (Input.GetTouch (i).phase == TouchPhase.Moved)
					{		
						print ("TouchPhase.Moved");
						Vector3 screenPoint  = Camera.main.transform.InverseTransformPoint(0.0f, 0.0f, 0.0f);
						objectMouth.transform.position   = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch (i).position.x, Input.GetTouch (i).position.y, screenPoint.z - 0.5f));
						float yy2  = Mathf.Clamp (objectMouth.transform.position.y, -4.2f, 3.6f);
						Vector3 pos2 = objectMouth.transform.position;
						pos2.y   = yy2;
						objectMouth.transform.position = pos2;
						
						AppController.lockPos3 = objectMouth.transform.position;
						AppController.check6 = true;
						
						print ("In Drag Script. AppController.check6 : " + AppController.check2);
					}
				}
			}
	}
				
	
}
