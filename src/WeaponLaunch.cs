using UnityEngine;

/// <summary>
/// Flies from where it spawned to throwToPosition in fFlightTime seconds, then pays nCashOnComplete
/// like a bomb. SMALL models are shown twice as large in the shop.
/// </summary>
public class WeaponLaunch : MonoBehaviour {
	
	public enum eScale { NORMAL, SMALL }
	
	public eScale scaleType;
	public int nCashOnComplete;
	public Vector3 throwToPosition;
	public float fFlightTime = 1;
	public GameObject[] spawnOnDeath;
	
	Vector3 startPoint;
	float fLerp;
	
	void Start () {
		startPoint = transform.position;
	}
	
	void Update () {
		fLerp += Time.deltaTime / fFlightTime;
		transform.position = Vector3.Lerp(startPoint, throwToPosition, fLerp);
		
		if(fLerp >= 1) {
			enabled = false;
			WeaponExplode.Blast(this, nCashOnComplete, spawnOnDeath);
		}
	}
}
