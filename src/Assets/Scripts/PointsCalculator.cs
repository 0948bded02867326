/*
 * Keeps the run's score in static fields that other scripts read and add to. While gameOver is
 * false, each frame adds pointMultiplier points per second and shows the truncated total, and a
 * repeating invoke counts whole seconds in timer.
 */
using UnityEngine;

public class PointsCalculator : MonoBehaviour {

	public static float points;
	public static bool gameOver;
	public static bool win;

	public float pointMultiplier;
	public long timer;

	public GUIText score;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("incrementTimer", 0, 1);
		timer = 0;
		gameOver = false;
		win = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!gameOver) {
			incrementPoint();
		}
	}

	public long getTimer()
	{
		return timer;
	}

	public void incrementPoint()
	{
		points += pointMultiplier * Time.deltaTime;
		score.text = ((int)points).ToString ();
	}

	public void incrementTimer()
	{
		timer ++;
	}
}
