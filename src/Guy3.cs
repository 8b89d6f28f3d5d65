/*
 * Runs a press-E conversation for one speaker: while a collider stays in the trigger, E shows the
 * panel and portrait and steps conversation through ten fixed lines. OnTriggerExit clears this
 * object's flag and GlobalObject.GlobalTalkable; once both are false, Update hides everything and
 * zeroes the counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guy3 : MonoBehaviour {
    public bool talkable = false;
	public Text dialogue = null;
	public GameObject panel = null;
	public GameObject person = null;
	public GameObject pov;
	public int conversation = 0;
	
	
	     /// <summary>
	     /// The code checks no collider identity, so any collider the trigger reports sets both
	     /// flags.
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
	
		// Branches compare for equality, so counts of 11 and up leave line ten on screen.
		if (conversation == 1)
		{
		
		    dialogue.text = "Eh. They're not really that funny.";
		}
			
		if (conversation == 2)
		{
		
		    dialogue.text = "I LOVE the art though!";
		}
			
		if (conversation == 3)
		{
		
		    dialogue.text = "Hmm it's more that I like the art, I guess.";
		}
		
		if (conversation == 4)
		{
		
		    dialogue.text = "The art's good in what it's trying to do.";
		}

		if (conversation == 5)
		{
		
		    dialogue.text = "Well it could be worse.";
		}
		
		if (conversation == 6)
		{
		
		    dialogue.text = "It could be like the writing.";
		}
		
		
		if (conversation == 7)
		{
		
		    dialogue.text = "Some of these comics look a little suspicious though don't you think?";
		}
		if (conversation == 8)
		{
		
		    dialogue.text = "I don't want to go prodding and poking around someone's art gallery";
		}
		if (conversation == 9)
		{
		
		    dialogue.text = "And I don't know many people who would.";
		}
		if (conversation == 10)
		{
		
		    dialogue.text = "Well... except you. You just have to press E to interact.";
		}
		

			
	
		
	}
	
		// The reset is skipped while another talker keeps the shared flag true.
		if (GlobalObject.GlobalTalkable == false && talkable == false)
		{
		panel.SetActive(false);
		person.SetActive(false);
		dialogue.text = string.Empty;
		conversation = 0;
		}


	
	}
}
