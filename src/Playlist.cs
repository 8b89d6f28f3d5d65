using UnityEngine;

public class Playlist : MonoBehaviour {

	public AudioClip[] musicaudio;
    

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (!GetComponent<AudioSource>().isPlaying)
		{
			// Integer Random.Range excludes its maximum, giving 0 to Length-1, so a clip can
			// repeat.
			GetComponent<AudioSource>().clip = musicaudio[Random.Range(0, musicaudio.Length)];
		    GetComponent<AudioSource>().Play();
		}
	}
}
