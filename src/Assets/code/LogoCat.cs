/*
 * Bounces a logo cat around with a random diagonal velocity, each axis at speed 3 or 4 in a random
 * direction. It rerolls that velocity on every physics step in which it touches a Wall or Logo.
 */
using UnityEngine;

public class LogoCat : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		int x = Random.Range (3, 5);
		int y = Random.Range (3, 5);
		if (Random.Range (0, 2) == 0) {
			x = (-1) * x;
		}
		if (Random.Range (0, 2) == 0) {
			y = (-1) * y;
		}

		rigidbody2D.velocity = new Vector3 (x, y, 0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnCollisionStay2D(Collision2D coll) {
		if (coll.gameObject.tag == "Wall" || coll.gameObject.tag == "Logo") {
			int x = Random.Range (3, 5);
			int y = Random.Range (3, 5);
			if (Random.Range (0, 2) == 0) {
				x = (-1) * x;
			}
			if (Random.Range (0, 2) == 0) {
				y = (-1) * y;
			}
			rigidbody2D.velocity = new Vector3 (x, y, 0);
		}
	}

}
