// Stand-in for Unity's GameObject: components, tags, activation and messages.
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool m_bActive = true, bPrefab;

		public GameObject(string name = "New Game Object") {
			this.name = name;
			transform = new Transform();
			transform.m_gameObject = this;
			components.Add(transform);
			Engine.all.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		string m_szTag = "Untagged";
		// Unity refuses a null tag.
		public string tag { get => m_szTag; set => m_szTag = value ?? throw new System.ArgumentNullException("tag"); }
		public int layer { get; set; }
		public bool activeSelf => m_bActive;
		public bool activeInHierarchy => m_bActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool bActive) {
			if (m_bActive == bActive) return;
			m_bActive = bActive;
			Engine.SyncTree(this);
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component {
			List<T> l = new List<T>();
			foreach (Transform tr in transform.Tree())
				if (includeInactive || tr.gameObject.activeInHierarchy)
					foreach (Component c in tr.gameObject.components)
						if (c is T t) l.Add(t);
			return l.ToArray();
		}

		public T AddComponent<T>() where T : Component {
			T c = (T)System.Activator.CreateInstance(typeof(T), true);
			c.m_gameObject = this;
			components.Add(c);
			Engine.Sync(c);
			return c;
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool bFound = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.bDestroyed) bFound |= Engine.Call(c, methodName, value);
			if (!bFound && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();

		public static GameObject FindGameObjectWithTag(string tag) {
			GameObject[] a = FindGameObjectsWithTag(tag);
			return a.Length > 0 ? a[0] : null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here, and null from
		/// FindGameObjectWithTag, unlike Unity, which throws for a tag missing from the project's
		/// tag list.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Engine.Scene().FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
	}
}
