using UnityEngine;

public class Hud : MonoBehaviour {

	private bool cont; // set once the HUD is in place, enables the input

	// Use this for initialization
	void Start () {
        Invoke("setPos", 2f);
        cont = false;
	}

    public void setPos() {
        transform.position = new Vector3(0, 0, 0);
        cont = true;
    }

	// Update is called once per frame
	void Update () {
        if(cont)
        {
            // After the game is over, the start button or the enter key returns to the main menu
            if (Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.Return))
            {
                Application.LoadLevel("MainMenu");
            }
        }
	}
}
