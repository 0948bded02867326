/*
 * An enemy bullet that removes itself once beyond ±14 in x or ±6 in y. It deals 20 damage to a
 * Player it hits and vanishes on touching a Player or an Enemy.
 */
using UnityEngine;

public class SpikeBullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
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
			coll.gameObject.SendMessage ("applyDamage",20);
			Destroy (gameObject);
		}
		else if(coll.gameObject.tag == "Enemy")
		{
			Destroy (gameObject);
		}
	}

	void applyDamageToEnemy()
	{
	}
}
