// Stand-in for the Unity engine: input as the host sets it for the coming frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None, Escape, Space, LeftArrow, RightArrow, UpArrow, DownArrow }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		// Buttons, keys and axes held, by name, with the frames they stay held.
		static Dictionary<string, int> held = new Dictionary<string, int>();
		static HashSet<string> before = new HashSet<string>();
		static int touchFrames;
		static Vector2 touchAt;
		public static Vector3 mousePosition;

		internal static void Reset() { held.Clear(); before.Clear(); touchFrames = 0; mousePosition = Vector3.zero; }

		// Holds a button, key or axis (or "Mouse0") for a number of frames.
		public static void Hold(string name, int frames) { held[name] = frames; }
		public static void SetTouch(Vector2 position, int frames) { touchAt = position; touchFrames = frames; }

		internal static void EndFrame()
		{
			before = new HashSet<string>(held.Keys);
			foreach (string k in held.Keys.ToArray()) if (--held[k] <= 0) held.Remove(k);
			if (touchFrames > 0) touchFrames--;
		}

		public static bool GetButton(string name) { return held.ContainsKey(name); }
		public static bool GetButtonDown(string name) { return held.ContainsKey(name) && !before.Contains(name); }
		public static bool GetButtonUp(string name) { return !held.ContainsKey(name) && before.Contains(name); }
		public static bool GetKey(KeyCode k) { return GetButton(k.ToString()); }
		public static bool GetKeyDown(KeyCode k) { return GetButtonDown(k.ToString()); }
		public static float GetAxis(string name) { return held.ContainsKey(name) ? 1 : 0; }
		public static bool GetMouseButton(int button) { return GetButton("Mouse" + button); }

		public static Touch[] touches { get { return touchFrames > 0 ? new[] { new Touch { position = touchAt } } : new Touch[0]; } }
		public static Touch GetTouch(int i) { return touches[i]; }
	}
}
