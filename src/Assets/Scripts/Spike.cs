using UnityEngine;

public class Spike : EnemyController {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void setRandSpawn()
	{
		transform.position = new Vector3(13,Random.Range(-5.0f,5.0f),2);
		rigidbody2D.velocity = transform.TransformDirection(new Vector3(-5,0,0));
	}

	public void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "Player") {
			coll.gameObject.SendMessage ("applyDamage",40);
			Destroy (gameObject);
		}
	}
}
