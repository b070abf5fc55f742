// Stand-in for the Unity engine: the frame loop, messages, coroutines, invokes, destruction and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static bool running;
		internal static double now;
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Invocation> invokes = new List<Invocation>();
		static List<KeyValuePair<Object, double>> toDestroy = new List<KeyValuePair<Object, double>>();
		static string levelToLoad;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Invocation { public MonoBehaviour owner; public string method; public double at; public float rate; }

		// The host's part: builds the objects of a scene by its name.
		public static Action<string> SceneBuilder;
		// Exceptions thrown by the scripts; as in Unity they are logged and the frame goes on.
		public static List<string> Errors = new List<string>();
		public static bool QuitRequested;

		// Empties the world, as a new start of the player does.
		public static void Reset()
		{
			GameObject.all.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear(); Errors.Clear();
			now = 0; levelToLoad = null; running = false; QuitRequested = false;
			Application.levels = new List<string> { "Menu" };
			Input.Reset(); GUI.Reset(); iTween.tweens.Clear(); Physics.touching.Clear(); Physics.hovered = null;
		}

		internal static void LoadLevelRequest(string name) { levelToLoad = name; }

		// Loads a scene at once, as the player does at its start.
		public static void LoadLevelNow(string name)
		{
			Application.LoadLevel(name);
			EndFrame();
		}

		// One frame of 0.02 s of game time.
		public static void Frame()
		{
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Live())
				if (b.awoken && !b.started && Usable(b)) { b.started = true; Run(b, "Start"); }
			foreach (MonoBehaviour b in Live()) if (Usable(b)) Call(b, "FixedUpdate", null);
			Physics.Step();
			Physics.Hover();
			// The frame sends no LateUpdate, unlike Unity, which calls it on enabled behaviours
			// after Update.
			foreach (MonoBehaviour b in Live()) if (Usable(b) && b.started) Call(b, "Update", null);
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && c.wakeAt <= now + 1e-6) Advance(c);
			coroutines.RemoveAll(c => c.done);
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.at > now + 1e-6 || !invokes.Contains(i)) continue;
				if (i.rate < 0) invokes.Remove(i); else i.at += i.rate;
				if (i.owner.gameObject.activeInHierarchy) Call(i.owner, i.method, null);
			}
			iTween.Tick();
			GUI.BeginFrame();
			foreach (MonoBehaviour b in Live()) if (Usable(b) && b.started) Call(b, "OnGUI", null);
			GUI.EndFrame();
			Input.EndFrame();
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (var d in toDestroy.ToArray())
				if (d.Value <= now + 1e-6) { toDestroy.Remove(d); DestroyNow(d.Key); }
			if (levelToLoad == null) return;
			string level = levelToLoad;
			levelToLoad = null;
			foreach (GameObject g in GameObject.all.ToArray())
				if (g.transform.parent == null && !g.kept) DestroyNow(g);
			running = false;
			Application.loadedLevelName = level;
			SceneBuilder(level);
			running = true;
			foreach (GameObject g in GameObject.all.ToArray()) Wake(g);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
		}
		static bool Usable(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		// Awake for the behaviours of an object and its children that are active and not yet awake.
		internal static void Wake(GameObject g)
		{
			if (!running || !g.activeInHierarchy || g.asset) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				if (!b.awoken) { b.awoken = true; Run(b, "Awake"); }
			foreach (Transform c in g.transform.children.ToArray()) Wake(c.gameObject);
		}

		static void Run(MonoBehaviour b, string method)
		{
			object r = Call(b, method, null);
			if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r);
		}

		internal static MethodInfo Find(Type t, string method, object arg)
		{
			string key = t.FullName + "." + method + (arg == null ? "" : "(" + arg.GetType().Name + ")");
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type k = t; m == null && k != null; k = k.BaseType)
			{
				MethodInfo[] found = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == method).ToArray();
				m = found.FirstOrDefault(x => arg != null && x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
					?? found.FirstOrDefault(x => x.GetParameters().Length == 0);
			}
			return methods[key] = m;
		}

		// Calls a message by name, with its argument where the method takes one.
		internal static object Call(MonoBehaviour b, string method, object arg)
		{
			MethodInfo m = Find(b.GetType(), method, arg);
			if (m == null) return null;
			try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e)
			{
				string msg = b.GetType().Name + "." + method + ": " + e.InnerException;
				Errors.Add(msg);
				Console.Error.WriteLine("Exception in " + msg);
				return null;
			}
		}

		internal static void Send(GameObject g, string method, object arg)
		{
			if (!g) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				if (!b.destroyed) Call(b, method, arg);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e)
			{
				Errors.Add(c.owner.GetType().Name + " coroutine: " + e);
				Console.Error.WriteLine("Exception in " + c.owner.GetType().Name + " coroutine: " + e);
				more = false;
			}
			if (!more) { c.done = true; return; }
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			c.wakeAt = now + (w != null ? w.seconds : 1e-4);
		}

		internal static void StopCoroutines(GameObject g)
		{
			foreach (Coroutine c in coroutines) if (c.owner.gameObject == g || c.owner.transform.root == g.transform) c.done = true;
		}

		internal static void AddInvoke(MonoBehaviour b, string method, float time, float rate)
		{
			invokes.Add(new Invocation { owner = b, method = method, at = now + time, rate = rate });
		}
		internal static void CancelInvoke(MonoBehaviour b, string method) { invokes.RemoveAll(i => i.owner == b && i.method == method); }

		internal static void ScheduleDestroy(Object o, float t) { toDestroy.Add(new KeyValuePair<Object, double>(o, now + t)); }

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			if (g == null)
			{
				Component c = (Component)o;
				c.destroyed = true;
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy", null);
				return;
			}
			foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>())
				if (b.awoken) Call(b, "OnDestroy", null);
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			GameObject.all.Remove(g);
			coroutines.ForEach(c => { if (c.owner.gameObject == g) c.done = true; });
			invokes.RemoveAll(i => i.owner.gameObject == g);
			if (g.transform.parent != null && !g.transform.parent.destroyed) g.transform.SetParentLocal(null);
		}
	}

	public enum RuntimePlatform { WindowsEditor, WindowsPlayer, WindowsWebPlayer, Android }

	public static class Application
	{
		internal static List<string> levels = new List<string> { "Menu" };
		/// <summary>
		/// A fixed value that the host may set; Unity reports the platform the game runs on.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// The index is the order in which names were first loaded, with Menu as 0, not the order
		/// of the build settings as in Unity.
		/// </summary>
		public static int loadedLevel { get { return levels.IndexOf(loadedLevelName); } }

		public static void LoadLevel(string name)
		{
			if (!levels.Contains(name)) levels.Add(name);
			Engine.LoadLevelRequest(name);
		}
		public static void LoadLevel(int index) { LoadLevel(levels[index]); }
		/// <summary>
		/// Only sets a flag for the host, where Unity closes the player.
		/// </summary>
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Time
	{
		/// <summary>
		/// A constant 0.02 s, where Unity's deltaTime changes with each frame's real length.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log: " + message); }
		/// <summary>
		/// Draws nothing, where Unity shows the ray in the editor's Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}
}
