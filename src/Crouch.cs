/*
 * Per frame, holding C lowers the object 0.02 and releasing raises it; holding the right mouse
 * button narrows Camera.main's field of view by 0.5, and releasing widens it.
 */
using UnityEngine;

public class Crouch : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
if (Input.GetKey(KeyCode.C))
		{
		// The limit is checked before each step, so y stops near 0.52 going down and near 0.80
		// going up.
		if(transform.localPosition.y >= 0.54)
		{
		transform.localPosition -= new Vector3(0, .02f, 0);
		}
		}
		
		if (!Input.GetKey(KeyCode.C))
	{
	if(transform.localPosition.y <= 0.78)
	    {
	    transform.localPosition += new Vector3(0, .02f, 0);
	    }
	}
	
			
			if (Input.GetMouseButton(1) && (Camera.main.fieldOfView >= 49.5))
		{
		Camera.main.fieldOfView -= .5f;
		Debug.Log ("Pressed right click.");
		}
		
		if (!Input.GetMouseButton(1) && (Camera.main.fieldOfView <= 70.5))
		{
		Camera.main.fieldOfView += .5f;
		Debug.Log ("Pressed right click.");
		}

	}
}
