/*
 * Reacts once to a crash. Touching another Car or an ExplodeBot, or a collider of any
 * "Player"-tagged object, spawns an explosion and the optional sounds, then dissolves the car 0.3
 * s later. Only a player hit pays nCash, passes it to SpawnTextToCash, sends Hurt to that player
 * and awards an achievement. bHit stops both the trigger path and the collision path from firing
 * again.
 */
using UnityEngine;

public class Car : MonoBehaviour {
	
	public float fSpeed = 8;
	
	public float fKillTime = 6;
	
	public float fLeftSide;
	public float fRightSide;
	
	private static bool bSpawnLeft = true;
	
	public int nCash;
	
	public GameObject explosion;
	public GameObject explodeSound;
	public GameObject explodeSound2;
	
	private bool bHit = false;
	
	
	// Use this for initialization
	void Start () {
	}
	
	void KillSelf () {
		gameObject.SendMessage("DissolveAndDestroy",SendMessageOptions.DontRequireReceiver);
	}
	
	void OnTriggerEnter(Collider col) {
		if(bHit) {
			return;	
		}
		// The check uses the other collider's root, so touching any child part of a car or bot
		// counts.
		if(col.transform.root.gameObject.GetComponent<Car>() != null || col.transform.root.gameObject.GetComponent<ExplodeBot>() != null) {
			bHit = true;
		
			Instantiate(explosion,transform.position,transform.rotation);
			
			if(explodeSound) {
				Instantiate(explodeSound,transform.position,Quaternion.identity);
			}
			if(explodeSound2) {
				Instantiate(explodeSound2,transform.position,Quaternion.identity);
			}
			
			Invoke("DestroySelf",0.3f);
		}
	}
	
	void OnCollisionEnter(Collision col) {
		if(bHit) {
			return;	
		}
		
		GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
		
		bool bCollided = false;
		
		foreach(GameObject player in players) {
			Collider[] colliders = player.GetComponentsInChildren<Collider>();
			
			foreach(Collider coll in colliders) {
				if(coll == col.collider) {
					bCollided = true;	
					UpdateCash.AddCash(nCash);
					UpdateCash.SpawnTextToCash(nCash.ToString(),transform.position);
					player.SendMessage("Hurt");
					Achievments.RCTheTeacher();
					break;
				}
			}
		}
		
		if(!bCollided) {
			return;
		}
		
		bHit = true;
		
		Instantiate(explosion,transform.position,transform.rotation);
		
		if(explodeSound) {
			Instantiate(explodeSound,transform.position,Quaternion.identity);
		}
		if(explodeSound2) {
			Instantiate(explodeSound2,transform.position,Quaternion.identity);
		}
		
		Invoke("DestroySelf",0.3f);
	}
	
	/// <summary>
	/// StopMoving is sent as a message, so this class makes the rigidbody kinematic before the
	/// dissolve starts. KillSelf still works on a car that has no Dissolve receiver.
	/// </summary>
	void DestroySelf() {
		gameObject.SendMessage("StopMoving");
		KillSelf();
	}
	
	void StopMoving() {
		rigidbody.isKinematic = true;
	}

}
