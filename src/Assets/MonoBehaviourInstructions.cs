/*
 * Shows the instructions object while a collider stays in this trigger and hides it when one
 * exits; the derived class adds nothing.
 */
using UnityEngine;

public class Instructions: MonoBehaviour {

		public GameObject instructions;
		
		
	
    

		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		
		 void OnTriggerStay(Collider pov)
	{
		instructions.SetActive(true);
		

	}
	
		void OnTriggerExit(Collider pov)
	{
	instructions.SetActive(false);
	

	}
		
}

public class MonoBehaviourInstructions: Instructions {}
