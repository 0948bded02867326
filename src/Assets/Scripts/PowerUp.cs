/*
 * A pickup that starts at x=13 at a random height and flies left at 15 units per second. Touching
 * a Player calls healDamageBoth with 10, shows a yellow "3000" popup at the pickup's viewport
 * position and adds 3000 points. Touching an Enemy just removes it.
 */
using UnityEngine;

public class PowerUp : MonoBehaviour {

	GameObject clone;
	UnityEngine.Object scorePopup;
	// Use this for initialization
	void Start () {

		transform.position = new Vector3(13,Random.Range(-5.0f,5.0f),5);
		rigidbody2D.velocity = transform.TransformDirection(new Vector3(-15,0,0));
		scorePopup = Resources.Load ("Prefabs/ScoreKill");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Player") {
			coll.gameObject.SendMessage ("healDamageBoth", 10);
			Destroy (gameObject);
			
			Vector3 pos = transform.position;
			Vector3 locPos = Camera.main.WorldToViewportPoint (pos);
			clone = Instantiate (scorePopup, locPos, Quaternion.identity) as GameObject;
			clone.rigidbody2D.AddForce (new Vector3 (0, 5, 0));
			clone.guiText.material.color = new Color (1, 1, 0);
			clone.guiText.text = "3000";
			
			PointsCalculator.points += 3000;
		}
		else if(coll.gameObject.tag == "Enemy")
		{
			Destroy(gameObject);
		}
	}
}
