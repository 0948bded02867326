/*
 * Flies a cloud left with 1000 HP, turning its vertical speed back toward the centre at heights
 * ±5.5, and removes it once off-screen.
 */
using UnityEngine;

public class CloudBlack : Cloud {
	
	void Start () {
		setRandSpawn();
		setHP(1000);
	}
	
	void Update () {
        if (transform.position[1] >= 5.5) {
            rigidbody2D.velocity = transform.TransformDirection(new Vector3(-15f, -5, 0));
        }
        else if (transform.position[1] <= -5.5) {
            rigidbody2D.velocity = transform.TransformDirection(new Vector3(-15f, 5, 0));
        }
        destroyOOB();
	}	
}
