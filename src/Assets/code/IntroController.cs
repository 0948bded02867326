using UnityEngine;

public class IntroController : MonoBehaviour {
	
	// Container of our wave-started text
	public GUIText waveIntro;
	
	// Use this for initialization
	void Start () {
		waveIntro.transform.position = new Vector3 (0.5f, 0.5f, 0.0f);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
