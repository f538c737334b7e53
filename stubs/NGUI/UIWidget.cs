// Stand-in for NGUI's widgets: UIWidget (alpha), UILabel (text) and UISprite.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public float alpha = 1f;
}

public class UILabel : UIWidget {
	public string text;
}

public class UISprite : UIWidget {
}
