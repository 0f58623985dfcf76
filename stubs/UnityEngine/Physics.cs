// Stands in for Unity: colliders, Rigidbody and Physics queries (no rigid-body simulation).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public new Rigidbody rigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.gameObject.rigidbody) return t.gameObject.rigidbody;
				return null;
			}
		}
		// Distance along the ray to where it enters; negative when it misses or starts inside.
		internal abstract float Enter(Ray ray);
		internal abstract float DistanceTo(Vector3 point);
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override float Enter(Ray ray)
		{
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { size.x / 2, size.y / 2, size.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f) { if (Math.Abs(os[i]) > hs[i]) return -1; continue; }
				float t1 = (-hs[i] - os[i]) / ds[i], t2 = (hs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near > 0 ? near : -1;
		}
		internal override float DistanceTo(Vector3 point)
		{
			Vector3 p = transform.InverseTransformPoint(point) - center;
			Vector3 c = new Vector3(Mathf.Clamp(p.x, -size.x / 2, size.x / 2), Mathf.Clamp(p.y, -size.y / 2, size.y / 2), Mathf.Clamp(p.z, -size.z / 2, size.z / 2));
			return Vector3.Distance(transform.TransformPoint(c + center), point);
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		float worldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		internal override float Enter(Ray ray)
		{
			Vector3 oc = ray.origin - transform.TransformPoint(center);
			float r = worldRadius, b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - r * r;
			if (c <= 0) return -1;
			float disc = b * b - c;
			if (disc < 0) return -1;
			float t = -b - (float)Math.Sqrt(disc);
			return t > 0 ? t : -1;
		}
		internal override float DistanceTo(Vector3 point) { return Math.Max(0, Vector3.Distance(point, transform.TransformPoint(center)) - worldRadius); }
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public Vector3 velocity;
		public float drag;
		public float mass = 1;

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			Vector3 d = transform.position - from;
			float dist = d.magnitude;
			if (dist > explosionRadius) return;
			// Velocity changes at once by force over mass, as an impulse, while Unity's default
			// mode applies the explosion as a force during the physics step.
			velocity += d.normalized * (explosionForce * (1 - dist / explosionRadius) / mass);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray.origin, ray.direction, out hitInfo, Mathf.Infinity); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray.origin, ray.direction, out hitInfo, distance); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			Ray ray = new Ray(origin, direction);
			hitInfo = new RaycastHit { distance = distance };
			bool hit = false;
			foreach (Collider c in Engine.Colliders())
			{
				float t = c.Enter(ray);
				if (t >= 0 && t <= hitInfo.distance)
				{
					hitInfo = new RaycastHit { distance = t, point = ray.GetPoint(t), collider = c };
					hit = true;
				}
			}
			return hit;
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> list = new List<Collider>();
			foreach (Collider c in Engine.Colliders()) if (c.DistanceTo(position) <= radius) list.Add(c);
			return list.ToArray();
		}
	}
}
