// The host's part of the game: input from a line, the frames, and what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Game {
	public static void Start(string scene) {
		Scenes.Register();
		Engine.quit = false;
		Engine.Load(scene);
	}

	// Runs the frames of one input line; false, and nothing run, where the line cannot be read.
	public static bool Step(string line) {
		MatchCollection tokens = Regex.Matches(line, "\"([^\"]*)\"=(\\S+)|([^\\s=]+)=(\\S+)|(\\S+)");
		HashSet<KeyCode> keys = new HashSet<KeyCode>();
		Dictionary<string, float> axes = new Dictionary<string, float>();
		int frames;
		if (tokens.Count == 0 || !int.TryParse(tokens[0].Value, out frames) || frames < 0)
			return false;
		for (int i = 1; i < tokens.Count; i++) {
			GroupCollection g = tokens[i].Groups;
			KeyCode key;
			float value;
			if (g[5].Success && Enum.TryParse(g[5].Value, out key) && Enum.IsDefined(key))
				keys.Add(key);
			else if (!g[5].Success && float.TryParse(g[2].Success ? g[2].Value : g[4].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				axes[g[1].Success ? g[1].Value : g[3].Value] = value;
			else
				return false;
		}
		Input.keys = keys;
		Input.axes = axes;
		for (int i = 0; i < frames && !Engine.quit; i++)
			Engine.Frame();
		return true;
	}

	// The scene and its time, every text on screen, every drawn object on screen and the music's time.
	public static string Screen() {
		StringBuilder screen = new StringBuilder(string.Format("{0} {1:0.00}s\n", Engine.scene, Engine.time));
		Camera camera = Camera.main;
		foreach (GameObject o in Engine.objects) {
			Vector3 p = o.transform.position;
			if (o.guiText != null && OnScreen(p))
				screen.AppendFormat("  \"{0}\" at ({1:0.00}, {2:0.00})\n", Regex.Replace(o.guiText.text, "\n+", " / "), p.x, p.y);
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
			if (sprite != null && camera != null && OnScreen(camera.WorldToViewportPoint(p)))
				screen.AppendFormat("  {0} ({1:0.00}, {2:0.00}){3}\n", o.name, p.x, p.y, sprite.sprite != null ? " " + sprite.sprite.name : "");
			AudioSource audio = o.GetComponent<AudioSource>();
			if (audio != null)
				screen.AppendFormat("  music {0:0.00}s\n", audio.time);
		}
		return screen.Append('\n').ToString();
	}

	static bool OnScreen(Vector3 viewport) {
		return viewport.x >= 0 && viewport.x <= 1 && viewport.y >= 0 && viewport.y <= 1;
	}
}
