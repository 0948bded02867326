/*
 * Moves the boss in from x 17 at 1.5 units per second and stops it once x reaches 9.35. A Player
 * entering its trigger receives 100 damage. Its HP sits in a static field, so every BossController
 * instance shares it.
 */
using UnityEngine;

public class BossController : MonoBehaviour {
    
    public int maxHP;
	/// <summary>
	/// Static, so BossHPController reads and shows the same value that hits on the boss lower.
	/// </summary>
	public static int enemy_hp;
	private bool cont;

	void Start () {
		enemy_hp = maxHP;
        transform.position = new Vector3(17f,0,0);
		rigidbody2D.velocity = new Vector3(-1.5f,0,0);
		cont = true;
	}
	
	void Update () {
		if(cont){
            if (transform.position[0] <= 9.35)
            {
                rigidbody2D.velocity = new Vector3(0f, 0, 0);
            }
        }
	}
	
	public void OnTriggerEnter2D(Collider2D coll) {
        if (coll.gameObject.tag == "Player")
        {
            coll.gameObject.SendMessage("applyDamage", 100);
        }
    }


	public int getHP() {
		return enemy_hp;
	}
	
	public void setHP(int x) {
		enemy_hp = x;
	}
	
	public void applyDamageToEnemy(int dmg) {
		if (enemy_hp > 0) {
			enemy_hp = enemy_hp - dmg;
		}
	}
}
