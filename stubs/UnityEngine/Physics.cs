// Stand-in for the Unity engine: a small physics. Rigid bodies move under gravity in fixed steps;
// sphere and box colliders (axis-aligned) report trigger entries and collisions found along the
// whole path of a step, and raycasts hit them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public bool useGravity = true;
		public bool isKinematic;
		/// <summary>
		/// Velocity changes at once in this stub. Unity applies the force during the next physics
		/// step, so velocity reads the same until that step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force * Time.fixedDeltaTime / mass; }
		/// <summary>
		/// The mode is ignored here and torque is divided by mass rather than by the inertia
		/// tensor. Step never turns angularVelocity into rotation, unlike Unity.
		/// </summary>
		public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += torque * Time.fixedDeltaTime / mass; }
	}

	public abstract class Collider : Component
	{
		bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		public bool isTrigger;
		public PhysicMaterial material;
		internal abstract Vector3 Extents { get; }
		internal Vector3 Center { get { return transform.TransformPoint(LocalCenter); } }
		internal abstract Vector3 LocalCenter { get; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
		internal override Vector3 LocalCenter { get { return center; } }
		/// <summary>
		/// The box stays aligned to the world axes and ignores the transform's rotation, whereas
		/// Unity's box collider turns with its object.
		/// </summary>
		internal override Vector3 Extents
		{
			get { Vector3 s = Vector3.Scale(transform.lossyScale, size) * 0.5f; return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)); }
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		internal override Vector3 LocalCenter { get { return center; } }
		internal float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z))); } }
		/// <summary>
		/// This stub's sphere collides as the cube that bounds it, so it can touch things near its
		/// corners where Unity's sphere would not.
		/// </summary>
		internal override Vector3 Extents { get { float r = WorldRadius; return new Vector3(r, r, r); } }
	}

	public class PhysicMaterial : Object
	{
		public float bounciness;
	}

	public struct ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		internal static void Reset() { touching.Clear(); }

		static IEnumerable<Collider> Colliders()
		{
			foreach (GameObject g in Engine.Objects())
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is Collider && ((Collider)c).enabled && !c.destroyed) yield return (Collider)c;
		}

		// Where a segment from p along d (0..1) first enters the box [min,max]; -1 if it misses, 0 if it starts inside.
		static float Enter(Vector3 p, Vector3 d, Vector3 min, Vector3 max, out Vector3 normal)
		{
			float tMin = 0, tMax = 1;
			normal = Vector3.zero;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1e-9f)
				{
					if (p[i] < min[i] || p[i] > max[i]) return -1;
					continue;
				}
				float t1 = (min[i] - p[i]) / d[i], t2 = (max[i] - p[i]) / d[i];
				Vector3 n = Vector3.zero; n[i] = -Math.Sign(d[i]);
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				if (t1 > tMin) { tMin = t1; normal = n; }
				if (t2 < tMax) tMax = t2;
				if (tMin > tMax) return -1;
			}
			return tMin;
		}

		// Which way a point inside the box [min,max] is nearest to leaving it.
		static Vector3 Outward(Vector3 p, Vector3 min, Vector3 max)
		{
			Vector3 n = Vector3.zero;
			float best = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float toMin = p[i] - min[i], toMax = max[i] - p[i];
				if (toMin < best) { best = toMin; n = Vector3.zero; n[i] = -1; }
				if (toMax < best) { best = toMax; n = Vector3.zero; n[i] = 1; }
			}
			return n;
		}

		static float Bounciness(Collider a, Collider b)
		{
			return ((a.material == null ? 0 : a.material.bounciness) + (b.material == null ? 0 : b.material.bounciness)) / 2;
		}

		internal static void Step(float dt)
		{
			List<Collider> all = Colliders().ToList();
			foreach (GameObject g in Engine.Objects().ToList())
			{
				Rigidbody body = g.rigidbody;
				if (body == null || body.isKinematic || !g.activeInHierarchy || g.destroyed) continue;
				if (body.useGravity) body.velocity += gravity * dt;
				Collider own = g.collider;
				Vector3 start = g.transform.position;
				if (own == null || !own.enabled) { g.transform.position = start + body.velocity * dt; continue; }
				Vector3 ext = own.Extents, c0 = own.Center;
				HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
				List<Tuple<Collider, Vector3>> hits = new List<Tuple<Collider, Vector3>>();
				// Resting contacts: a body touching a solid does not move into it.
				foreach (Collider other in all)
				{
					if (other.isTrigger || other.transform.root == g.transform.root) continue;
					Vector3 oc = other.Center, oe = other.Extents + ext + new Vector3(1e-3f, 1e-3f, 1e-3f);
					if (c0.x < oc.x - oe.x || c0.x > oc.x + oe.x || c0.y < oc.y - oe.y || c0.y > oc.y + oe.y || c0.z < oc.z - oe.z || c0.z > oc.z + oe.z) continue;
					Vector3 n = Outward(c0, oc - oe, oc + oe);
					Tuple<Collider, Collider> pair = Tuple.Create(own, other);
					now.Add(pair);
					if (Vector3.Dot(body.velocity, n) < 0)
					{
						if (!touching.Contains(pair)) hits.Add(Tuple.Create(other, n));
						else body.velocity -= n * Vector3.Dot(body.velocity, n);
					}
				}
				Vector3 move = body.velocity * dt;
				float travelled = 1;
				Collider solid = null; Vector3 solidNormal = Vector3.zero;
				List<KeyValuePair<float, Collider>> entered = new List<KeyValuePair<float, Collider>>();
				foreach (Collider other in all)
				{
					if (other.transform.root == g.transform.root || other.destroyed) continue;
					Vector3 oc = other.Center, oe = other.Extents + ext;
					Vector3 n;
					float t = Enter(c0, move, oc - oe, oc + oe, out n);
					if (t < 0) continue;
					if (other.isTrigger) { entered.Add(new KeyValuePair<float, Collider>(t, other)); continue; }
					if (now.Contains(Tuple.Create(own, other)) || n == Vector3.zero) continue;
					if (t < travelled) { travelled = t; solid = other; solidNormal = n; }
				}
				foreach (KeyValuePair<float, Collider> e in entered.OrderBy(e => e.Key))
				{
					if (e.Key > travelled) break;
					Tuple<Collider, Collider> pair = Tuple.Create(own, e.Value);
					now.Add(pair);
					if (touching.Contains(pair)) continue;
					g.SendMessage("OnTriggerEnter", e.Value);
					if (!e.Value.destroyed) e.Value.gameObject.SendMessage("OnTriggerEnter", own);
				}
				if (own.destroyed || g.destroyed) continue;
				g.transform.position = start + move * travelled;
				if (solid != null) { now.Add(Tuple.Create(own, solid)); hits.Add(Tuple.Create(solid, solidNormal)); }
				foreach (Tuple<Collider, Vector3> hit in hits)
				{
					Vector3 n = hit.Item2;
					float into = Vector3.Dot(body.velocity, n);
					// Stops the motion into the surface, or turns it back as far as the two materials bounce.
					if (into < 0) body.velocity -= n * into * (1 + Bounciness(own, hit.Item1));
					Vector3 point = own.Center - Vector3.Scale(n, ext);
					g.SendMessage("OnCollisionEnter", new Collision { collider = hit.Item1, contacts = new[] { new ContactPoint { point = point } } });
					if (!hit.Item1.destroyed) hit.Item1.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = own, contacts = new[] { new ContactPoint { point = point } } });
				}
				touching.RemoveWhere(p => p.Item1 == own);
				touching.UnionWith(now);
			}
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			if (dir == Vector3.zero) return false;
			// An infinite distance is cut to 10000 units in this stub, while Unity casts without
			// limit.
			float reach = float.IsInfinity(maxDistance) ? 10000 : maxDistance, best = float.MaxValue;
			foreach (Collider c in Colliders())
			{
				Vector3 cc = c.Center, e = c.Extents, n;
				float t = Enter(origin, dir * reach, cc - e, cc + e, out n);
				// A ray that starts inside a collider does not hit it, as in Unity.
				if (t <= 0 || t * reach >= best) continue;
				best = t * reach;
				hitInfo = new RaycastHit { collider = c, point = origin + dir * best };
			}
			return hitInfo.collider != null;
		}
	}
}
