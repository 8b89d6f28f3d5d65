/*
 * Drives one speaker's dialogue: while a collider stays in the trigger, each E press shows the
 * panel and portrait and adds one to conversation, which picks one of ten fixed lines. Leaving the
 * trigger clears both talk flags, after which Update hides the panel, empties the text and resets
 * the counter to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guy1 : MonoBehaviour {
    public bool talkable = false;
	public Text dialogue = null;
	public GameObject panel = null;
	public GameObject person = null;
	public GameObject pov;
	public int conversation = 0;
	
	
	     /// <summary>
	     /// Runs every physics step for each collider inside, so both flags stay set while the
	     /// player remains.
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
	
		// Values past the last line match no branch, so an eleventh press leaves line ten shown.
		if (conversation == 1)
		{
		
		    dialogue.text = "The colours! Amazing! The lack of colours! Marvellous! My eyeballs are having quite the feast!";
		}
			
		if (conversation == 2)
		{
		
		    dialogue.text = "Super! Wonderful! This guy is a special little artist isn't he?";
		}
			
		if (conversation == 3)
		{
		
		    dialogue.text = "You know I was going to become an artist myself, once upon a time.";
		}
		
		if (conversation == 4)
		{
		
		    dialogue.text = "But at a pivotal point in my life I got a taste for killing.";
		}

		if (conversation == 5)
		{
		
		    dialogue.text = "My early 30s were really a period of constant bloodlust.";
		}
		
		if (conversation == 6)
		{
		
		    dialogue.text = "Slaying enemies left and right. I was quite handy with a blade.";
		}
		
		
		if (conversation == 7)
		{
		
		    dialogue.text = "My skills have rusted a bit since those days. I sort of wish I'd taken up sculpture.";
		}
		if (conversation == 8)
		{
		
		    dialogue.text = "...maybe taxidermy.";
		}
		if (conversation == 9)
		{
		
		    dialogue.text = "But we don't really get a second chance. We don't get a chance to reset.";
		}
		if (conversation == 10)
		{
		
		    dialogue.text = "Well... except YOU do. You just have to press R to restart.";
		}
		

			
	
		
	}
	
		// This also needs the shared flag false, so while another talker's trigger keeps setting
		// it, this panel stays up.
		if (GlobalObject.GlobalTalkable == false && talkable == false)
		{
		panel.SetActive(false);
		person.SetActive(false);
		dialogue.text = string.Empty;
		conversation = 0;
		}


	
	}
}
