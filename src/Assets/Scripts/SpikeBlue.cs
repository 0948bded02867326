/*
 * An enemy spike that enters from the right through setRandSpawn and sets its HP to 10. Every
 * ammoTimer seconds it fires three SpikeBullets leftward: one straight ahead and two at 45
 * degrees, up and down. When its HP runs out it shows a yellow "300" popup, adds 300 points and
 * destroys itself.
 */
using UnityEngine;

public class SpikeBlue : Spike {

	GameObject clone;
	UnityEngine.Object scorePopup;
	GameObject spike;
	UnityEngine.Object ammo;
	public int ammoTimer;

	float shotTimer;
	// Use this for initialization
	void Start () {
		setRandSpawn ();
		setHP (10);
		scorePopup = Resources.Load ("Prefabs/ScoreKill");
		ammo = Resources.Load ("Prefabs/SpikeBullet");
	}
	
	// Update is called once per frame
	void Update () {
		shotTimer += Time.deltaTime;

		if(shotTimer >= ammoTimer)
		{
			spike = Instantiate (ammo, transform.position + new Vector3(-1.1f,0,0), Quaternion.identity) as GameObject;
			spike.rigidbody2D.velocity = new Vector3(-10,0,0);
			spike = Instantiate (ammo, transform.position + new Vector3(-0.8f,0.8f,0), Quaternion.identity) as GameObject;
			// 7.07 on each axis gives a speed of 10 at 45 degrees, the same as the straight shot.
			spike.rigidbody2D.velocity = new Vector3(-7.07f,7.07f,0);
			spike.transform.Rotate(new Vector3(0,0,-45));
			spike = Instantiate (ammo, transform.position + new Vector3(-0.8f,-0.8f,0), Quaternion.identity) as GameObject;
			spike.rigidbody2D.velocity = new Vector3(-7.07f,-7.07f,0);
			spike.transform.Rotate(new Vector3(0,0,45));
			shotTimer = 0;
		}

		if (getHP () <= 0) {
			Vector3 pos = transform.position;
			Vector3 locPos = Camera.main.WorldToViewportPoint (pos);
			clone = Instantiate (scorePopup,locPos, Quaternion.identity) as GameObject;
			clone.rigidbody2D.AddForce(new Vector3(0,5,0));
			clone.guiText.material.color = new Color(1,1,0);
			this.clone.guiText.text = "300";
			
			PointsCalculator.points += 300;
			Destroy(gameObject);
		}

		destroyOOB ();
	}
}
