/*
 * Drives one speaker's dialogue: each E press inside the trigger shows the panel and portrait and
 * moves conversation through nine fixed lines. Exiting clears the local and shared talk flags, and
 * Update then hides the panel, blanks the text and restarts at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guy2 : MonoBehaviour {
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
		if (Input.GetKeyDown(KeyCode.E))
		{
	panel.SetActive(true);
	person.SetActive(true);
	// Counts every press, even after the last line; a tenth press gives 10, no branch matches, and
	// line nine stays.
	conversation = conversation + 1;
	}
	
		if (conversation == 1)
		{
		
		    dialogue.text = "Whoa yeah. I like it.";
		}
			
		if (conversation == 2)
		{
		
		    dialogue.text = "It's all, like, rubbery. You know what I mean.";
		}
			
		if (conversation == 3)
		{
		
		    dialogue.text = "Distorted.";
		}
		
		if (conversation == 4)
		{
		
		    dialogue.text = "And that's cool, like, VISUALLY...";
		}

		if (conversation == 5)
		{
		
		    dialogue.text = "But I feel like I can relate to it on a metaphorical level as well.";
		}
		
		if (conversation == 6)
		{
		
		    dialogue.text = "Sometimes I feel like I'm weird too... y'know like emotionally and junk.";
		}
		
		
		if (conversation == 7)
		{
		
		    dialogue.text = "Yeah. I feel like I get this stuff. Like I'm looking at it more CLOSELY.";
		}
		if (conversation == 8)
		{
		
		    dialogue.text = "Which I don't think any of the other people are doing.";
		}
		if (conversation == 9)
		{
		
		    dialogue.text = "Well... except you. You just have to press the Right Mouse Button to zoom.";
		}

			
	
		
	}
	
		// The reset runs every frame while both flags are false, so a later visit starts again
		// from the first line.
		if (GlobalObject.GlobalTalkable == false && talkable == false)
		{
		panel.SetActive(false);
		person.SetActive(false);
		dialogue.text = string.Empty;
		conversation = 0;
		}


	
	}
}
