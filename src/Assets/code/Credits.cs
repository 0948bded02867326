/*
 * Fills the credits text and, after one second, spawns a VictoryCat prefab every 0.05 s, which is
 * twenty per second. Joystick button 7 or Return goes back to MainMenu.
 */
using UnityEngine;

public class Credits : MonoBehaviour {

    public GUIText credits; // the title textbox
    public GUIText names;

    private Object victoryCat;

	// Use this for initialization
	void Start () {
        credits.text = "Credits";
        names.text = "~ Game Design ~\nAlex Sample\n\n~ Music ~\nJordan Example\n\n~ Game Design / Art / Programming ~\nSam Placeholder";
        victoryCat = Resources.Load("Prefabs/VictoryCat");
        InvokeRepeating("spawnVictoryCat", 1f, .05f);
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKey(KeyCode.JoystickButton7) || Input.GetKey(KeyCode.Return))
        {
            Application.LoadLevel("MainMenu");
        }
	}

    private void spawnVictoryCat()
    {
        // No position is given, so each copy takes the prefab's own transform.
        Object.Instantiate(victoryCat);
    }
}
