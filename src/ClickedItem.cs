/*
 * A shop button for one spawnable item. Its price is set 0.2 s after Awake from the item's cash
 * value times 500. Clicked buys the item, or, once it is owned, equips it and spawns it near a
 * random player through ClickedInScene. Equip stores the item in SceneManager statics and in the
 * "WeaponEquiped" preference, which Awake reads to restore the saved weapon; the object named
 * "500" marks itself owned.
 */
using UnityEngine;

public class ClickedItem : MonoBehaviour {
	
	public GameObject objToActiveOnClick;
	
	public int nPrice;
	
	public UILabel priceLabel;
	
	public bool usePrefPosition;
	public bool usePrefZ;
	public bool usePrefY;
	
	private int poolID;
	
	private bool bFirstClick = true;

	public Vector2 randomX = new Vector2(-12,12);
	public Vector2 randomY = new Vector2(10,12);

	
	// Use this for initialization
	void Awake () {
		if(gameObject.name == "500") {
			CryptoPlayerPrefs.SetInt("500",1);	
		}
		
		// When "Def" is saved, every owned weapon equips here and the last one to run wins. The
		// saved value is then put back, so Awake never changes it.
		if(gameObject.name == "500" || (gameObject.tag == "Weapon" && CryptoPlayerPrefs.GetInt(gameObject.name) > 0 && (CryptoPlayerPrefs.GetString("WeaponEquiped","Def") == gameObject.name || CryptoPlayerPrefs.GetString("WeaponEquiped","Def") == "Def"))) {
			string previousEquiped = CryptoPlayerPrefs.GetString("WeaponEquiped","Def");
			Equip();
			CryptoPlayerPrefs.SetString("WeaponEquiped",previousEquiped);
		}
		
		Invoke("DelayAwake",0.2f);
	}
	
	/// <summary>
	/// If the template has several of these components, the later check wins; with none, the
	/// inspector nPrice is kept. Example: a Car with nCash 3 costs 1500 and shows "$1500".
	/// </summary>
	void DelayAwake () {
		Car car = objToActiveOnClick.GetComponent<Car>();
		ExplodeBot bot = objToActiveOnClick.GetComponent<ExplodeBot>();
		WeaponExplode weaponExplode = objToActiveOnClick.GetComponent<WeaponExplode>();
		WeaponLaunch weaponLaunch = objToActiveOnClick.GetComponent<WeaponLaunch>();
		Lightning lightning = objToActiveOnClick.GetComponent<Lightning>();
		
		if(car != null) {
			nPrice = car.nCash;	
		}
		if(bot != null) {
			nPrice = bot.nCash;	
		}
		if(weaponExplode != null) {
			nPrice = weaponExplode.nCash;	
		}
		if(weaponLaunch != null) {
			nPrice = weaponLaunch.nCashOnComplete;	
		}
		if(lightning != null) {
			nPrice = lightning.nCash;	
		}
		
		nPrice *= 500;
		
		priceLabel.text = "$" + nPrice;
		
		if(gameObject.name == "500") {
			CryptoPlayerPrefs.SetInt("500",1);	
		}
		
		// Unlike Awake, this path leaves the preference set to this weapon's name.
		if(gameObject.tag == "Weapon") {
			if(CryptoPlayerPrefs.GetInt(gameObject.name) > 0) {
				if(CryptoPlayerPrefs.GetString("WeaponEquiped","Def") == gameObject.name || CryptoPlayerPrefs.GetString("WeaponEquiped","Def") == "Def") {
				//equip
					Equip();
				}
				
			}
		}
	}
	
	public void UpdateName() {
		priceLabel.text = "$" + nPrice;
	}
	
	void Equip() {
		SceneManager.objectToSpawn = objToActiveOnClick;
		SceneManager.clickedItem = this;
		CryptoPlayerPrefs.SetString("WeaponEquiped",gameObject.name);
	}
	
	void Clicked() {
		if(CryptoPlayerPrefs.GetInt(gameObject.name) > 0) {
			Equip();
			
			
			GameObject[] playerObjs = GameObject.FindGameObjectsWithTag("Player");

	
			// Picks one "Player"-tagged object at random, which may be a single body part.
			Transform player = playerObjs[Random.Range(0,playerObjs.Length)].transform;
	
			Vector3 spawnPos = objToActiveOnClick.transform.position;
			
			if(!usePrefPosition) {
				// Example: with randomX (-12,12) and randomY (10,12), the point lands up to 12
				// units to either side of the player and 10–12 units above it, along the player's
				// own axes.
				spawnPos = player.position + player.right*Random.Range(randomX.x,randomX.y) + player.up*Random.Range(randomY.x,randomY.y);
			}
			
			if(usePrefZ) {
				spawnPos.z = objToActiveOnClick.transform.position.z;
			}
			
			if(usePrefY) {
				spawnPos.y = objToActiveOnClick.transform.position.y;
			}
			
			// A WeaponLaunch item spawns at the player whatever the flags say, and that point also
			// becomes its throw target.
			WeaponLaunch launch = objToActiveOnClick.GetComponent<WeaponLaunch>();
			if(launch) {
				spawnPos = player.position;
			}
			
			ClickedInScene(spawnPos);
		}
		else if(UpdateCash.GetCash() >= nPrice) {
			
			UpdateCash.Purchase(nPrice);
			Equip();
			CryptoPlayerPrefs.SetInt(gameObject.name,1);
		}
	}
	
	/// <summary>
	/// Every 51st spawn without ad removal shows a full-screen ad, picking Chartboost or Unity at
	/// random. The counter lives in CryptoPlayerPrefs, like the ad-removal flag.
	/// </summary>
	public void ClickedInScene(Vector3 point) {
		
		bFirstClick = false;
		
		PPPromoBinding.triggerCustomEvent("SpawnObject");
		
		
		if(CryptoPlayerPrefs.GetInt("AdRemoval") <= 0) {

		CryptoPlayerPrefs.SetInt("SpawnSceneItem",CryptoPlayerPrefs.GetInt("SpawnSceneItem") + 1);
		if(CryptoPlayerPrefs.GetInt("SpawnSceneItem") > 50) {
			CryptoPlayerPrefs.SetInt("SpawnSceneItem",0);
			print("showing chartboost");
			
			AdsManager.ShowFullScreenAd(Random.Range(0,2) == 0);
		}
		
		}
		
		Vector3 spawnPos = objToActiveOnClick.transform.position;
			
		if(!usePrefPosition) {
			spawnPos = point;
		}
		
		if(usePrefZ) {
			spawnPos.z = objToActiveOnClick.transform.position.z;
		}
		
		if(usePrefY) {
			spawnPos.y = objToActiveOnClick.transform.position.y;
		}
		
		// The target is set on the template before cloning, so the clone copies it.
		WeaponLaunch launch = objToActiveOnClick.GetComponent<WeaponLaunch>();
		if(launch) {
			launch.throwToPosition = point;
		}
		
		GameObject obj = (GameObject)GameObject.Instantiate(objToActiveOnClick,spawnPos,objToActiveOnClick.transform.rotation);
		obj.SetActive(true);
		
		if(obj.rigidbody != null) {
			obj.rigidbody.drag = 0;
			obj.rigidbody.angularDrag = 0.05f;
		}
		
		// Inactive children are included: any renderer whose object has no collider gets a
		// BoxCollider, so every visible part can be struck.
		Renderer[] renderers = obj.GetComponentsInChildren<Renderer>(true);
		foreach(Renderer r in renderers) {
			if(r.collider == null) {
				r.gameObject.AddComponent<BoxCollider>();	
			}
		}
	}
	
}
