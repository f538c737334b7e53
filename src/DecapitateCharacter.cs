/*
 * Sends the decapitate message to the object tagged as the player, if one exists.
 */
using UnityEngine;

public class DecapitateCharacter : MonoBehaviour {

	public string playerTag = "Player";
	public string decapitateFunction = "DoDecapitate";

	void Clicked()
	{	
		GameObject objPlayer = GameObject.FindGameObjectWithTag(playerTag);
		if(objPlayer != null)
		{
			objPlayer.SendMessage(decapitateFunction);
		}
	}
}
