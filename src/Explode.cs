/*
 * Every vibrateRate seconds once enabled, shifts this object by up to ±0.1 on X and Y with the
 * defaults, sets its rigidbody drag to zero and schedules the next shift.
 */
using UnityEngine;

public class Explode : MonoBehaviour {

	private Vector3 originalPosition;
	
	public float vibrateRate = 0.2f;
	public float fVibrateXRange = 0.1f;
	public float fVibrateYRange = 0.1f;
	
	void OnEnable() {
		Invoke("Vibrate",vibrateRate);
	}
	
	void Vibrate() {
		transform.position += new Vector3(Random.Range(-fVibrateXRange,fVibrateXRange),Random.Range(-fVibrateYRange,fVibrateYRange),0);
		Invoke("Vibrate",vibrateRate);
		rigidbody.angularDrag = 0;
		rigidbody.drag = 0;
	}
}
