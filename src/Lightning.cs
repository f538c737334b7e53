/*
 * On each enable, awards nCash with floating text at its position, spawns the on-death prefabs
 * there, sends Hurt to the player-tagged object and triggers the electrocution achievement.
 */
using UnityEngine;

public class Lightning : MonoBehaviour {

	Transform player;
	public int nCash;
	public GameObject[] spawnOnDeath;
	// Use this for initialization
	void OnEnable () 
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
		UpdateCash.AddCash(nCash);
		UpdateCash.SpawnTextToCash(nCash.ToString(), transform.position);

		for(int i = 0; i < spawnOnDeath.Length; i++)
			Instantiate(spawnOnDeath[i], transform.position, transform.rotation);

		GameObject objPlayer = GameObject.FindGameObjectWithTag("Player");
		objPlayer.SendMessage("Hurt");

		Achievments.ElectrocuteTheTeacher();
	}
}
