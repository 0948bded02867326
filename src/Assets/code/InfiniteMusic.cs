using UnityEngine;

public class InfiniteMusic : MonoBehaviour {

    private static float musicTime;
    public AudioSource audio;
    public int level;

	// Use this for initialization
	void Start () {
	
        if (level != 1)
        {
            audio.time = musicTime;
        }
        else
        {
            audio.time = 0;
        }
        
        audio.Play();
	
	}
	
	// Update is called once per frame
	void Update () {
        musicTime = audio.time;
	}
}
