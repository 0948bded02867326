/*
 * Drives the main menu: Start resets the shared score, Update spawns a star prefab every
 * spawnTimer frames, and the public methods switch scenes or quit.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	public int spawnTimer;

	UnityEngine.Object star;
	int starTimer;

	// Use this for initialization
	void Start () {
		star = Resources.Load ("Prefabs/Star");
		starTimer = 0;
		PointsCalculator.points = 0;
	}
	
	// Update is called once per frame
	void Update () {
		starTimer++;

		if (starTimer == spawnTimer) {
			// Integer division makes the offsets whole units: x runs from -10 to 9 and y from -6
			// to 5.
			Instantiate(star, transform.position + new Vector3(Random.Range(-100,100)/10, Random.Range(-60,60)/10, -5), Quaternion.identity);
			starTimer = 0;
		}

	}

	public void gotoLevel()
	{
		Application.LoadLevel("Level_Bullet");
	}

	public void gotoOptions()
	{
		Application.LoadLevel("Options");
	}

	public void gotoCredits()
	{
		Application.LoadLevel("Credits");
	}

	public void gotoQuit()
	{
		Application.Quit();
	}
}
