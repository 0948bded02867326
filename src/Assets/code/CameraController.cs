/*
 * Places the camera at x and y zero, ten units back along z.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	void Start () {
		transform.position = new Vector3 (0,0,-10);
	}
	
	void Update () {
	}
}
