using UnityEngine;
using UnityEngine.SceneManagement;

public class Nocursor : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		Cursor.visible = false;
		
		if(Input.GetKeyDown(KeyCode.X))
			Application.Quit();
			
		if (Input.GetKeyDown(KeyCode.R))
		{
		    // Reloading the active scene resets its objects, but static fields such as
		    // GlobalTalkable keep their values.
		    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		    }
	
	}
}
