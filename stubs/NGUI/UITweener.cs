// Stand-in for NGUI's tweens: TweenPosition and TweenAlpha, played forward or back over a duration.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;
	float fFactor;
	int nDirection;

	/// <summary>
	/// NGUI's Play also enables the tweener; here it only sets the direction.
	/// </summary>
	public void Play(bool forward) {
		nDirection = forward ? 1 : -1;
	}

	void Update() {
		if(nDirection == 0) return;
		fFactor = Math.Clamp(fFactor + nDirection * Time.deltaTime / duration, 0f, 1f);
		Apply(fFactor);
		if(fFactor == 0f || fFactor == 1f) nDirection = 0;
	}

	protected abstract void Apply(float f);
}

public class TweenPosition : UITweener {
	public Vector3 from, to;

	protected override void Apply(float f) {
		transform.localPosition = Vector3.Lerp(from, to, f);
	}
}

public class TweenAlpha : UITweener {
	public float from = 1f, to = 1f;

	protected override void Apply(float f) {
		GetComponent<UIWidget>().alpha = from + (to - from) * f;
	}
}
