using UnityEngine;

/// <summary>
/// Bomb: fFuseTime seconds after Start it pays nCash, spawns its effects, hurts the character and
/// destroys itself.
/// </summary>
public class WeaponExplode : MonoBehaviour {
	
	public int nCash;
	public float fFuseTime = 2;
	public GameObject[] spawnOnDeath;
	
	void Start () {
		Invoke("Detonate", fFuseTime);
	}
	
	void Detonate () {
		Blast(this, nCash, spawnOnDeath);
		Achievments.BlowUpTeacher();
	}
	
	/// <summary>
	/// Shared with WeaponLaunch: the payout with its floating text, the effects and the hit.
	/// </summary>
	public static void Blast(MonoBehaviour weapon, int nCash, GameObject[] spawnOnDeath) {
		Transform t = weapon.transform;
		UpdateCash.AddCash(nCash);
		UpdateCash.SpawnTextToCash(nCash.ToString(), t.position);
		
		for(int i = 0 ; i < spawnOnDeath.Length ; i++) {
			Instantiate(spawnOnDeath[i], t.position, t.rotation);
		}
		
		GameObject.FindGameObjectWithTag("Player").SendMessage("Hurt");
		Destroy(weapon.gameObject);
	}
}
