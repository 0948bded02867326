/*
 * Base for enemies: it holds per-instance HP, takes damage only while HP is above zero, and
 * destroys the object outside x ±14 or y ±6. Its members are virtual so subclasses may override
 * them.
 */
using UnityEngine;


public class EnemyController : MonoBehaviour {

    public static int DEFAULT_HP = 10;
	public int enemy_hp;

    public static float max_x = 14.5f;
    public static float max_y = 8f;

    void Start() {
		enemy_hp = DEFAULT_HP;
	}


	void Update () {
    }

    public virtual int getHP() {
        return enemy_hp;
    }

    public virtual void setHP(int x)
    {
        enemy_hp = x;
    }

    public virtual void Shoot() {
	}

    public virtual void destroyOOB() {
        if (transform.position[0] > 14d || transform.position[0] < -14d || transform.position[1] > 6f || transform.position[1] < -6f)
        {
            Destroy(gameObject);
        }
    }

    public virtual void applyDamageToEnemy(int dmg)
    {
        // HP above zero takes the full hit, so 5 HP hit for 10 ends at -5. At zero or below,
        // further hits change nothing.
        if (enemy_hp > 0)
        {
            enemy_hp -= dmg;
        }
	}
}
