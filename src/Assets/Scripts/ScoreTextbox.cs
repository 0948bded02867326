/*
 * Turns a GUIText into the end-of-game box, centered on screen with the truncated score.
 * ShooterController_2 calls moveTextbox for a loss. moveWinBox shows a win message and, after one
 * second, spawns a VictoryCat prefab every 0.05 seconds, about twenty per second.
 */
using UnityEngine;

public class ScoreTextbox : MonoBehaviour {

	UnityEngine.Object victoryCat;
	// Use this for initialization
	void Start () {
		victoryCat = Resources.Load ("Prefabs/VictoryCat");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void moveTextbox()
	{
		transform.position = new Vector3 (0.5f, 0.5f, 0);
		guiText.anchor = TextAnchor.MiddleCenter;
		guiText.alignment = TextAlignment.Center;
		guiText.text = "Score: " + ((int)PointsCalculator.points).ToString () + 
			"\n\n\n\n\n\n\nPress Start";
	}

	public void moveWinBox()
	{
		transform.position = new Vector3 (0.5f, 0.5f, 0);
		guiText.anchor = TextAnchor.MiddleCenter;
		guiText.alignment = TextAlignment.Center;
		guiText.text = "Score: " + ((int)PointsCalculator.points).ToString () +
						"\n\n\n...and you live\nhappily ever after\n" + 
						"sleeping in your\ncozy house with\nall your cats. :)\n\n\n" + 
						"Press Start";
		InvokeRepeating ("spawnVictoryCat", 1, 0.05f);
	}

	void spawnVictoryCat()
	{
		Instantiate (victoryCat);
	}
}
