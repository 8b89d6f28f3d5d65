using UnityEngine;

public class GlobalObject : MonoBehaviour {

/// <summary>
/// Shared by every Guy script; any of their trigger exits clears it for all.
/// </summary>
public static bool GlobalTalkable = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if (GlobalTalkable == true)
	{
	Debug.Log(true);
	}
	if (GlobalTalkable == false)
	{
	Debug.Log(false);
	}
	}
}
