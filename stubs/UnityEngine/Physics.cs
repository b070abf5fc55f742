// Stand-in for the Unity engine: plain box physics. A collider is its object's box (its scale, turned
// by its rotation, taken as an axis-aligned box).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;

		internal void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 h = transform.lossyScale / 2, c = transform.position;
			Quaternion r = transform.rotation;
			Vector3 ax = r * new Vector3(h.x, 0, 0), ay = r * new Vector3(0, h.y, 0), az = r * new Vector3(0, 0, h.z);
			Vector3 e = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x), Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
			min = c - e; max = c + e;
		}

		public Bounds bounds { get { Vector3 min, max; Box(out min, out max); return new Bounds { min = min }; } }

		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
		internal bool Sends { get { return this is CharacterController || GetComponent<Rigidbody>() != null; } }
	}

	public class BoxCollider : Collider { }

	public class CharacterController : Collider
	{
		public bool isGrounded;
		// Moves by the motion, stopping at solid boxes.
		public void Move(Vector3 motion)
		{
			if (!Live) return;
			// Unlike Unity's Move, which returns CollisionFlags, this returns nothing and has no
			// step offset or slope limit.
			isGrounded = Physics.Sweep(this, motion).y < 0;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			// There is no mass: Force mode acts as Unity's does for a body of mass 1.
			velocity += mode == ForceMode.Impulse ? force : force * Time.fixedDeltaTime;
		}

		// The force falls off with distance from the centre, to nothing at the radius.
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwards, ForceMode mode)
		{
			// A body at the centre has no direction to be pushed in.
			Vector3 d = transform.position - position;
			if (d.magnitude > radius || d.magnitude < 1e-4f) return;
			// The upwards argument is ignored; Unity lowers the explosion point by it.
			AddForce(d.normalized * (force * (1 - d.magnitude / radius)), mode);
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		const float skin = 1e-4f;

		static Collider[] Live() { return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.Live).ToArray(); }

		static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax)
		{
			return amin.x < bmax.x - skin && amax.x > bmin.x + skin && amin.y < bmax.y - skin && amax.y > bmin.y + skin && amin.z < bmax.z - skin && amax.z > bmin.z + skin;
		}

		static float Get(Vector3 v, int a) { return a == 0 ? v.x : a == 1 ? v.y : v.z; }
		static Vector3 Along(int a, float d) { return a == 0 ? new Vector3(d, 0, 0) : a == 1 ? new Vector3(0, d, 0) : new Vector3(0, 0, d); }

		// Moves a collider's object axis by axis; each axis stops where it would enter a solid box
		// that it was not already in. Returns the motion that was cut, per axis.
		internal static Vector3 Sweep(Collider self, Vector3 motion)
		{
			Collider[] solid = Live().Where(c => !c.isTrigger && c.gameObject != self.gameObject).ToArray();
			Vector3 cut = Vector3.zero;
			for (int a = 0; a < 3; a++)
			{
				float d = Get(motion, a);
				if (d == 0) continue;
				Vector3 min, max;
				self.Box(out min, out max);
				foreach (Collider o in solid)
				{
					Vector3 omin, omax;
					o.Box(out omin, out omax);
					if (Overlap(min, max, omin, omax) || !Overlap(min + Along(a, d), max + Along(a, d), omin, omax)) continue;
					d = d > 0 ? Math.Max(0, Get(omin, a) - Get(max, a)) : Math.Min(0, Get(omax, a) - Get(min, a));
				}
				self.transform.position += Along(a, d);
				if (Math.Abs(d - Get(motion, a)) > skin) cut += Along(a, Get(motion, a));
			}
			return cut;
		}

		// Moves the rigidbodies, then sends the trigger and collision messages of the boxes that
		// started or stopped overlapping.
		internal static void Step()
		{
			foreach (Rigidbody b in GameObject.all.Where(g => g.activeInHierarchy).Select(g => g.rigidbody).Where(b => b != null).ToArray())
			{
				if (b.useGravity) b.velocity += gravity * Time.fixedDeltaTime;
				Collider c = b.GetComponent<Collider>();
				// A trigger does not stop at solid boxes.
				if (c == null || c.isTrigger) { b.transform.position += b.velocity * Time.fixedDeltaTime; continue; }
				Vector3 cut = Sweep(c, b.velocity * Time.fixedDeltaTime);
				b.velocity = new Vector3(cut.x != 0 ? 0 : b.velocity.x, cut.y != 0 ? 0 : b.velocity.y, cut.z != 0 ? 0 : b.velocity.z);
			}
			Collider[] all = Live();
			var now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < all.Length; i++)
			{
				Vector3 amin, amax;
				all[i].Box(out amin, out amax);
				for (int j = i + 1; j < all.Length; j++)
				{
					if (all[i].gameObject == all[j].gameObject || !(all[i].Sends || all[j].Sends)) continue;
					Vector3 bmin, bmax;
					all[j].Box(out bmin, out bmax);
					if (Overlap(amin, amax, bmin, bmax)) now.Add(Tuple.Create(all[i], all[j]));
				}
			}
			foreach (var p in now.Where(p => !touching.Contains(p)).ToArray())
			{
				if (!p.Item1.Live || !p.Item2.Live) continue;
				if (p.Item1.isTrigger || p.Item2.isTrigger)
				{
					Engine.Send(p.Item1.gameObject, "OnTriggerEnter", p.Item2);
					Engine.Send(p.Item2.gameObject, "OnTriggerEnter", p.Item1);
				}
				else
				{
					Engine.Send(p.Item1.gameObject, "OnCollisionEnter", new Collision { collider = p.Item2 });
					Engine.Send(p.Item2.gameObject, "OnCollisionEnter", new Collision { collider = p.Item1 });
				}
			}
			foreach (var p in touching.Where(p => !now.Contains(p)).ToArray())
				if (p.Item1.Live && p.Item2.Live && (p.Item1.isTrigger || p.Item2.isTrigger))
				{
					Engine.Send(p.Item1.gameObject, "OnTriggerExit", p.Item2);
					Engine.Send(p.Item2.gameObject, "OnTriggerExit", p.Item1);
				}
			touching = now;
		}

		static float Hit(Ray ray, Collider c)
		{
			Vector3 min, max;
			c.Box(out min, out max);
			float t0 = 0, t1 = float.PositiveInfinity;
			for (int a = 0; a < 3; a++)
			{
				float o = Get(ray.origin, a), d = Get(ray.direction, a);
				// A ray that starts inside a box hits it at distance 0; Unity's raycasts skip
				// colliders they start inside.
				if (Math.Abs(d) < 1e-8f) { if (o < Get(min, a) || o > Get(max, a)) return -1; continue; }
				float ta = (Get(min, a) - o) / d, tb = (Get(max, a) - o) / d;
				t0 = Math.Max(t0, Math.Min(ta, tb)); t1 = Math.Min(t1, Math.Max(ta, tb));
			}
			return t0 <= t1 ? t0 : -1;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float distance)
		{
			return Live().Select(c => new RaycastHit { collider = c, distance = Hit(ray, c) })
				.Where(h => h.distance >= 0 && h.distance <= distance)
				.OrderBy(h => h.distance).ToArray();
		}

		// OnMouseEnter and OnMouseExit for the collider that the scene's camera shows under the mouse.
		internal static Collider hovered;
		internal static void Hover()
		{
			Camera cam = Camera.Shown;
			RaycastHit hit;
			Collider under = cam != null && Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity) ? hit.collider : null;
			if (under == hovered) return;
			if (hovered != null && hovered.Live) Engine.Send(hovered.gameObject, "OnMouseExit", null);
			if (under != null) Engine.Send(under.gameObject, "OnMouseEnter", null);
			hovered = under;
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			RaycastHit[] hits = RaycastAll(ray, distance);
			hit = hits.FirstOrDefault();
			return hits.Length > 0;
		}
	}
}
