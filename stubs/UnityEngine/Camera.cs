// Stand-in for Unity's Camera: perspective and orthographic projection from its transform.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public bool orthographic;
		public float orthographicSize = 5;
		public RenderTexture targetTexture;
		float fAspect;

		// Screen.width / Screen.height until something sets it.
		public float aspect {
			get { return fAspect > 0 ? fAspect : (float)Screen.width / Screen.height; }
			set { fAspect = value; }
		}

		public static Camera main {
			get {
				foreach(Camera c in allCameras)
					if(c.gameObject.tag == "MainCamera")
						return c;
				return null;
			}
		}

		public static Camera[] allCameras {
			get {
				return Engine.Active<Camera>().FindAll(c => c.enabled).ToArray();
			}
		}

		// Half extents of the view at distance 1 (perspective) or of the view box (orthographic).
		Vector2 HalfView() {
			float fHalf = orthographic ? orthographicSize : MathF.Tan(fieldOfView * MathF.PI / 360);
			return new Vector2(fHalf * aspect, fHalf);
		}

		public Vector3 WorldToViewportPoint(Vector3 position) {
			Transform t = transform;
			Vector3 d = position - t.position;
			float fZ = Vector3.Dot(d, t.forward);
			Vector2 vHalf = HalfView();
			float fDiv = orthographic ? 1 : fZ;
			return new Vector3(0.5f + Vector3.Dot(d, t.right) / (fDiv * vHalf.x) * 0.5f,
				0.5f + Vector3.Dot(d, t.up) / (fDiv * vHalf.y) * 0.5f, fZ);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position) {
			Transform t = transform;
			Vector2 vHalf = HalfView();
			float fMul = orthographic ? 1 : position.z;
			return t.position + t.right * ((position.x - 0.5f) * 2 * vHalf.x * fMul)
				+ t.up * ((position.y - 0.5f) * 2 * vHalf.y * fMul) + t.forward * position.z;
		}

		/// <summary>
		/// Divides by Screen.width and Screen.height even when targetTexture is set, and starts the
		/// ray at the camera position, whereas Unity uses the camera's pixel size and starts the
		/// ray on the near clip plane.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 v = new Vector3(position.x / Screen.width, position.y / Screen.height, 0);
			Vector3 vOrigin = ViewportToWorldPoint(v);
			v.z = 1;
			return new Ray(vOrigin, ViewportToWorldPoint(v) - vOrigin);
		}
	}
}
