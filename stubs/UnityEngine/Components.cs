// Stand-in for the Unity engine: audio, animation, renderer, light, camera and text components and
// their assets. They keep their state (clip, volume, colour, text) and draw or sound nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;
		public AudioClip lastOneShot;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { lastOneShot = c; }
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;
		public AnimationState this[string name]
		{
			// A name with no state gives a new state with speed 1 in this stub, unlike Unity,
			// which gives null.
			get { AnimationState s; if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState(); return s; }
		}
		/// <summary>
		/// Returns true whatever the name, where Unity returns false when it cannot play the
		/// animation.
		/// </summary>
		public bool Play(string name) { playing = name; return true; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string property, Vector2 offset) { offsets[property] = offset; }
		internal Material Clone() { Material m = (Material)MemberwiseClone(); m.offsets = new Dictionary<string, Vector2>(offsets); return m; }
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	// An orthographic camera looking along its forward axis.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		// The scene's camera: the first one that is switched on.
		internal static Camera Shown { get { return GameObject.all.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 o = transform.position + transform.right * ((p.x - Screen.width / 2f) * unit) + transform.up * ((p.y - Screen.height / 2f) * unit);
			return new Ray(o, transform.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			float unit = 2 * orthographicSize / Screen.height;
			Vector3 d = w - transform.position;
			return new Vector3(Vector3.Dot(d, transform.right) / unit + Screen.width / 2f, Vector3.Dot(d, transform.up) / unit + Screen.height / 2f, Vector3.Dot(d, transform.forward));
		}
	}
}
