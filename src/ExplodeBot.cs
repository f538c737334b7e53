/*
 * Blows up on touching the player's colliders or any Car or ExplodeBot. It spawns an explosion and
 * the spawnOnDeath prefabs, pays nCash and passes it to SpawnTextToCash, destroys itself and
 * awards an achievement. The player's colliders are cached in OnEnable from the first
 * "Player"-tagged object found, so only colliders that existed then count as the player.
 */
using UnityEngine;

public class ExplodeBot : MonoBehaviour {
	
	public float fSpeed = 5f;
	
	public float[] startX;
	
	public GameObject explodePref;
	
	public Vector2 minmax;
	
	public int nCash;
	
	private Transform player;
	
	private Collider[] colliders;
	
	public GameObject[] spawnOnDeath;
	
	private bool bDestroyed = false;
	
	void OnEnable () {
		player = GameObject.FindGameObjectWithTag("Player").transform;
		colliders = player.GetComponentsInChildren<Collider>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Every destruction while a character exists counts as a hit, including destruction by another car.
	/// </summary>
	void OnDestroy() {
		GameObject usr = GameObject.FindGameObjectWithTag("Player");
		if(usr != null)
			usr.SendMessage("Hurt");
	}
	
	void OnCollisionEnter(Collision col) {
		// Destroy takes effect at the end of the frame, so this flag stops a second collision in
		// the same frame from paying again.
		if(bDestroyed)
			return;
		
		for(int i = 0 ; i < colliders.Length ; i++) {
			if(colliders[i] == col.collider) {
				Instantiate(explodePref,transform.position,transform.rotation);
				UpdateCash.AddCash(nCash);
				UpdateCash.SpawnTextToCash(nCash.ToString(),transform.position);
				
				for(int j = 0 ; j < spawnOnDeath.Length ; j++) {
					Instantiate(spawnOnDeath[j],transform.position,transform.rotation);
				}
				
				Destroy(gameObject);
				bDestroyed = true;
				
				Achievments.BlowUpTeacher();
				return;
			}
		}
		// The check uses the other collider's root, so any part of a car or bot counts. This path
		// pays the same as a player hit.
		if(col.collider.transform.root.gameObject.GetComponent<Car>() != null || col.collider.transform.root.gameObject.GetComponent<ExplodeBot>() != null) {
			Instantiate(explodePref,transform.position,transform.rotation);

			UpdateCash.SpawnTextToCash(nCash.ToString(),transform.position);
			UpdateCash.AddCash(nCash);
			for(int j = 0 ; j < spawnOnDeath.Length ; j++) {
				Instantiate(spawnOnDeath[j],transform.position,transform.rotation);
			}
			
			Destroy(gameObject);
			bDestroyed = true;
			
			Achievments.BlowUpTeacher();
		}
	}
}
