// Stand-in for Unity's Object: names, null-on-destroy, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool bDestroyed;
		string m_szName;

		public virtual string name { get => m_szName; set => m_szName = value; }

		static bool IsNull(Object o) => (object)o == null || o.bDestroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && (object)a == b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => o is Object ob ? this == ob : o == null && IsNull(this);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().Name + ")";

		public static Object Instantiate(Object original) => Engine.Clone(original, null, Quaternion.identity);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static void Destroy(Object obj) {
			if (obj && !Engine.destroys.Contains(obj)) Engine.destroys.Add(obj);
		}
		public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
		/// <summary>
		/// This does nothing here, whereas Unity moves the object to a scene that survives scene
		/// loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object obj) { }
	}

	public static partial class Engine {
		internal static List<Object> destroys = new List<Object>();

		// Deep copy of a hierarchy; references into it are remapped to the copies.
		internal static Object Clone(Object original, Vector3? position, Quaternion rotation) {
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyTree(src, map);
			// Every instance field below Component is copied, private and unserializable ones
			// included, whereas Unity's Instantiate copies only serialized fields. References into
			// the copied hierarchy are redirected to their copies.
			foreach (KeyValuePair<object, object> kv in map)
				if (kv.Key is Component c && !(c is Transform))
					for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo fi in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							fi.SetValue(kv.Value, Remap(fi.GetValue(c), map));
			copy.name = src.name + "(Clone)";
			Transform tr = copy.transform;
			tr.localPosition = position ?? src.transform.position;
			tr.localRotation = position.HasValue ? rotation : src.transform.rotation;
			if (bLoaded) SyncTree(copy);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<object, object> map) {
			GameObject go = new GameObject(src.name);
			map[src] = go;
			go.tag = src.tag;
			go.layer = src.layer;
			go.m_bActive = src.m_bActive;
			Transform s = src.transform, d = go.transform;
			map[s] = d;
			d.localPosition = s.localPosition;
			d.localRotation = s.localRotation;
			d.localScale = s.localScale;
			foreach (Component c in src.components)
				if (!(c is Transform)) {
					Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
					cc.m_gameObject = go;
					go.components.Add(cc);
					map[c] = cc;
				}
			foreach (Transform child in s.children)
				CopyTree(child.gameObject, map).transform.SetParentRaw(d);
			return go;
		}

		static object Remap(object v, Dictionary<object, object> map) {
			if (v == null) return null;
			if (map.TryGetValue(v, out object m)) return m;
			if (v is Array a) {
				Array b = (Array)a.Clone();
				if (a.Rank == 1)
					for (int i = 0; i < a.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
				return b;
			}
			if (v is IList l && v.GetType().IsGenericType) {
				IList nl = (IList)Activator.CreateInstance(v.GetType());
				foreach (object o in l) nl.Add(Remap(o, map));
				return nl;
			}
			return v;
		}

		internal static void DestroyNow(Object obj) {
			if (!obj) return;
			if (obj is Component c) {
				Kill(c);
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null) { obj.bDestroyed = true; return; }
			foreach (Transform t in go.transform.Tree()) {
				foreach (Component cc in t.gameObject.components.ToArray()) Kill(cc);
				t.gameObject.bDestroyed = true;
				all.Remove(t.gameObject);
			}
			go.transform.SetParentRaw(null);
		}

		static void Kill(Component c) {
			if (c.bDestroyed) return;
			if (c.bOn) { c.bOn = false; Call(c, "OnDisable"); }
			if (c.bAwake) Call(c, "OnDestroy");
			c.bDestroyed = true;
			coroutines.RemoveAll(co => co.owner == c);
			invokes.RemoveAll(iv => iv.owner == c);
		}
	}
}
