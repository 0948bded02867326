/*
 * Keeps an HP sprite half a unit above the linked ship, loading "Sprites/hp/hp" plus the current
 * HP each frame, and sends setDead once HP drops to zero.
 */
using UnityEngine;

public class ShooterHPController : MonoBehaviour {

	public ShooterController shooter;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = shooter.getCoor () + new Vector3 (0,0.5f,0);
		string spriteName = "Sprites/hp/hp" + shooter.getHP ().ToString ();


		SpriteRenderer spriteRenderer = transform.GetComponent<SpriteRenderer> ();
		spriteRenderer.sprite = Resources.Load<Sprite> (spriteName);


		if (shooter.getHP () <= 0)
			shooter.SendMessage ("setDead");
	}
}
