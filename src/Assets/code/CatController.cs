/*
 * Drives a thrown cat, which is removed once it passes x ±11.5 or y ±6. On hitting a Player, Enemy
 * or Boss, it sends that object 10 damage and removes itself.
 */
using UnityEngine;

public class CatController : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
		// Destroys the thrown cat once it leaves the screen
		if (transform.position[0] > 11.5	|| 
		    transform.position[0] < -11.5 	|| 
		    transform.position[1] > 6 		|| 
		    transform.position[1] < -6		) 
		{
			Object.Destroy(gameObject);
		}
	}
	
	public void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Player") {
			coll.gameObject.SendMessage("applyDamage", 10);
			Object.Destroy(gameObject);
		}

		if (coll.gameObject.tag == "Enemy") {
			coll.gameObject.SendMessage("applyDamageToEnemy", 10);
			Object.Destroy(gameObject);
		}
	}

    /// <summary>
    /// Boss contacts come through the trigger callback, not the collision one, and reach
    /// BossController.applyDamageToEnemy by message.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "Boss")
        {
            coll.gameObject.SendMessage("applyDamageToEnemy", 10);
            Object.Destroy(gameObject);
        }
    }
}
