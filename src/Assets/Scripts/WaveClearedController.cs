using UnityEngine;

public class WaveClearedController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.position = new Vector3(0.5f, 0.5f, 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
