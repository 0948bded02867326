using UnityEngine;

public class MainMenuMusic : MonoBehaviour {

	public AudioSource audio;
	public bool mainmenu;

	static float musicTime;

	// Use this for initialization
	void Start () {
		if (!mainmenu)
			audio.time = musicTime;
		else
			audio.time = 0;
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
		musicTime = audio.time;
	}
}
