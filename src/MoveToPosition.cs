/*
 * Moves its object to a target transform over fTransitionTime seconds, optionally scaling it to
 * fLerpScale, then destroys it after fDelayDestroy.
 */
using UnityEngine;

public class MoveToPosition : MonoBehaviour {

	public Transform endPoint;

	public float fLerpScale = 1.0f;
	public float fTransitionTime;
	public float fDelayDestroy;
	float fLerp;
	Vector3 startPoint;

	public bool bLerpScale;
	Vector3 startScale;
	Vector3 endScale;

	// Use this for initialization
	void Start () 
	{
		startPoint = transform.position;
		startScale = transform.localScale;
		endScale = new Vector3(fLerpScale, fLerpScale, fLerpScale);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// With fTransitionTime 2 the factor reaches 1 after 2 seconds; Lerp clamps past 1, so the
		// object holds at the end point.
		fLerp += Time.deltaTime/fTransitionTime;
		transform.position = Vector3.Lerp(startPoint, endPoint.position, fLerp);
		if(bLerpScale)
			transform.localScale = Vector3.Lerp(startScale, endScale, fLerp);

		if(fLerp > 1.0f)
		{
			Invoke("DestroySelf", fDelayDestroy);
		}
	}

	void DestroySelf()
	{
		Destroy(gameObject);
	}
}
