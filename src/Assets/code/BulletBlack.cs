/*
 * Spawns a bullet at a random height with 1000 HP and removes it once it leaves the screen.
 */
using UnityEngine;

public class BulletBlack : Bullet {
	
	void Start () {
		setRandSpawn();
		setHP(1000);
	}
	
	void Update () {
        destroyOOB();
	}
}
