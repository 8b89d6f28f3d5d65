/*
 * Handles one speaker's press-E conversation: inside the trigger, E shows the panel and portrait
 * and increments conversation, which selects one of eleven fixed lines. Exiting clears the local
 * flag and GlobalObject.GlobalTalkable, and the next Update with both false hides the UI, empties
 * the text and zeroes the counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guy7 : MonoBehaviour {
    public bool talkable = false;
	public Text dialogue = null;
	public GameObject panel = null;
	public GameObject person = null;
	public GameObject pov;
	public int conversation = 0;
	
	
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
		// GetKeyDown is true only on the frame the key goes down, so holding E advances just one
		// line.
		if (Input.GetKeyDown(KeyCode.E))
		{
	panel.SetActive(true);
	person.SetActive(true);
	conversation = conversation + 1;
	}
	
		if (conversation == 1)
		{
		
		    dialogue.text = "Hmm? Oh hello.";
		}
			
		if (conversation == 2)
		{
		
		    dialogue.text = "Yeah it's great wine.";
		}
			
		if (conversation == 3)
		{
		
		    dialogue.text = "I spilled a little on my burlap shorts.";
		}
		
		if (conversation == 4)
		{
		
		    dialogue.text = "But I sucked it out no problem. Can't let good wine go to waste.";
		}

		if (conversation == 5)
		{
		
		    dialogue.text = "How did I hear about this place? Ha ha.";
		}
		
		if (conversation == 6)
		{
		
		    dialogue.text = "I'm just here to keep out of the rain, y'know?";
		}
		
		
		if (conversation == 7)
		{
		
		    dialogue.text = "Use these walls to shield myself from 'The Elements' outside.";
		}
		if (conversation == 8)
		{
		
		    dialogue.text = "As soon as the weather clears up I'm out of here.";
		}
		if (conversation == 9)
		{
		
		    dialogue.text = "At least that's the plan. But between you and me...";
		}
		if (conversation == 10)
		{
		
		    dialogue.text = "I don't think any of us are getting out of here.";
		}
		// This is the last line; a twelfth press sets 12, which matches nothing, so this text
		// remains.
		if (conversation == 11)
		{
		
		    dialogue.text = "Well... except you. You just have to press X to exit.";
		}

			
	
		
	}
	
		// While any other talker's trigger holds the shared flag true, this reset does not run.
		if (GlobalObject.GlobalTalkable == false && talkable == false)
		{
		panel.SetActive(false);
		person.SetActive(false);
		dialogue.text = string.Empty;
		conversation = 0;
		}


	
	}
}
