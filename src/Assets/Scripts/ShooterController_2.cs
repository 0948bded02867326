/*
 * Second player's ship: it moves with the "2" axes, fires with Right bumper or Right Shift, and
 * keeps its own hp. Damage and healing arrive by SendMessage. The HP bar calls setDead at zero HP,
 * which ends the game and explodes both ships. Unless the game was won, it also shows the Hud
 * prefab and, two seconds later, the score box.
 */
using UnityEngine;

public class ShooterController_2 : ShooterController {
	
	public GameObject player1;
	public GameObject points;
	public GameObject scoreTextbox;

	Object ammo;
	Object explosion;
	Object gameOver;

	GameObject clone;

	float shotTimer;
	int hp;
	bool exploded;
	bool shot = true;
	bool alive = true;

	// Use this for initialization
	void Start () {
		hp = INITIAL_HP;
		exploded = false;
		ammo = Resources.Load ("Prefabs/Infinite_Ammo");
		explosion = Resources.Load ("Prefabs/Explosion");
		gameOver = Resources.Load ("Prefabs/Hud");
	}
	
	public override void Movement()
	{
		if (alive) {
			//Stop moving for next movement
		rigidbody2D.velocity = Vector3.zero;
			
			float LtRt = Input.GetAxis ("LTRT");
			
			if((LtRt) > 0)
			{
				// Holding LTRT slows the ship: a full press gives 1.3 - 1 = 0.3 speed, and a half
				// press gives 0.8.
				speed_modifier = 1.3f - Input.GetAxis ("LTRT");
			}
			else
				speed_modifier = 1.0f;
			
			//2 players mode controls
			
			transform.Translate (Vector2.up * 10 * Input.GetAxis("Horizontal 2") * Time.deltaTime * speed_modifier);
			transform.Translate (Vector2.right * 10 * Input.GetAxis("Vertical 2") * Time.deltaTime * speed_modifier);
		}
	}
	public override void Shoot()
	{
		if (shot) {
			
			//2 Players Controls
			
			//Right bumper or Right-Shift to shoot
			if(Input.GetKey(KeyCode.JoystickButton5) || Input.GetKey(KeyCode.RightShift))
			{
					clone = Instantiate(ammo, transform.position + new Vector3(1,0,0), Quaternion.identity) as GameObject;
					
					clone.rigidbody2D.velocity = transform.TransformDirection(new Vector3(15,0,0));
					
					shot = false;
					shotTimer = SHOT_COOLDOWN;
				
			}
		}
		
		// The cooldown only runs after a shot sets shotTimer, and firing is allowed again on the
		// frame it reaches zero or below.
		if (shotTimer > 0) {
			shotTimer -= Time.deltaTime;
			
			if(shotTimer <= 0)
				shot = true;
		}
	}
	
	public override int getHP()
	{
		return hp;
	}
	
	public override void applyDamage(int dmg)
	{
		// Hits stop counting once hp is zero, but a single hit can still take it below zero, e.g.
		// 20 - 40 = -20.
		if (hp > 0)
			hp -= dmg;
	}
	
	public override void healDamageBoth(int heal)
	{
		player1.SendMessage ("healDamage", 10);
		hp += heal;
		if (hp > 100)
			hp = 100;
	}
	
	public override void healDamage(int heal)
	{
		hp += heal;
		if (hp > 100)
			hp = 100;
	}

	public override bool isAlive()
	{
		return alive;
	}

	public void setDead()
	{
		// exploded keeps the ending from running again while the HP bar calls setDead every frame
		// at zero HP.
		if (!exploded) {
			PointsCalculator.gameOver = true;
			player1.SendMessage ("explode");
			explode ();
			exploded = true;
		}
	}

	public void explode()
	{
		if (!PointsCalculator.win) {
			Instantiate (gameOver, new Vector3 (1000, 1000, 0), Quaternion.identity);
			Invoke ("moveScoreTextbox", 2);
			PointsCalculator.gameOver = true;
		}

		alive = false;
		Instantiate(explosion,transform.position, Quaternion.identity);
		transform.position = new Vector3(2000, 1000, 0);
	}

	public void moveScoreTextbox()
	{
		scoreTextbox.SendMessage("moveTextbox");
	}
}
