/*
 * Plays a random idle clip every 15–30 s with the default range, and a hurt clip after a random
 * number of Hurt calls. Start tags each child collider object "Player" unless it is tagged
 * "CharacterRoot", so other components can find any body part by that tag. Hurt also counts
 * lifetime hits in CryptoPlayerPrefs and uses that count for achievements.
 */
using UnityEngine;

public class CharacterRandomSounds : MonoBehaviour {
	
	
	public float fMaxTimeTillNewSound = 30;
	public float fMinTimeTillNewSound = 15;
	
	private float fTimeTillNewSound = 30;
	
	public AudioClip[] idle;
	public AudioClip[] hurt;
	
	public float fMinHurtTimesTillSound = 4;
	public float fMaxHurtTimesTillSound = 15;
	/// <summary>
	/// This starts at 0, so the first Hurt plays a clip. After a reset to 4.0, the next clip plays
	/// on the fifth hit (3, 2, 1, 0, -1).
	/// </summary>
	private float fHurtTimesTillSound;
	
	// Use this for initialization
	void Start () {
		Invoke("RandomSound",Random.Range(fMinTimeTillNewSound,fMaxTimeTillNewSound));
		
		Collider[] coll = gameObject.GetComponentsInChildren<Collider>();
		foreach(Collider c in coll) {
			if(c.gameObject.tag != "CharacterRoot") {
				c.gameObject.tag = "Player";
			}
		}
	}
	
	void RandomSound() {
		// If idle is empty, no new call is scheduled, so idle sounds stop for good.
		if(idle.Length > 0) {
			audio.PlayOneShot(idle[Random.Range(0,idle.Length)]);
			Invoke("RandomSound",Random.Range(fMinTimeTillNewSound,fMaxTimeTillNewSound));
		}
	}
	
	void Hurt() {
		
		fHurtTimesTillSound--;
		if(fHurtTimesTillSound < 0 && hurt.Length > 0) {
			fHurtTimesTillSound = Random.Range(fMinHurtTimesTillSound,fMaxHurtTimesTillSound);
			audio.PlayOneShot(hurt[Random.Range(0,hurt.Length)]);
		}
		
		CryptoPlayerPrefs.SetInt("PlayerHitTimes" , CryptoPlayerPrefs.GetInt("PlayerHitTimes") + 1 );

		Achievments.HitTeacher1Time();
		// The thresholds are strict: the 100-hit achievement is first called on hit 101 and is
		// called again on every later hit.
		if(CryptoPlayerPrefs.GetInt("PlayerHitTimes") > 100) {
			Achievments.HitTeacher100Time();
		}
		if(CryptoPlayerPrefs.GetInt("PlayerHitTimes") > 200) {
			Achievments.HitTeacher200Time();
		}
		if(CryptoPlayerPrefs.GetInt("PlayerHitTimes") > 500) {
			Achievments.HitTeacher500Time();
		}
		if(CryptoPlayerPrefs.GetInt("PlayerHitTimes") > 10000) {
			Achievments.HitTeacher10000Time();
		}
		if(CryptoPlayerPrefs.GetInt("PlayerHitTimes") > 100000) {
			Achievments.HitTeacher100000Time();
		}
		
	}
}
