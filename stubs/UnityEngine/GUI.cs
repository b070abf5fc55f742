// Stand-in for the Unity engine: IMGUI. Every control drawn in a frame is recorded as a line of the
// frame's screen; the host clicks a control by its text and sets fields, sliders and toggles by their
// number, for the coming frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class RectOffset { public int left, right, top, bottom; }

	public class GUIStyle
	{
		public int fontSize;
		public float fixedWidth, fixedHeight;
		public RectOffset padding = new RectOffset();
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle(), button = new GUIStyle(), label = new GUIStyle(), textField = new GUIStyle(),
			toggle = new GUIStyle(), window = new GUIStyle(), horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle(),
			verticalSlider = new GUIStyle(), verticalSliderThumb = new GUIStyle();
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin = new GUISkin();
		static List<string> lines = new List<string>();
		static List<KeyValuePair<int, Action>> windows = new List<KeyValuePair<int, Action>>();
		static int number;
		static string click;
		static Dictionary<int, string> values = new Dictionary<int, string>();
		static Dictionary<string, int> texts = new Dictionary<string, int>();

		// The last frame's screen, a line a control.
		public static string Screen { get; private set; }
		// Whether the last frame took the click that the host asked for.
		public static bool Clicked { get; private set; }

		internal static void Reset() { Screen = ""; click = null; values.Clear(); }
		public static void Click(string text) { click = text; Clicked = false; }
		public static void SetValue(int n, string value) { values[n] = value; }

		internal static void BeginFrame() { lines.Clear(); windows.Clear(); texts.Clear(); number = 0; }

		// Window functions run after the OnGUI pass; of two windows with one id only the later one.
		internal static void EndFrame()
		{
			foreach (var w in windows.ToArray()) w.Value();
			Screen = string.Join("\n", lines);
			if (click != null) { Clicked = false; click = null; } else Clicked = true;
			values.Clear();
		}

		static string Flat(string s) { return s.Replace("\n", " "); }
		internal static void Add(string line) { lines.Add(line); }
		// A text drawn again in the frame is shown, and clicked, with its count: "-", "- #2", "- #3".
		internal static bool Press(string kind, string text)
		{
			string flat = Flat(text);
			int count;
			texts[flat] = count = texts.TryGetValue(flat, out count) ? count + 1 : 1;
			string shown = flat + (count > 1 ? " #" + count : "");
			if (kind != null) lines.Add(kind + ": " + shown);
			if (click == null || shown != click) return false;
			click = null;
			return true;
		}
		internal static string Value(string kind, string shown, out int n)
		{
			n = number++;
			lines.Add(kind + " " + n + ": " + shown);
			string v;
			return values.TryGetValue(n, out v) ? v : null;
		}
		internal static float Slider(float value, float a, float b)
		{
			int n;
			string v = Value("slider", value.ToString("0.###", CultureInfo.InvariantCulture) + " (" + a.ToString("0.###", CultureInfo.InvariantCulture) + " to " + b.ToString("0.###", CultureInfo.InvariantCulture) + ")", out n);
			// As in Unity, a slider keeps its value within its range.
			return v == null ? value : Math.Clamp(float.Parse(v, CultureInfo.InvariantCulture), Math.Min(a, b), Math.Max(a, b));
		}
		internal static string Field(string text, string shown)
		{
			int n;
			return Value("field", shown, out n) ?? text;
		}

		/// <summary>
		/// The rectangle comes back unchanged, where Unity returns it as the user has dragged it.
		/// </summary>
		public static Rect Window(int id, Rect rect, WindowFunction func, string title)
		{
			windows.RemoveAll(w => w.Key == id);
			windows.Add(new KeyValuePair<int, Action>(id, () =>
			{
				lines.Add("window: " + Flat(title));
				try { func(id); }
				catch (Exception e) { Engine.Errors.Add("window " + title + ": " + e); Console.Error.WriteLine("Exception in window " + title + ": " + e); }
			}));
			return rect;
		}
		public static void DragWindow(Rect r) { }

		/// <summary>
		/// The rectangle is ignored here and in every control; the order of the calls alone sets
		/// the lines of the screen.
		/// </summary>
		public static void Label(Rect r, string text) { Add("label: " + Flat(text)); }
		public static void Box(Rect r, string text) { Add("box: " + Flat(text)); }
		public static bool Button(Rect r, string text) { return Press("button", text); }
		public static string TextField(Rect r, string text) { return Field(text, text); }
		public static void DrawTexture(Rect r, Texture t) { Add("texture: " + (t == null ? "none" : t.name)); }
		public static float VerticalSlider(Rect r, float value, float top, float bottom) { return Slider(value, top, bottom); }
	}

	public static class GUILayout
	{
		static GUILayoutOption option = new GUILayoutOption();
		/// <summary>
		/// Width and height options are ignored, and both give one shared object.
		/// </summary>
		public static GUILayoutOption Width(float w) { return option; }
		public static GUILayoutOption Height(float h) { return option; }

		public static Rect Window(int id, Rect rect, GUI.WindowFunction func, string title, params GUILayoutOption[] o) { return GUI.Window(id, rect, func, title); }
		public static void Label(string text, params GUILayoutOption[] o) { GUI.Add("label: " + text.Replace("\n", " ")); }
		public static bool Button(string text, params GUILayoutOption[] o) { return GUI.Press("button", text); }
		public static string TextField(string text, params GUILayoutOption[] o) { return GUI.Field(text, text); }
		public static string PasswordField(string text, char mask, params GUILayoutOption[] o) { return GUI.Field(text, new string(mask, text.Length)); }
		public static float HorizontalSlider(float value, float left, float right, params GUILayoutOption[] o) { return GUI.Slider(value, left, right); }

		public static bool Toggle(bool value, string text, params GUILayoutOption[] o)
		{
			int n;
			string v = GUI.Value("toggle", (value ? "on" : "off") + (text == "" ? "" : " " + text), out n);
			return v == null ? value : v == "1" || v == "on" || v == "true";
		}

		// Each item is clickable by its text; the selected one is shown in brackets.
		public static int SelectionGrid(int selected, GUIContent[] items, int xCount, params GUILayoutOption[] o)
		{
			GUI.Add("grid: " + string.Join(" | ", items.Select((c, i) => i == selected ? "[" + c.text + "]" : c.text)));
			for (int i = 0; i < items.Length; i++)
				if (GUI.Press(null, items[i].text)) selected = i;
			return selected;
		}

		public static void Space(float pixels) { }
		public static void BeginHorizontal(params GUILayoutOption[] o) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] o) { }
		public static void EndVertical() { }
		/// <summary>
		/// The scroll position comes back unchanged, where Unity returns it as the user scrolls.
		/// </summary>
		public static Vector2 BeginScrollView(Vector2 position, params GUILayoutOption[] o) { return position; }
		public static void EndScrollView() { }
		public static void BeginArea(Rect r) { }
		public static void EndArea() { }
	}
}
