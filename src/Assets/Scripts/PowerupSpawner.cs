using UnityEngine;

public class PowerupSpawner : MonoBehaviour {

	public float spawnTimer;
	public PointsCalculator pointCalc;

	GameObject clone;
	UnityEngine.Object powerup;
	// Use this for initialization
	void Start () {
		powerup = Resources.Load ("Prefabs/Powerup");
		InvokeRepeating ("spawnPowerup", 5, spawnTimer);
	}
	
	// Update is called once per frame
	void Update () {
		if (PointsCalculator.gameOver) //Stop doing stuff when game ends
			CancelInvoke ("spawnPowerup");
	}

	public void spawnPowerup()
	{
		if(pointCalc.getTimer() > 5)
			Instantiate (powerup);
	}
}
