// Stand-in for Unity's physics: bodies, box colliders, collisions and raycasts.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float drag, angularDrag;
	}

	/// <summary>
	/// Has no members here, unlike Unity's Joint, which links its body to another through fields
	/// such as connectedBody.
	/// </summary>
	public class Joint : Component {
	}

	public abstract class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;

		// World-space axis-aligned box; rotation is ignored.
		internal abstract void GetBox(out Vector3 vMin, out Vector3 vMax);

		// First Rigidbody on this object or its parents.
		internal Rigidbody Body() {
			for(Transform t = transform; t != null; t = t.parent) {
				Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
				if(rb != null)
					return rb;
			}
			return null;
		}
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override void GetBox(out Vector3 vMin, out Vector3 vMax) {
			Vector3 vScale = transform.lossyScale;
			Vector3 vCenter = transform.position + Vector3.Scale(center, vScale);
			Vector3 vHalf = Vector3.Scale(size, vScale) * 0.5f;
			vHalf = new Vector3(MathF.Abs(vHalf.x), MathF.Abs(vHalf.y), MathF.Abs(vHalf.z));
			vMin = vCenter - vHalf;
			vMax = vCenter + vHalf;
		}
	}

	/// <summary>
	/// Only the collider is carried here, while Unity's Collision also gives contacts,
	/// relativeVelocity and rigidbody.
	/// </summary>
	public class Collision {
		public Collider collider;
	}

	public struct RaycastHit {
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics {
		public static bool Raycast(Ray ray) {
			RaycastHit hit;
			return Raycast(ray, out hit);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			float fBest = float.MaxValue;
			Vector3 o = ray.origin, d = ray.direction;
			foreach(Collider c in Engine.Active<Collider>()) {
				if(!c.enabled)
					continue;
				Vector3 vMin, vMax;
				c.GetBox(out vMin, out vMax);
				float fNear = float.MinValue, fFar = float.MaxValue;
				bool bMiss = false;
				for(int i = 0; i < 3 && !bMiss; i++) {
					float fO = Engine.Axis(o, i), fD = Engine.Axis(d, i);
					float fLo = Engine.Axis(vMin, i), fHi = Engine.Axis(vMax, i);
					if(MathF.Abs(fD) < 1e-9f) {
						bMiss = fO < fLo || fO > fHi;
						continue;
					}
					float t1 = (fLo - fO) / fD, t2 = (fHi - fO) / fD;
					fNear = MathF.Max(fNear, MathF.Min(t1, t2));
					fFar = MathF.Min(fFar, MathF.Max(t1, t2));
				}
				// A ray that starts inside a collider does not hit it, as in Unity.
				if(!bMiss && fNear <= fFar && fNear >= 0 && fNear < fBest) {
					fBest = fNear;
					hit.collider = c;
					hit.distance = fNear;
					hit.point = o + d * fNear;
				}
			}
			return hit.collider != null;
		}
	}
}
