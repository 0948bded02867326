// Stands in for Unity: the components the scripts use. Nothing is drawn or played aloud here;
// the host prints what the camera sees and the music's time.
using System.Linq;

namespace UnityEngine;

public class Rigidbody2D : Component {
	public Vector2 velocity;

	public void AddForce(Vector2 force) {
		velocity = velocity + force * Time.deltaTime;
	}
}

public class Collider2D : Component {
	public bool isTrigger;
}

public class BoxCollider2D : Collider2D {
	public Vector2 size = new Vector2(1, 1);
	public Vector2 center;
}

public class Collision2D {
	public Collision2D(GameObject gameObject) { this.gameObject = gameObject; }

	public GameObject gameObject { get; private set; }
}

public class Camera : Component {
	public float orthographicSize = 5;
	public float aspect = 16f / 9;

	public static Camera main {
		get { return Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
	}

	public Vector3 WorldToViewportPoint(Vector3 position) {
		Vector3 p = position - transform.position;
		return new Vector3(p.x / (2 * orthographicSize * aspect) + 0.5f, p.y / (2 * orthographicSize) + 0.5f, p.z);
	}
}

public class Material : Object {
	public Color color = new Color(1, 1, 1);
}

public class Font : Object {
	public Material material = new Material();
}

// Placed in viewport coordinates, 0..1 across the screen.
public class GUIText : Component {
	public string text = "";
	public TextAnchor anchor;
	public TextAlignment alignment;
	public Material material = new Material();
	public Font font = new Font();
}

public class Renderer : Component {
	public Material material = new Material();
}

public class SpriteRenderer : Renderer {
	public Sprite sprite;
}

public class Sprite : Object {
}

// Plays no animation: the explosion's frames are art that is not here.
public class Animator : Component {
	public void SetBool(string name, bool value) {
	}
}

public class AudioSource : Component {
	public float time;
	public bool isPlaying;

	public void Play() {
		isPlaying = true;
	}
}

public enum TextAnchor { MiddleCenter }

public enum TextAlignment { Center }
