// Stands in for Unity: objects, components, behaviours and the transform.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object {
	public string name;

	// Copies a prefab or an object with its components and their field values into the scene.
	public static Object Instantiate(Object original) {
		GameObject source = (GameObject)original;
		GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
		copy.components.Clear();
		foreach (Component component in source.components) {
			// Fields are copied as they are: a clone keeps any reference to the source's
			// components, and a behaviour that had already started stays marked as started.
			// Children are not copied. In Unity, such references are remapped to the copy, and the
			// whole hierarchy is cloned.
			Component clone = (Component)component.MemberwiseClone();
			clone.gameObject = copy;
			copy.components.Add(clone);
		}
		return copy;
	}

	/// <summary>
	/// The rotation argument is ignored and the copy is left unrotated, unlike Unity, which applies
	/// it.
	/// </summary>
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject copy = (GameObject)Instantiate(original);
		copy.transform.position = position;
		copy.transform.angle = 0;
		return copy;
	}

	// Takes effect at the end of the frame, with the object's children.
	public static void Destroy(Object obj) {
		// Only a GameObject is accepted; passing a component throws here, whereas Unity removes
		// that component.
		Engine.destroyed.Add((GameObject)obj);
	}
}

public class GameObject : Object {
	public string tag = "Untagged";
	internal List<Component> components = new List<Component>();

	public GameObject(string name) {
		this.name = name;
		AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public Transform transform { get { return (Transform)components[0]; } }
	public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
	public GUIText guiText { get { return GetComponent<GUIText>(); } }

	public T AddComponent<T>() where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component {
		return components.OfType<T>().FirstOrDefault();
	}

	// Calls the method on every behaviour of the object; a method with no parameter gets no value.
	public void SendMessage(string methodName, object value = null) {
		if (!Engine.Send(this, methodName, value))
			Debug.Log("SendMessage " + methodName + " has no receiver!");
	}
}

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
	public GUIText guiText { get { return gameObject.guiText; } }
	public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

	public T GetComponent<T>() where T : Component {
		return gameObject.GetComponent<T>();
	}

	public void SendMessage(string methodName, object value = null) {
		gameObject.SendMessage(methodName, value);
	}
}

public class Transform : Component {
	public Transform parent;
	public Vector3 localPosition;
	public Vector3 localScale = new Vector3(1, 1, 1);
	internal float angle;	// degrees about z

	public Vector3 position {
		get { return parent == null ? localPosition : parent.position + localPosition; }
		set { localPosition = parent == null ? value : value - parent.position; }
	}

	public void Translate(Vector3 translation) {
		position += TransformDirection(translation);
	}

	public void Rotate(Vector3 eulerAngles) {
		angle += eulerAngles.z;
	}

	public Vector3 TransformDirection(Vector3 direction) {
		double r = angle * Math.PI / 180;
		return new Vector3((float)(direction.x * Math.Cos(r) - direction.y * Math.Sin(r)),
		                   (float)(direction.x * Math.Sin(r) + direction.y * Math.Cos(r)), direction.z);
	}
}

public class MonoBehaviour : Component {
	internal bool started;

	public void Invoke(string methodName, float time) {
		InvokeRepeating(methodName, time, 0);
	}

	public void InvokeRepeating(string methodName, float time, float repeatRate) {
		Engine.invokes.Add(new Engine.Invocation { target = this, name = methodName, due = Engine.time + time, rate = repeatRate });
	}

	public void CancelInvoke(string methodName) {
		Engine.invokes.RemoveAll(i => i.target == this && i.name == methodName);
	}
}
