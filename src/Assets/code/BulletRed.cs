using UnityEngine;

public class BulletRed : Bullet {
	
	private GameObject clone;           // Used for cloning "ScoreKill" prefab
    private Object scorePopup;

	
	void Start () {
		setRandSpawn ();
		setHP (30);
        scorePopup = Resources.Load("Prefabs/ScoreKill");
    }

	void Update () {
		if (getHP()<= 0) {
            // Generating the popup text to display the number of points gained by shooting the bullet
            Vector3 pos = Camera.main.WorldToViewportPoint(transform.position);
            clone = Instantiate(scorePopup, pos, Quaternion.identity) as GameObject;
            clone.rigidbody2D.AddForce(new Vector3(0, 5, 0));
            clone.guiText.material.color = new Color(1, 1, 0);
            clone.guiText.text = "1000";

            PointsCalculator.points += 1000f;

            Destroy(gameObject);
		}
        destroyOOB();
	}
}
