using UnityEngine;

public class test : MonoBehaviour {

public bool inrange = false;
public GameObject pov;
	
		/// <summary>
		/// The flag is true while any collider overlaps and is cleared on the first exit.
		/// </summary>
		void OnTriggerStay(Collider pov)
	{
     inrange = true;
	}
	
		void OnTriggerExit(Collider pov)
	{
     inrange = false;
	}


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
