using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One run of the game through the host, with a prefs file of its own. A script exception fails the test.
public class Play : IDisposable
{
	readonly string prefs = Path.GetTempFileName();
	public Host Host;

	public Play(bool android = false)
	{
		GameManagerOptions.paused = false;
		GameOptions.lower = false;
		Host = new Host(prefs, android);
	}

	// The program started again on the same prefs file.
	public void Restart()
	{
		GameOptions.volume = 1;
		Host = new Host(prefs);
	}

	public string Do(params string[] commands)
	{
		string output = "";
		foreach (string c in commands) output = Host.Do(c);
		return output;
	}

	public static string Screen { get { return GUI.Screen; } }
	public static GameObject Obj(string name) { return GameObject.all.First(o => o.name == name); }
	public static T Get<T>(string name) where T : class { return Obj(name).GetComponent<T>(); }
	public static Vector3 At(string name) { return Obj(name).transform.position; }
	public static void Place(string name, float x, float y) { Obj(name).transform.position = new Vector3(x, y, -0.25f); }

	// A new profile, with these planets done, on the star map with the camera zoomed in.
	public void ToMap(string player = "Tester", string planetsDone = null)
	{
		Do("type 0 " + player, "click Start Game");
		if (planetsDone != null)
		{
			PlayerPrefs.SetString(player + "_PlanetsDone", planetsDone);
			Do("press Escape", "click Start Game");
		}
		Do("wait 6");
	}

	// A level, loaded as the star map's Play loads it.
	public void ToLevel(int n, string player = "Tester")
	{
		ToMap(player);
		Application.LoadLevel("LVL_" + n);
		Do("wait 0.1");
	}

	// Where the star map's camera shows an object, as mouse coordinates.
	public static string MouseOn(string name)
	{
		Vector3 p = Get<Camera>("Main Camera").WorldToScreenPoint(At(name));
		return ((int)p.x) + " " + ((int)p.y);
	}

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Empty(Engine.Errors);
	}
}
