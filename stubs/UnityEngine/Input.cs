// Stand-in for Unity's Input: touches, mouse and keys fed by the host.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Tab = 9, Return = 13, Escape = 27, Space = 32 }

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal static List<Touch> pendingTouches = new List<Touch>();
		internal static List<KeyCode> pendingKeys = new List<KeyCode>();
		internal static (Vector2, bool)? pendingMouse;
		static List<KeyCode> keys = new List<KeyCode>();
		static bool bMouse, bMousePrev;

		public static Touch[] touches { get; private set; } = new Touch[0];
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static Vector3 mousePosition { get; private set; }
		/// <summary>
		/// Only button 0 is tracked, so buttons 1 and 2 always read false here, unlike Unity, which
		/// reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) => button == 0 && bMouse;
		public static bool GetMouseButtonDown(int button) => button == 0 && bMouse && !bMousePrev;
		public static bool GetMouseButtonUp(int button) => button == 0 && !bMouse && bMousePrev;
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

		internal static void NextFrame() {
			bMousePrev = bMouse;
			if (pendingMouse is (Vector2 pos, bool bDown)) {
				mousePosition = pos;
				bMouse = bDown;
				pendingMouse = null;
			}
			touches = pendingTouches.ToArray();
			pendingTouches.Clear();
			foreach (Touch t in touches) mousePosition = t.position;
			keys = pendingKeys;
			pendingKeys = new List<KeyCode>();
		}

		internal static void Reset() {
			pendingTouches.Clear();
			pendingKeys.Clear();
			pendingMouse = null;
			keys.Clear();
			touches = new Touch[0];
			mousePosition = Vector3.zero;
			bMouse = bMousePrev = false;
		}
	}
}
