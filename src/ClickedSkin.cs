/*
 * A shop button for a character skin, priced by the leading digits of the character prefab's name.
 * A click equips an owned skin, or buys and equips it when there is enough cash. Equipping
 * destroys every playerTag object and spawns the new character at the positionTag object, under
 * the parentTag object, and can send it a message 0.2 s later.
 */
using UnityEngine;

public class ClickedSkin : MonoBehaviour {
	
	public GameObject characterToSpawn;
	
	public int nPrice;
	
	public UILabel priceLabel;
	
	public string playerTag;
	public string functionToCall;
	public string positionTag;
	public string parentTag;
	private GameObject delayedFunctionCallObj;
	
	private bool bClicked = false;
	
	// Use this for initialization
	void Start () {
		
		gameObject.name = characterToSpawn.name;
		
		if(CryptoPlayerPrefs.GetInt(gameObject.name) > 0) {
			priceLabel.gameObject.SetActive(false);
		}
		
		// Example: "250Ninja" gives 250. With no leading digits, TryParse fails and sets nPrice to
		// 0.
		string strNum = string.Empty;
		foreach(char c in gameObject.name) {
			if(c >= '0' && c <= '9') {
				strNum += c;
			}
			else {
				break;	
			}
		}
		
		int.TryParse(strNum,out this.nPrice);
		
		priceLabel.text = "$" + nPrice;
	}
	
	void Equip() {
		// Without a position object, the character spawns at the origin; without a parent object,
		// it has no parent.
		Vector3 spawnPos = Vector3.zero;
		Transform spawnRootTransform = null;
		GameObject[] playerObjs = GameObject.FindGameObjectsWithTag(playerTag);
		
		GameObject posObj = GameObject.FindGameObjectWithTag(positionTag);
		
		GameObject parentObj = GameObject.FindGameObjectWithTag(parentTag);
		
		if(posObj != null) {
			spawnPos = posObj.transform.position;	
		}
		
		if(parentObj != null) {
			spawnRootTransform = parentObj.transform;	
		}
		
		foreach(GameObject obj in playerObjs) {
			Destroy(obj);	
		}
		
		GameObject newChar = (GameObject)GameObject.Instantiate(characterToSpawn);		
		newChar.transform.parent = spawnRootTransform;
		newChar.transform.position = spawnPos;
		
		if(!string.IsNullOrEmpty(functionToCall)) {
			delayedFunctionCallObj = newChar;
			Invoke("DelayedFunctionCall",0.2f);
		}
	}
	
	void DelayedFunctionCall() {
		delayedFunctionCallObj.SendMessage(functionToCall);
	}
	
	void Clicked() {
		// Further clicks are ignored for 0.2 s.
		if(!bClicked) {
			if(CryptoPlayerPrefs.GetInt(gameObject.name) > 0) {
				Equip();
			}
			else if(UpdateCash.GetCash() >= nPrice) {
				
				UpdateCash.Purchase(nPrice);
				Equip();
				CryptoPlayerPrefs.SetInt(gameObject.name,1);
				
			}
			
			bClicked = true;
			
			Invoke("ResetClicked",0.2f);
		}
	}
	
	void ResetClicked() {
		bClicked = false;	
	}
	
}
