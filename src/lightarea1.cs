/*
 * Swaps between two light sets by trigger occupancy: while a collider stays inside, the six lights
 * are on and the four b lights are off, and an exit reverses that.
 */
using UnityEngine;

public class lightarea1 : MonoBehaviour {

public GameObject light1;
public GameObject light2;
public GameObject light3;
public GameObject light4;
public GameObject light5;
public GameObject light6;
public GameObject light1b;
public GameObject light2b;
public GameObject light3b;
public GameObject light4b;


	void OnTriggerStay(Collider collider) {
	
		 light1.SetActive(true);
		 light2.SetActive(true);
		 light3.SetActive(true);
		 light4.SetActive(true);
		 light5.SetActive(true);
		 light6.SetActive(true);
		 light1b.SetActive(false);
		 light2b.SetActive(false);
		 light3b.SetActive(false);
		 light4b.SetActive(false);

	}

	
		/// <summary>
		/// Any exit flips the sets even if another collider is still inside; that collider's next
		/// stay call flips them back.
		/// </summary>
		void OnTriggerExit(Collider collider) {
		
		 light1.SetActive(false);
		 light2.SetActive(false);
		 light3.SetActive(false);
		 light4.SetActive(false);
		 light5.SetActive(false);
		 light6.SetActive(false);
		 light1b.SetActive(true);
		 light2b.SetActive(true);
		 light3b.SetActive(true);
		 light4b.SetActive(true);
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
