/*
 * Runs one speaker's six-line dialogue: in the trigger, each E press shows the panel and portrait
 * and advances conversation, whose value picks the line. Exiting clears both talk flags, so Update
 * hides the UI and resets the counter to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guy8 : MonoBehaviour {
    public bool talkable = false;
	public Text dialogue = null;
	public GameObject panel = null;
	public GameObject person = null;
	public GameObject pov;
	public int conversation = 0;
	
	
	     /// <summary>
	     /// Fires each physics step while a collider is inside, setting both flags again.
	     /// </summary>
	     void OnTriggerStay(Collider pov)
	{
     talkable = true;
		GlobalObject.GlobalTalkable = true;
		

	}
	
		void OnTriggerExit(Collider pov)
	{
	talkable = false;
	GlobalObject.GlobalTalkable = false;
	

	}
	

	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		if (talkable == true)
		{
		if (Input.GetKeyDown(KeyCode.E))
		{
	panel.SetActive(true);
	person.SetActive(true);
	conversation = conversation + 1;
	}
	
		if (conversation == 1)
		{
		
		    dialogue.text = "I'm not the tallest person. That's obvious.";
		}
			
		if (conversation == 2)
		{
		
		    dialogue.text = "But I feel like larger people miss the details.";
		}
			
		if (conversation == 3)
		{
		
		    dialogue.text = "The majority of human society is, relatively speaking, incredibly low to the ground.";
		}
		
		if (conversation == 4)
		{
		
		    dialogue.text = "Shorter people are closer to society in that way.";
		}

		if (conversation == 5)
		{
		
		    dialogue.text = "We can see it more clearly. I don't think taller people get that.";
		}
		
		// Presses beyond six leave this line showing.
		if (conversation == 6)
		{
		
		    dialogue.text = "Well... except you. You just have to press C to crouch.";
		}

			
	
		
	}
	
		// Both flags must be false, and the shared one can be held true by another speaker's
		// trigger.
		if (GlobalObject.GlobalTalkable == false && talkable == false)
		{
		panel.SetActive(false);
		person.SetActive(false);
		dialogue.text = string.Empty;
		conversation = 0;
		}


	
	}
}
