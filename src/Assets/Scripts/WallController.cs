/*
 * A wall that starts at (13,0) and moves left at 15 units per second. It is removed beyond ±14 in
 * x or ±6 in y, and it deals 100 damage to a Player it hits, then vanishes.
 */
using UnityEngine;

public class WallController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.position = new Vector3(13,0,2);
		rigidbody2D.velocity = transform.TransformDirection(new Vector3(-15,0,0));
	}
	
	// Update is called once per frame
	void Update () {
		if (transform.position [0] > 14 || transform.position [0] < -14 || transform.position [1] > 6 || transform.position [1] < -6) {
			Destroy (gameObject);
		}

	}

	public void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Player") {
			coll.gameObject.SendMessage ("applyDamage",100);
			Destroy (gameObject);
		}
	}

	void applyDamageToEnemy()
	{
	}
}
