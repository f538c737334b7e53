// Stand-in for Unity's player loop: lifecycle, frames, Invoke, coroutines and the host's controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public static partial class Engine {
		public const float fStep = 1f / 30f;
		public static bool bQuit { get; internal set; }

		internal class Invocation {
			public MonoBehaviour owner;
			public string szName;
			public float fTime, fRate;
		}

		internal static List<GameObject> all = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool bLoaded;
		static int nFrame;
		static GameObject mouseTarget;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static partial void PhysicsStep();
		static partial void MouseTarget(Vector3 mousePosition, ref GameObject target);
		static partial void IsWaiting(object yielded, ref bool bWaiting);
		static partial void ResetLeaf();
		static partial void ResetPlugins();

		public static void Reset() {
			foreach (GameObject go in all) {
				go.bDestroyed = true;
				foreach (Component c in go.components) c.bDestroyed = true;
			}
			all.Clear();
			destroys.Clear();
			invokes.Clear();
			coroutines.Clear();
			Resources.paths.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			bLoaded = false;
			bQuit = false;
			nFrame = 0;
			mouseTarget = null;
			Input.Reset();
			PlayerPrefs.Use(null);
			Screen.width = 640;
			Screen.height = 960;
			Random.seed = 0;
			Application.dataPath = Directory.GetCurrentDirectory();
			ResetLeaf();
			ResetPlugins();
		}

		public static void Run(float fSeconds) {
			int n = Math.Max(1, (int)Math.Ceiling(fSeconds / fStep - 0.001));
			for (int i = 0; i < n; i++) Frame();
		}

		public static void MakePrefab(GameObject go, string szResourcesPath = null) {
			foreach (Transform t in go.transform.Tree()) t.gameObject.bPrefab = true;
			if (szResourcesPath == null) return;
			if (!Resources.paths.ContainsKey(szResourcesPath)) Resources.paths[szResourcesPath] = new List<Object>();
			Resources.paths[szResourcesPath].Add(go);
		}

		public static void Touch(int nFingerId, Vector2 pos, TouchPhase phase) =>
			Input.pendingTouches.Add(new Touch { fingerId = nFingerId, position = pos, phase = phase });
		public static void Mouse(Vector2 pos, bool bDown) => Input.pendingMouse = (pos, bDown);
		public static void Key(KeyCode key) => Input.pendingKeys.Add(key);
		public static void UsePrefsFile(string szPath) => PlayerPrefs.Use(szPath);

		// Scene objects (no prefabs), roots in creation order, each before its children.
		public static List<GameObject> Scene() {
			List<Transform> l = new List<Transform>();
			foreach (GameObject go in all)
				if (go.transform.parent == null && !go.bPrefab) go.transform.Tree(l);
			return l.ConvertAll(t => t.gameObject);
		}

		static List<Component> Components() {
			List<Component> l = new List<Component>();
			foreach (GameObject go in Scene()) l.AddRange(go.components);
			return l;
		}

		internal static void SyncTree(GameObject go) {
			foreach (Transform t in go.transform.Tree())
				foreach (Component c in t.gameObject.components.ToArray()) Sync(c);
		}

		// Brings a component's Awake/OnEnable/OnDisable state in line with its object.
		internal static void Sync(Component c) {
			GameObject go = c.gameObject;
			if (!bLoaded || c.bDestroyed || go.bPrefab) return;
			if (!go.activeInHierarchy) {
				foreach (Coroutine co in coroutines) if (co.owner == c) co.bDone = true;
			}
			else if (!c.bAwake) {
				c.bAwake = true;
				Call(c, "Awake");
			}
			bool bOn = go.activeInHierarchy && c.IsEnabled && !c.bDestroyed;
			if (bOn != c.bOn) {
				c.bOn = bOn;
				Call(c, bOn ? "OnEnable" : "OnDisable");
			}
		}

		internal static bool Call(Component c, string szName, object value = null) {
			if (!methods.TryGetValue((c.GetType(), szName), out MethodInfo mi)) {
				for (Type t = c.GetType(); mi == null && t != null; t = t.BaseType)
					mi = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
						m => m.Name == szName && m.GetParameters().Length <= 1);
				methods[(c.GetType(), szName)] = mi;
			}
			if (mi == null) return false;
			object r = mi.Invoke(c, BindingFlags.DoNotWrapExceptions, null, mi.GetParameters().Length == 1 ? new[] { value } : null, null);
			if (r is IEnumerator e) StartCoroutine((MonoBehaviour)c, e);
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator e) {
			Coroutine co = new Coroutine { e = e, owner = owner };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co) {
			co.nFrame = nFrame;
			if (!co.e.MoveNext()) co.bDone = true;
			else if (co.e.Current is WaitForSeconds w) co.fWake = Time.time + w.fSeconds;
		}

		static bool Ready(Coroutine co) {
			object y = co.e.Current;
			if (co.nFrame == nFrame || y is WaitForEndOfFrame) return false;
			if (y is WaitForSeconds) return Time.time + 1e-4f >= co.fWake;
			if (y is Coroutine c) return c.bDone;
			bool bWaiting = false;
			if (y != null) IsWaiting(y, ref bWaiting);
			return !bWaiting;
		}

		static void StepCoroutines(bool bEndOfFrame) {
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.bDone && !co.owner.bDestroyed && (bEndOfFrame ? co.e.Current is WaitForEndOfFrame : Ready(co))) Step(co);
			coroutines.RemoveAll(co => co.bDone || co.owner.bDestroyed);
		}

		static bool Pending(Component c) => destroys.Contains(c) || destroys.Contains(c.gameObject);

		/// <summary>
		/// Time.deltaTime is always fStep times timeScale, a fixed 1/30 s, rather than measured
		/// frame time as in Unity, and no FixedUpdate or OnGUI is ever called.
		/// </summary>
		public static void Frame() {
			nFrame++;
			Input.NextFrame();
			Time.deltaTime = fStep * Time.timeScale;
			Time.time += Time.deltaTime;
			if (!bLoaded) {
				bLoaded = true;
				foreach (Component c in Components()) Sync(c);
			}
			foreach (Component c in Components())
				if (c.bOn && !c.bStarted && !Pending(c)) {
					c.bStarted = true;
					Call(c, "Start");
				}
			PhysicsStep();
			MouseMessages();
			foreach (Component c in Components())
				if (c.bStarted && c.bOn) Call(c, "Update");
			foreach (Invocation iv in invokes.ToArray()) {
				if (iv.owner.bDestroyed) invokes.Remove(iv);
				else if (iv.fTime <= Time.time + 1e-4f) {
					if (iv.fRate < 0) invokes.Remove(iv);
					else iv.fTime += iv.fRate;
					Call(iv.owner, iv.szName);
				}
			}
			StepCoroutines(false);
			foreach (Component c in Components())
				if (c.bStarted && c.bOn) Call(c, "LateUpdate");
			StepCoroutines(true);
			while (destroys.Count > 0) {
				Object o = destroys[0];
				destroys.RemoveAt(0);
				DestroyNow(o);
			}
		}

		/// <summary>
		/// Only OnMouseDown, OnMouseDrag and OnMouseUp are sent, to the object hit at the press,
		/// whereas Unity also sends OnMouseEnter, OnMouseOver, OnMouseExit and OnMouseUpAsButton.
		/// </summary>
		static void MouseMessages() {
			if (Input.GetMouseButtonDown(0)) {
				GameObject target = null;
				MouseTarget(Input.mousePosition, ref target);
				mouseTarget = target;
				if (target) target.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			}
			else if (Input.GetMouseButton(0) && mouseTarget) mouseTarget.SendMessage("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
			if (Input.GetMouseButtonUp(0) && mouseTarget) mouseTarget.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
		}
	}
}
