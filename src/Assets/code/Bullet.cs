/*
 * Base for bullet enemies: it spawns at the right edge at a random height and flies left at speed
 * 15. A Player it hits takes 40 damage, and the bullet destroys itself.
 */
using UnityEngine;

public class Bullet : EnemyController {

    void Start() {
	}
	
	void Update () {
	}

    public void setRandSpawn() {
        transform.position = new Vector3(13f, Random.Range(-5f, 5f), 2f);
        rigidbody2D.velocity = transform.TransformDirection(new Vector3(-15f, 0, 0));
    }

    public void OnCollisionEnter2D(Collision2D coll) {
        if (coll.gameObject.tag == "Player")
        {
            coll.gameObject.SendMessage("applyDamage", 40);
            Destroy(gameObject);
        }
    }
}
