// Stand-in for the Unity engine: objects, game objects and components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;
		public virtual string name { get { return _name; } set { _name = value; } }

		// As in Unity, a destroyed object compares equal to null and tests false.
		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (!Alive(a) && !Alive(b)) return true;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object o) { Destroy(o, 0); }
		public static void Destroy(Object o, float t) { if (Alive(o)) Engine.ScheduleDestroy(o, t); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? (o as Component).gameObject;
			g.transform.root.gameObject.kept = true;
		}

		/// <summary>
		/// Instantiating a component returns the copied game object here; Unity returns the
		/// matching component of the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject g = original as GameObject ?? (original as Component).gameObject;
			GameObject copy = GameObject.Copy(g, null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept, asset;
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name) { this.name = name; AddComponent<Transform>(); all.Add(this); }
		GameObject() { }

		// A prefab: an object outside the scene that Instantiate copies; it gets no messages.
		public static GameObject Asset(string name) { GameObject g = new GameObject(name); g.asset = true; return g; }

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value) Engine.Wake(this); else Engine.StopCoroutines(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			Component c = (Component)Activator.CreateInstance(t, true);
			c.gameObject = this;
			components.Add(c);
			if (GameObject.all.Contains(this) && Engine.running) Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>() where T : class { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }
		public void SendMessage(string method) { Engine.Send(this, method, null); }
		public void SendMessage(string method, object arg) { Engine.Send(this, method, arg); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			GameObject g = all.FirstOrDefault(o => o.name == path[0] && o.activeInHierarchy);
			// Path parts after the first are found through FindChild, active or not; Unity's Find
			// returns only active objects.
			for (int i = 1; g != null && i < path.Length; i++) g = g.transform.FindChild(path[i])?.gameObject;
			return g;
		}
		/// <summary>
		/// A tag that was never defined gives null here; Unity throws for a tag missing from its
		/// tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return all.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return all.Where(o => o.tag == tag && o.activeInHierarchy).ToArray(); }

		// Copies an object with its children and its components' fields; references into the copied
		// tree are pointed at the copies, as Unity's Instantiate does.
		internal static GameObject Copy(GameObject g, Dictionary<object, object> map)
		{
			bool top = map == null;
			map = map ?? new Dictionary<object, object>();
			GameObject c = new GameObject { name = g.name + (top ? "(Clone)" : ""), tag = g.tag, active = g.active };
			map[g] = c;
			foreach (Component comp in g.components)
			{
				Component cc = (Component)Activator.CreateInstance(comp.GetType(), true);
				map[comp] = cc;
				cc.gameObject = c;
				c.components.Add(cc);
			}
			all.Add(c);
			foreach (Transform child in g.transform.children.ToArray()) Copy(child.gameObject, map).transform.SetParentLocal(c.transform);
			for (int i = 0; i < g.components.Count; i++) g.components[i].CopyTo(c.components[i], map);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		// Unity 4's old name for the object's own active state.
		public bool active { get { return gameObject.activeSelf; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}
		static void Collect<T>(Transform t, List<T> found) where T : class
		{
			if (!t.gameObject.activeInHierarchy) return;
			found.AddRange(t.gameObject.components.Where(c => !c.destroyed).OfType<T>());
			foreach (Transform c in t.children) Collect(c, found);
		}
		public void SendMessage(string method) { gameObject.SendMessage(method); }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		// Copies the fields (own and inherited) of this component into a copy made by Instantiate.
		internal virtual void CopyTo(Component c, Dictionary<object, object> map)
		{
			// Every instance field is copied, private ones included; Unity's Instantiate copies
			// only serialized fields.
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(this);
					if (v is Material) v = ((Material)v).Clone();
					else if (v != null && map.ContainsKey(v)) v = map[v];
					f.SetValue(c, v);
				}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string method) { return StartCoroutine((System.Collections.IEnumerator)Engine.Call(this, method, null)); }
		public void Invoke(string method, float time) { Engine.AddInvoke(this, method, time, -1); }
		public void InvokeRepeating(string method, float time, float rate) { Engine.AddInvoke(this, method, time, rate); }
		public void CancelInvoke(string method) { Engine.CancelInvoke(this, method); }
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal double wakeAt;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
