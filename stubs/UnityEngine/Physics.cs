// Stands in for Unity's engine (colliders, rigidbodies, ray and line casts, triggers) so the scripts here can run without Unity; not Unity's code.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32,
		FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Collider : Component
	{
		internal bool on = true;
		public bool enabled { get { return on; } set { on = value; } }
		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentT) { var r = t.go.GetComponent<Rigidbody>(); if (r) return r; }
				return null;
			}
		}
		internal virtual bool Box(out Vector3 min, out Vector3 max) { min = max = Vector3.zero; return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		/// <summary>
		/// The box is axis-aligned: position and lossy scale are used, but rotation is ignored.
		/// Unity's box collider turns with its transform.
		/// </summary>
		internal override bool Box(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale, c = transform.position + Vector3.Scale(s, center);
			Vector3 h = Vector3.Scale(s, size) / 2;
			h = new Vector3(Math.Abs(h.x), Math.Abs(h.y), Math.Abs(h.z));
			min = c - h; max = c + h;
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true, isKinematic;
		public float mass = 1f;
		public RigidbodyConstraints constraints;
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		/// <summary>
		/// Velocity changes at once here, with Force and Acceleration scaled by the frame's
		/// deltaTime. Unity applies the force at the next physics step on its fixed timestep. For
		/// example, Force (10,0,0) on mass 2 at deltaTime 0.02 adds 0.1 to velocity.x.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			switch (mode)
			{
				case ForceMode.Force: velocity += force * Time.deltaTime / mass; break;
				case ForceMode.Acceleration: velocity += force * Time.deltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float d) { return origin + direction * d; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider ? collider.transform : null; } }
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Enemy" };
		public int value;
		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>(new Pairs());
		class Pairs : IEqualityComparer<(Collider, Collider)>
		{
			public bool Equals((Collider, Collider) a, (Collider, Collider) b) { return ReferenceEquals(a.Item1, b.Item1) && ReferenceEquals(a.Item2, b.Item2); }
			public int GetHashCode((Collider, Collider) p) { return RuntimeHelpers.GetHashCode(p.Item1) * 31 + RuntimeHelpers.GetHashCode(p.Item2); }
		}

		static List<Collider> Colliders(int mask)
		{
			var l = new List<Collider>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy && (mask & (1 << go.layer)) != 0)
					foreach (Component c in go.comps) if (c is Collider col && col.on && !col.destroyed) l.Add(col);
			return l;
		}

		// A ray is tested in x/y (an orthographic camera looks along z): the boxes holding the point, nearest z first.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Colliders(layerMask))
			{
				if (!c.Box(out Vector3 min, out Vector3 max)) continue;
				Vector3 o = ray.origin;
				if (o.x < min.x || o.x > max.x || o.y < min.y || o.y > max.y) continue;
				float d = ray.direction.z >= 0 ? min.z - o.z : o.z - max.z;
				// An origin inside the box counts as a hit at distance 0 here. Unity's Raycast
				// does not detect colliders that contain the ray's origin.
				if (o.z >= min.z && o.z <= max.z) d = 0;
				if (d < 0 || d > distance || d >= best) continue;
				best = d;
				hitInfo = new RaycastHit { collider = c, distance = d, point = new Vector3(o.x, o.y, o.z + (ray.direction.z >= 0 ? d : -d)) };
			}
			return hitInfo.collider != null;
		}

		// A line is tested against the boxes in x/y.
		public static bool Linecast(Vector3 start, Vector3 end) { return Linecast(start, end, out RaycastHit h, DefaultRaycastLayers); }
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask) { return Linecast(start, end, out RaycastHit h, layerMask); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { return Linecast(start, end, out hitInfo, DefaultRaycastLayers); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = 2;
			foreach (Collider c in Colliders(layerMask))
			{
				if (!c.Box(out Vector3 min, out Vector3 max)) continue;
				float t0 = 0, t1 = 1;
				if (!Slab(start.x, end.x - start.x, min.x, max.x, ref t0, ref t1) || !Slab(start.y, end.y - start.y, min.y, max.y, ref t0, ref t1)) continue;
				if (t0 >= best) continue;
				best = t0;
				hitInfo = new RaycastHit { collider = c, point = start + (end - start) * t0, distance = (end - start).magnitude * t0 };
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float s, float d, float min, float max, ref float t0, ref float t1)
		{
			if (Math.Abs(d) < 1e-9f) return s >= min && s <= max;
			float a = (min - s) / d, b = (max - s) / d;
			if (a > b) { float t = a; a = b; b = t; }
			t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
			return t0 <= t1;
		}

		// Moves rigidbodies, then sends OnTriggerEnter to both objects of each pair of boxes that started to overlap.
		internal static void Step()
		{
			float dt = Time.deltaTime;
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				var rb = go.GetComponent<Rigidbody>();
				if (!rb || rb.isKinematic) continue;
				if (rb.useGravity) rb.velocity += gravity * dt;
				Vector3 v = rb.velocity;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
				rb.velocity = v;
				go.tr.position += v * dt;
			}
			var cols = Colliders(~0);
			var boxes = new List<(Collider c, Vector3 min, Vector3 max)>();
			foreach (Collider c in cols) if (c.Box(out Vector3 a, out Vector3 b)) boxes.Add((c, a, b));
			var now = new HashSet<(Collider, Collider)>(new Pairs());
			var fresh = new List<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					var p = boxes[i]; var q = boxes[j];
					if (p.c.go == q.c.go || !Overlap(p.min, p.max, q.min, q.max)) continue;
					Rigidbody ra = p.c.attachedRigidbody, rb = q.c.attachedRigidbody;
					// Any overlap with a rigidbody on at least one side counts as a trigger
					// contact here, because there is no isTrigger flag. Unity sends OnTriggerEnter
					// only when one of the two colliders is a trigger.
					if ((!ra && !rb) || (ra && ra == rb)) continue;
					now.Add((p.c, q.c));
					if (!touching.Contains((p.c, q.c))) fresh.Add((p.c, q.c));
				}
			touching.Clear();
			touching.UnionWith(now);
			foreach (var (a, b) in fresh)
			{
				if (a && b && a.go.activeInHierarchy && b.go.activeInHierarchy) Engine.SendAll(a.go, "OnTriggerEnter", b, true);
				if (a && b && a.go.activeInHierarchy && b.go.activeInHierarchy) Engine.SendAll(b.go, "OnTriggerEnter", a, true);
			}
		}

		static bool Overlap(Vector3 a0, Vector3 a1, Vector3 b0, Vector3 b1)
		{
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}

		internal static void Clear() { touching.Clear(); }
	}
}
