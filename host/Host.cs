/*
 * Drives a game session from text commands: the constructor resets the engine, opens the prefs
 * file, makes Scenes.Build the scene builder and loads the menu; Do turns each command into input
 * or GUI actions and then advances frames through Run, which copies Engine.QuitRequested into
 * Quit; and Find reads an object back as text through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The Unity player's part: runs the frame loop and turns typed commands into input, clicks and
// views of the game's state.
public class Host
{
	public bool Quit { get; private set; }

	public Host(string prefs, bool android = false)
	{
		Engine.Reset();
		PlayerPrefs.Open(prefs);
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer;
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadLevelNow("Menu");
		Run(1);
	}

	public string Do(string line)
	{
		// Runs of spaces count as one, and rest rejoins the words after the command, so "click
		// Start   Game" gives "Start Game".
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		string rest = string.Join(" ", w.Skip(1));
		int n;
		switch (w[0])
		{
			case "show": return GUI.Screen;
			// A click or a value takes effect in the coming frame; one more frame shows what it did.
			case "click":
				GUI.Click(rest);
				Run(1);
				bool clicked = GUI.Clicked;
				Run(1);
				return clicked ? "" : "nothing to click: " + rest;
			case "type":
			case "slide":
				GUI.SetValue(int.Parse(w[1]), string.Join(" ", w.Skip(2)));
				Run(2);
				return "";
			case "press":
				Input.Hold(w[1], 1);
				Run(1);
				return "";
			case "hold":
				n = Frames(w[2]);
				Input.Hold(w[1], n);
				Run(n);
				return "";
			case "mouse":
				Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0);
				// Any fourth word also holds Mouse0 for one frame.
				if (w.Length > 3) Input.Hold("Mouse0", 1);
				Run(1);
				return "";
			case "touch":
				// Without a fourth word the touch lasts one frame.
				n = w.Length > 3 ? Frames(w[3]) : 1;
				Input.SetTouch(new Vector2(Number(w[1]), Number(w[2])), n);
				Run(n);
				return "";
			case "wait": Run(Frames(w[1])); return "";
			case "find": return Find(rest);
			case "scene": return Application.loadedLevelName;
			case "quit": Quit = true; return "";
			default: return "unknown command: " + w[0];
		}
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	/// <summary>
	/// Seconds become frames, at least one: at a deltaTime of 0.02, "0.5" gives 25, and "0.001"
	/// rounds to 0 and then becomes 1.
	/// </summary>
	static int Frames(string seconds) { return Math.Max(1, (int)Math.Round(Number(seconds) / Time.deltaTime)); }

	// Runs frames; when the last one loaded a scene, one more, so that the screen is the new scene's.
	void Run(int frames)
	{
		for (int i = 0; i < frames && !Quit; i++)
		{
			string scene = Application.loadedLevelName;
			Engine.Frame();
			Quit = Engine.QuitRequested;
			// The scene name is taken before each frame, so a load on the last frame adds one more
			// frame, and a load on that frame adds another.
			if (i == frames - 1 && scene != Application.loadedLevelName) frames++;
		}
	}

	// An object's state, where the scene's camera shows it, and its components' public fields.
	static string Find(string name)
	{
		GameObject g = GameObject.all.FirstOrDefault(o => o.name == name);
		if (g == null) return "no object " + name;
		Transform t = g.transform;
		List<string> lines = new List<string> { g.name + " tag " + g.tag + (g.activeInHierarchy ? " active" : " inactive") +
			" position " + t.position + " rotation " + t.rotation + " scale " + t.localScale };
		Camera cam = Camera.Shown;
		if (cam != null) lines.Add("  screen " + cam.WorldToScreenPoint(t.position));
		// Skips the first component; each of the rest lists its public instance fields, then the
		// readable, non-indexed public properties of its own type.
		foreach (Component c in g.components.Skip(1))
		{
			Type type = c.GetType();
			IEnumerable<string> values = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Show(f.GetValue(c)))
				.Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.Where(p => p.GetIndexParameters().Length == 0 && p.CanRead).Select(p => p.Name + "=" + Show(p.GetValue(c))));
			lines.Add("  " + type.Name + ": " + string.Join(", ", values));
		}
		return string.Join("\n", lines);
	}

	static string Show(object v)
	{
		if (v == null) return "null";
		// A destroyed Unity object compares false and prints null, and a material prints its
		// colour.
		if (v is UnityEngine.Object) return !(UnityEngine.Object)v ? "null" : v is Material ? ((Material)v).color.ToString() : ((UnityEngine.Object)v).name ?? v.GetType().Name;
		// Strings are enumerable too, so they are kept out here.
		if (v is IEnumerable && !(v is string)) return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Show)) + "]";
		// For example, 1.23456 prints as 1.235 and 2.0 prints as 2.
		if (v is float) return ((float)v).ToString("0.###", CultureInfo.InvariantCulture);
		return v.ToString();
	}
}
