// Stand-in for NGUI's UICamera and UIButtonMessage: hover state, the host's clicks and button messages.
using UnityEngine;

public class UICamera : MonoBehaviour {
	internal static GameObject s_hovered;

	public static bool IsHighlighted(GameObject go) {
		return s_hovered == go;
	}

	// Host-facing: a click on go as NGUI delivers it (hover, press, release, click); go stays hovered.
	public static void Click(GameObject go) {
		if(s_hovered != go) {
			GameObject previous = s_hovered;
			s_hovered = go;
			if(previous) previous.SendMessage("OnHover", false, SendMessageOptions.DontRequireReceiver);
			go.SendMessage("OnHover", true, SendMessageOptions.DontRequireReceiver);
		}
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}

public class UIButtonMessage : MonoBehaviour {
	public GameObject target;
	public string functionName;

	void OnClick() {
		if(enabled) (target ? target : gameObject).SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
	}
}
