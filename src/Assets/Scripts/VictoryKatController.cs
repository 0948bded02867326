/*
 * Places a victory cat at a random x from -15 to 15 above the screen, falling at 5 per second with
 * a random tilt.
 */
using UnityEngine;

public class VictoryKatController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.position = new Vector3(Random.Range(-15,16), 6, 5);
		rigidbody2D.velocity = new Vector3(0,-5,0);
		transform.Rotate (new Vector3 (0, 0, Random.Range (0, 360)));
	}
}
