/*
 * A short-lived menu star that grows by a random step and takes a random color. Over the first two
 * frames it fades in. One frame before lifetime it fades out, and it is destroyed at lifetime,
 * drifting left throughout.
 */
using UnityEngine;

public class StarController : MonoBehaviour {

	public int lifetime;
	public float sizeMultiplier;
	public float horizontalSpeed;
	int lifeTimer;
	float red, green, blue;

	// Use this for initialization
	void Start () {
		lifeTimer = 0;
		// Integer Random.Range excludes its upper bound, so scale is 1 to 4 and each color channel
		// is 5 to 9.
		int scale = Random.Range (1,5);
		transform.localScale += new Vector3 (scale * sizeMultiplier, scale * sizeMultiplier, scale * sizeMultiplier);
		red = Random.Range (5, 10);
		green = Random.Range (5, 10);
		blue = Random.Range (5, 10);
		renderer.material.color = new Color ((red - 5) / 10, (green - 2) / 10, (blue - 5) / 10, 0);
	}
	
	// Update is called once per frame
	void Update () {
		lifeTimer++;

		if (lifeTimer == 1) {
			renderer.material.color = new Color ((red - 3) / 10, (green - 3) / 10, (blue - 3) / 10, 0.3f);
		}
		else if(lifeTimer == 2)
			renderer.material.color = new Color (red / 10, green / 10, blue / 10, 1);
		else if(lifeTimer == lifetime - 1)
			renderer.material.color = new Color ((red - 5) / 10, (green - 2) / 10, (blue - 5) / 10, 0);
		else if(lifeTimer == lifetime)
			Destroy (gameObject);

		transform.position -= new Vector3 (horizontalSpeed * Time.deltaTime, 0, 0);
	}
}
