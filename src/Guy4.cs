/*
 * Plays a scripted exchange among three portraits: while a collider stays in the trigger, each E
 * press shows the panel and advances conversation. Each of the eight steps turns on one portrait
 * and sets its line. Leaving clears the local and shared talk flags, after which Update hides the
 * panel and all portraits, blanks the text and returns to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Guy4 : MonoBehaviour {
 public bool talkable = false;
	public Text dialogue = null;
	public GameObject panel = null;
	public GameObject person1 = null;
	public GameObject person2 = null;
	public GameObject person3 = null;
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
	// The press shows only the panel; the matching branch below chooses which portrait appears.
	conversation = conversation + 1;
	}
	
		// Every branch sets all three portraits, so the previous speaker is hidden; for example,
		// step 3 shows person3 and step 4 shows person2.
		if (conversation == 1)
		{
		person1.SetActive(true);
	person2.SetActive(false);
	person3.SetActive(false);
		    dialogue.text = "Have you heard? Apparently there's secret doors around this art gallery or something. ";
		}
			
		if (conversation == 2)
		{
		person1.SetActive(true);
	person2.SetActive(false);
	person3.SetActive(false);
		    dialogue.text = "Doors that lead to some underground complex with LITERALLY tons of art.";
		}
			
		if (conversation == 3)
		{
		person1.SetActive(false);
	person2.SetActive(false);
	person3.SetActive(true);
		    dialogue.text = "...... Don't be ridiculous.";
		}
		
		if (conversation == 4)
		{
		person1.SetActive(false);
	person2.SetActive(true);
	person3.SetActive(false);
		    dialogue.text = "Why would somebody hide art underground? Isn't the point to show it?";
		}

		if (conversation == 5)
		{
		person1.SetActive(true);
	person2.SetActive(false);
	person3.SetActive(false);
		    dialogue.text = "I'm just telling you what I've heard.";
		}
		
		if (conversation == 6)
		{
		person1.SetActive(false);
	person2.SetActive(true);
	person3.SetActive(false);
		    dialogue.text = "And who exactly did you hear this from?";
		}
		
		
		if (conversation == 7)
		{
		person1.SetActive(true);
	person2.SetActive(false);
	person3.SetActive(false);
		    dialogue.text = "Joey.";
		}
		// A ninth press matches nothing, leaving the step-8 line and portrait.
		if (conversation == 8)
		{
		person1.SetActive(false);
	person2.SetActive(false);
	person3.SetActive(true);
		    dialogue.text = "...... Joey's an idiot. ";
		}

			
	
		
	}
	
		// All three are hidden because any one of them may be the one left active.
		if (GlobalObject.GlobalTalkable == false && talkable == false)
		{
panel.SetActive(false);
		person1.SetActive(false);
	person2.SetActive(false);
	person3.SetActive(false);
		
		dialogue.text = string.Empty;
		conversation = 0;
		}


	
	}
}
