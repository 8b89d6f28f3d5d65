/*
 * Opens a door once: pressing E while a collider is in the trigger sets the animator's opendoor
 * bool and plays the attached sound.
 */
using UnityEngine;

public class SecretDoor : MonoBehaviour {

public bool inrange = false;
public GameObject pov;
public Animator anim;
 public bool played;
 
	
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
		if (inrange == true)
		{
		 if (Input.GetKeyDown(KeyCode.E))
		    if (played == false)
			{
		    anim.SetBool("opendoor", true);
            GetComponent<AudioSource>().Play();
            // Later presses skip this block while played stays true.
            played = true;
             }
	}
	}
}
