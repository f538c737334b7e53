// Stand-in for Unity's Component, Behaviour and MonoBehaviour.
using System.Collections;

namespace UnityEngine {
	public class Component : Object {
		internal GameObject m_gameObject;
		internal bool bAwake, bStarted, bOn;

		public GameObject gameObject => m_gameObject;
		public Transform transform => m_gameObject.transform;
		public override string name { get => m_gameObject.name; set => m_gameObject.name = value; }
		public string tag { get => m_gameObject.tag; set => m_gameObject.tag = value; }
		internal virtual bool IsEnabled => true;

		public T GetComponent<T>() where T : Component => m_gameObject.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component => m_gameObject.GetComponentsInChildren<T>(includeInactive);
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => m_gameObject.SendMessage(methodName, value, options);
		public void SendMessage(string methodName, SendMessageOptions options) => m_gameObject.SendMessage(methodName, null, options);

		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
	}

	public class Behaviour : Component {
		bool m_bEnabled = true;
		public bool enabled {
			get => m_bEnabled;
			set { if (m_bEnabled != value) { m_bEnabled = value; Engine.Sync(this); } }
		}
		internal override bool IsEnabled => m_bEnabled;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1);
		/// <summary>
		/// Any rate is accepted here: a negative rate makes a single call and zero fires every
		/// frame, whereas Unity's InvokeRepeating rejects a rate that is not above zero.
		/// </summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.invokes.Add(new Engine.Invocation { owner = this, szName = methodName, fTime = Time.time + time, fRate = repeatRate });
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}
}
