// Stand-in for Unity's engine: the physics step, mouse picking and WWW waits of the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static partial class Engine {
		// Collider pairs that overlapped at the last physics step.
		static HashSet<(Collider, Collider)> s_touching = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// Bodies move only by velocity and gravity and pass through each other, and each new
		/// overlap gives one Enter message per side; Unity's physics also pushes bodies apart and
		/// sends Stay and Exit messages.
		/// </summary>
		static partial void PhysicsStep() {
			foreach(Rigidbody rb in Active<Rigidbody>()) {
				if(rb.isKinematic)
					continue;
				if(rb.useGravity)
					rb.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
				rb.transform.position += rb.velocity * Time.deltaTime;
			}

			List<Collider> cols = Active<Collider>().FindAll(c => c.enabled);
			int n = cols.Count;
			Vector3[] vMins = new Vector3[n], vMaxs = new Vector3[n];
			bool[] bMoving = new bool[n];
			for(int i = 0; i < n; i++) {
				cols[i].GetBox(out vMins[i], out vMaxs[i]);
				Rigidbody rb = cols[i].Body();
				bMoving[i] = rb != null && !rb.isKinematic;
			}
			HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> fresh = new List<(Collider, Collider)>();
			for(int i = 0; i < n; i++) {
				for(int j = i + 1; j < n; j++) {
					if(!(bMoving[i] || bMoving[j]) || cols[i].transform.root == cols[j].transform.root)
						continue;
					bool bOverlap = true;
					for(int k = 0; k < 3; k++)
						bOverlap &= Axis(vMins[i], k) < Axis(vMaxs[j], k) && Axis(vMins[j], k) < Axis(vMaxs[i], k);
					if(!bOverlap)
						continue;
					touching.Add((cols[i], cols[j]));
					if(!s_touching.Contains((cols[i], cols[j])) && !s_touching.Contains((cols[j], cols[i])))
						fresh.Add((cols[i], cols[j]));
				}
			}
			s_touching = touching;
			foreach((Collider a, Collider b) in fresh) {
				bool bTrigger = a.isTrigger || b.isTrigger;
				Report(a, b, bTrigger);
				Report(b, a, bTrigger);
			}
		}

		// Sends the contact to the collider's object and to its body's object when that differs.
		static void Report(Collider self, Collider other, bool bTrigger) {
			if(self == null)
				return;
			string szMsg = bTrigger ? "OnTriggerEnter" : "OnCollisionEnter";
			object arg = bTrigger ? (object)other : new Collision { collider = other };
			GameObject go = self.gameObject;
			Rigidbody rb = self.Body();
			go.SendMessage(szMsg, arg, SendMessageOptions.DontRequireReceiver);
			if(rb != null && rb.gameObject != go)
				rb.gameObject.SendMessage(szMsg, arg, SendMessageOptions.DontRequireReceiver);
		}

		static partial void MouseTarget(Vector3 mousePosition, ref GameObject target) {
			Camera cam = Camera.main;
			RaycastHit hit;
			if(cam != null && Physics.Raycast(cam.ScreenPointToRay(mousePosition), out hit))
				target = hit.collider.gameObject;
		}

		static partial void IsWaiting(object yielded, ref bool bWaiting) {
			WWW www = yielded as WWW;
			if(www != null) {
				www.Wait();
				bWaiting = false;
			}
		}

		static partial void ResetLeaf() {
			s_touching.Clear();
			RenderTexture.active = null;
		}

		// Components of type T on active scene objects, in scene order.
		internal static List<T> Active<T>() where T : Component {
			List<T> l = new List<T>();
			foreach(GameObject go in Scene())
				if(go.activeInHierarchy)
					foreach(Component c in go.components)
						if(c is T t)
							l.Add(t);
			return l;
		}

		internal static float Axis(Vector3 v, int i) {
			return i == 0 ? v.x : i == 1 ? v.y : v.z;
		}
	}
}
