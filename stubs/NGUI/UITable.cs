// Stand-in for NGUI's UITable: stacks its active children top to bottom in name order.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour {
	public const float PADDING = 100f;
	public bool repositionNow;

	void LateUpdate() {
		if(!repositionNow) return;
		repositionNow = false;
		List<Transform> children = new List<Transform>();
		foreach(Transform child in transform) {
			if(child.gameObject.activeSelf) children.Add(child);
		}
		children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		for(int i = 0; i < children.Count; i++) {
			Vector3 v = children[i].localPosition;
			v.y = -i * PADDING;
			children[i].localPosition = v;
		}
	}
}
