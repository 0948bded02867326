using UnityEngine;

public class Options : MonoBehaviour {

	public GUIText names;

	// Use this for initialization
	void Start () {
		names.text = "No Options for now... kinda sucks for you.\n" +
					 "Maybe in the future, you'll be able to\nchange something in this game...";
	}
	
	// Update is called once per frame
	void Update () {
		//Start button or Enter key
		if (Input.GetKey (KeyCode.JoystickButton7) || Input.GetKey (KeyCode.Return))
			Application.LoadLevel ("MainMenu"); 
	}
}
