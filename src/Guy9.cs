/*
 * Drives one speaker's ten-line monologue: while a collider stays in the trigger, E shows the
 * panel and portrait and adds one to conversation, and the matching branch sets the text. Exiting
 * clears the local and shared talk flags, and then Update hides the UI, blanks the text and resets
 * to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guy9 : MonoBehaviour {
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
	
		
		// Text changes happen only inside this block, so after leaving, the line stays until the
		// reset below runs.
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
		
		    dialogue.text = "It's trash! Garbage! Rubbish!";
		}
			
		if (conversation == 2)
		{
		
		    dialogue.text = "No depth no form no texture no skill no training no intuitive sense.";
		}
			
		if (conversation == 3)
		{
		
		    dialogue.text = "Pedestrian. Uninspiring. Shallow. ";
		}
		
		if (conversation == 4)
		{
		
		    dialogue.text = "Self indulgent.";
		}

		if (conversation == 5)
		{
		
		    dialogue.text = "Innovative? You must be joking.";
		}
		
		if (conversation == 6)
		{
		
		    dialogue.text = "Some people think I'm a harsh critic but these are legitimate concerns of mine.";
		}
		
		
		if (conversation == 7)
		{
		
		    dialogue.text = "Some people think you don't have to fix your problems.";
		}
		if (conversation == 8)
		{
		
		    dialogue.text = "They think they can outrun their critics. Just keep moving.";
		}
		if (conversation == 9)
		{
		
		    dialogue.text = "But nobody can outrun their shortcomings. Nobody.";
		}
		// This is the final line; counts past 10 match no branch and keep it shown.
		if (conversation == 10)
		{
		
		    dialogue.text = "Well... except you. You just have to hold Shift to run.";
		}

				
	
		
	}
	
		// Runs each frame that both flags are false, so returning starts from line one again.
		if (GlobalObject.GlobalTalkable == false && talkable == false)
		{
		panel.SetActive(false);
		person.SetActive(false);
		dialogue.text = string.Empty;
		conversation = 0;
		}


	
	}
}
