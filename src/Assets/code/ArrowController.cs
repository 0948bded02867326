/*
 * Drives a four-entry menu cursor: each frame the vertical axis steps the selection by one,
 * clamped to 1 through 4, and moveArrow repositions the arrow to match. Pressing the confirm
 * button or Return sends the chosen action's name to the screen through SendMessage.
 */
using UnityEngine;

public class ArrowController : MonoBehaviour {

	public MainMenuController screen;
	private int option;			// 1 - Game Start, 2 - Options, 3 - Credits, 4 - Exit
	private int numOptions = 4;
	private bool move;

	private float verticalAxis;

	// Use this for initialization
	void Start () {
		option = 1;
		move = true;
		moveArrow ();
	}

	// Update is called once per frame
	void Update () {
		verticalAxis = Input.GetAxis ("Vertical");
		// The move flag is re-armed only when the axis returns to exactly 0, so holding the stick
		// advances just one entry. A negative axis means down, toward higher option numbers.
		if (move && verticalAxis < 0) {
			if (option != numOptions) {
				option += 1;
				moveArrow();
			}
			move = false;
		}

		else if (move && verticalAxis > 0) {
			if (option != 1) {
				option -= 1;
				moveArrow();
			}
			move = false;
		}

		else if (!move && verticalAxis == 0) {
			move = true;
		}



		if (Input.GetKeyDown(KeyCode.Joystick1Button0)||Input.GetKeyDown(KeyCode.Return)) {
			if (option == 1) {
				screen.SendMessage ("gotoLevel");
			} else if (option == 2) {
				screen.SendMessage ("gotoOptions");
			} else if (option == 3) {
				screen.SendMessage("gotoCredits");
			} else {
				screen.SendMessage("gotoQuit");
			}
		}
	}

	public void moveArrow() {
		if (option == 1) {
			transform.position = new Vector3 (-2.7f, -1f, 0);
		} 
		else if (option == 2) {
			transform.position = new Vector3(-2f, -2f, 0);
		} 
		else if (option == 3) {
			transform.position = new Vector3(-2f, -3f, 0);
		}
		else {
			transform.position = new Vector3(-1.3f, -4f, 0);
		}
	}
}
