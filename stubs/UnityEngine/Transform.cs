// Stand-in for Unity's Transform: local and world placement and the hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class Transform : Component, IEnumerable {
		internal List<Transform> children = new List<Transform>();
		Transform m_parent;

		internal Transform() { }

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 lossyScale => m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale);
		public Vector3 position {
			get => m_parent == null ? localPosition : m_parent.TransformPoint(localPosition);
			set => localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value);
		}
		public Quaternion rotation {
			get => m_parent == null ? localRotation : m_parent.rotation * localRotation;
			set => localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value;
		}
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;
		public Transform root => m_parent == null ? this : m_parent.root;

		// Setting keeps the world position, rotation and scale.
		public Transform parent {
			get => m_parent;
			set {
				Vector3 pos = position, scale = lossyScale;
				Quaternion rot = rotation;
				SetParentRaw(value);
				position = pos;
				rotation = rot;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
				Engine.SyncTree(gameObject);
			}
		}

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p) {
			Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = lossyScale;
			return new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		/// <summary>
		/// Only direct children whose name matches exactly are found, while Unity's Transform.Find
		/// also accepts a path such as "a/b".
		/// </summary>
		public Transform Find(string name) => children.Find(t => t.name == name);
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

		internal void SetParentRaw(Transform p) {
			m_parent?.children.Remove(this);
			m_parent = p;
			p?.children.Add(this);
		}

		// This transform and all below it, depth-first.
		internal List<Transform> Tree(List<Transform> l = null) {
			l ??= new List<Transform>();
			l.Add(this);
			foreach (Transform t in children) t.Tree(l);
			return l;
		}
	}
}
