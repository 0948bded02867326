/*
 * Base class for a player ship. Each frame Update runs the virtual Movement and Shoot, then clamps
 * the position to ±max_x by ±max_y while isAlive is true. The base versions do nothing, report
 * alive and 100 HP, and ShooterController_2 overrides them.
 */
using UnityEngine;

public class ShooterController : MonoBehaviour {

	public static float SHOT_COOLDOWN = 0.2f;
	public static int INITIAL_HP = 100;
	public static float max_x = 10.5f;
	public static float max_y = 5.0f;
	
	public float speed_modifier = 1.0f;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Movement and Shoot run before the clamp, so a step past an edge is pulled back in the
		// same frame. A dead ship is not clamped, so explode can park it far off screen.
		Movement ();
		Shoot ();

		// Stop at max_x
		if (transform.position.x >= max_x && isAlive()) {
			transform.position = new Vector2(max_x, transform.position.y);
		}

		// Stop at -max_x
		if (transform.position.x <= -1 * max_x && isAlive()) {
			transform.position = new Vector2(-1 * max_x, transform.position.y);
		}
		
		// Stop at max_y
		if (transform.position.y >= max_y && isAlive()) {
			transform.position = new Vector2(transform.position.x, max_y);
		}
		
		// Stop at -max_y
		if (transform.position.y <= -1 * max_y && isAlive()) {
			transform.position = new Vector2(transform.position.x, -1 * max_y);
		}

	}

	public virtual void Movement()
	{
	}

	public virtual void Shoot()
	{
	}


	public virtual bool isAlive()
	{
		return true;
	}

	public virtual int getHP()
	{
		return 100;
	}

	public virtual void applyDamage(int dmg)
	{
	}
	
	public virtual void healDamageBoth(int heal)
	{
	}
	
	public virtual void healDamage(int heal)
	{
	}

    public Vector3 getCoor()
    {
        return transform.position;
    }
	

}
