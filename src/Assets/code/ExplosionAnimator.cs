/*
 * Plays an explosion by setting the animator's Ex flag. One second later it spawns a ShiningStar
 * at the same x and y, at z 5, and destroys itself.
 */
using UnityEngine;

public class ExplosionAnimator : MonoBehaviour {

	private Animator anim;
	private Object star;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		anim.SetBool("Ex", true);
        star = Resources.Load("Prefabs/ShiningStar");
        Invoke("createStar", 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void createStar() {
        Object.Instantiate(star, new Vector3(transform.position[0], transform.position[1], 5f), Quaternion.identity);
        Destroy(gameObject);
    }
	
}
