// Stands in for Unity: input, time, randomness, resources, the application and the log.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine;

public enum KeyCode { Return, E, RightShift, Joystick1Button0, JoystickButton4, JoystickButton5, JoystickButton7 }

// The host sets the keys held and the axes for each frame.
public static class Input {
	public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
	public static Dictionary<string, float> axes = new Dictionary<string, float>();
	internal static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();

	public static float GetAxis(string axisName) {
		float value;
		return axes.TryGetValue(axisName, out value) ? value : 0;
	}

	public static bool GetKey(KeyCode key) {
		return keys.Contains(key);
	}

	public static bool GetKeyDown(KeyCode key) {
		return keys.Contains(key) && !lastKeys.Contains(key);
	}
}

public static class Time {
	/// <summary>
	/// Every frame lasts exactly 1/60 s here, so Engine.time after 90 frames is 1.5 s; in Unity
	/// deltaTime varies from frame to frame.
	/// </summary>
	public static float deltaTime { get { return 1f / 60; } }
}

public static class Random {
	static System.Random random = new System.Random();

	public static int Range(int min, int max) {
		return min < max ? random.Next(min, max) : min;
	}

	public static float Range(float min, float max) {
		return min + (max - min) * random.Next(1000001) / 1000000f;
	}
}

public static class Resources {
	// Prefabs by path, given by the host; sprites are loaded from the files under Assets/Resources.
	public static Dictionary<string, Object> assets = new Dictionary<string, Object>();

	public static Object Load(string path) {
		Object asset;
		return assets.TryGetValue(path, out asset) ? asset : null;
	}

	public static T Load<T>(string path) where T : Object {
		if (typeof(T) == typeof(Sprite) && !assets.ContainsKey(path)
		    && File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Assets", "Resources", path + ".png")))
			assets[path] = new Sprite { name = Path.GetFileName(path) };
		return Load(path) as T;
	}
}

public static class Application {
	public static void LoadLevel(string name) {
		Engine.pendingScene = name;
	}

	public static void Quit() {
		Engine.quit = true;
	}
}

public static class Debug {
	public static void Log(object message) {
		System.Diagnostics.Trace.WriteLine(message);
	}
}
