// Stands in for Unity's player loop: the scene, scene loading, the frame and the physics.
// The host registers the scenes, loads the first one and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine {
	public static List<GameObject> objects = new List<GameObject>();
	public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	public static string scene;
	public static int frame;
	public static bool quit;
	internal static string pendingScene;
	internal static List<Invocation> invokes = new List<Invocation>();
	internal static HashSet<GameObject> destroyed = new HashSet<GameObject>();
	static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

	internal class Invocation {
		public MonoBehaviour target;
		public string name;
		public double due;
		public float rate;
	}

	// Seconds since the scene was loaded.
	public static double time { get { return frame * (double)Time.deltaTime; } }

	public static void Load(string name) {
		objects.Clear();
		invokes.Clear();
		destroyed.Clear();
		touching.Clear();
		frame = 0;
		scene = name;
		pendingScene = null;
		scenes[name]();
	}

	public static void Frame() {
		foreach (MonoBehaviour b in Behaviours())
			if (!b.started) {
				b.started = true;
				Call(b, "Start", null);
			}
		foreach (MonoBehaviour b in Behaviours())
			if (b.started)
				Call(b, "Update", null);
		for (Invocation due; (due = invokes.Where(i => i.due <= time + 1e-6).OrderBy(i => i.due).FirstOrDefault()) != null; ) {
			if (due.rate > 0)
				due.due += due.rate;
			else
				invokes.Remove(due);
			Call(due.target, due.name, null);
		}
		Physics();
		objects.RemoveAll(o => {
			for (Transform t = o.transform; t != null; t = t.parent)
				if (destroyed.Contains(t.gameObject))
					return true;
			return false;
		});
		invokes.RemoveAll(i => !objects.Contains(i.target.gameObject));
		destroyed.Clear();
		foreach (AudioSource audio in objects.Select(o => o.GetComponent<AudioSource>()))
			if (audio != null && audio.isPlaying)
				audio.time += Time.deltaTime;
		Input.lastKeys = new HashSet<KeyCode>(Input.keys);
		frame++;
		if (pendingScene != null)
			Load(pendingScene);
	}

	static List<MonoBehaviour> Behaviours() {
		return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
	}

	internal static bool Send(GameObject target, string name, object value) {
		bool found = false;
		foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
			found |= Call(b, name, value);
		return found;
	}

	// Finds the method by name, public or private, in the class or the nearest base class that has it.
	static bool Call(MonoBehaviour b, string name, object value) {
		for (Type type = b.GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
			MethodInfo method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (method != null) {
				method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
				return true;
			}
		}
		return false;
	}

	// Bodies move by their velocity; colliders that start to overlap get the enter messages, non-trigger ones
	// that stay overlapping the stay message, and a body is pushed out of a collider with no body.
	static void Physics() {
		// Velocity changes only through AddForce or the scripts, with no gravity, unlike Unity,
		// where a Rigidbody2D falls by default.
		foreach (GameObject o in objects) {
			Rigidbody2D body = o.rigidbody2D;
			if (body != null)
				o.transform.position += (Vector3)(body.velocity * Time.deltaTime);
		}
		List<BoxCollider2D> colliders = objects.SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();
		HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
		for (int i = 0; i < colliders.Count; i++)
			for (int j = i + 1; j < colliders.Count; j++) {
				BoxCollider2D a = colliders[i], b = colliders[j];
				bool bodyA = a.rigidbody2D != null, bodyB = b.rigidbody2D != null;
				if (a.gameObject == b.gameObject || !bodyA && !bodyB)
					continue;
				Vector3 d = a.transform.position + (Vector3)a.center - b.transform.position - (Vector3)b.center;
				float overlapX = (a.size.x + b.size.x) / 2 - Math.Abs(d.x), overlapY = (a.size.y + b.size.y) / 2 - Math.Abs(d.y);
				if (overlapX < -0.01f || overlapY < -0.01f)	// Unity's contact offset
					continue;
				now.Add((a, b));
				bool trigger = a.isTrigger || b.isTrigger, stay = touching.Contains((a, b));
				if (trigger) {
					if (!stay) {
						Send(a.gameObject, "OnTriggerEnter2D", b);
						Send(b.gameObject, "OnTriggerEnter2D", a);
					}
					continue;
				}
				// Only a body against a collider with no body is pushed apart. Two bodies overlap
				// freely here and only get the messages, unlike Unity, which separates two dynamic
				// bodies.
				if (bodyA != bodyB && overlapX > 0 && overlapY > 0) {
					Vector3 push = overlapX < overlapY ? new Vector3(Math.Sign(d.x) * overlapX, 0, 0) : new Vector3(0, Math.Sign(d.y) * overlapY, 0);
					if (bodyA)
						a.transform.position += push;
					else
						b.transform.position -= push;
				}
				string message = stay ? "OnCollisionStay2D" : "OnCollisionEnter2D";
				Send(a.gameObject, message, new Collision2D(b.gameObject));
				Send(b.gameObject, message, new Collision2D(a.gameObject));
			}
		// No message is sent when a pair stops overlapping, and triggers get no stay message,
		// unlike Unity, which sends OnTriggerExit2D, OnCollisionExit2D and OnTriggerStay2D.
		touching = now;
	}
}
