/*
 * Drives one store button through the static Unibiller API. The biller is initialised once across
 * all instances. Every instance subscribes to the global purchase events, so each success is
 * checked against this button's id. A successful purchase adds value to the playerPref counter,
 * stops the spinner and calls an optional SendMessage callback. For a one-time purchase it also
 * shows the purchased image and raises storeCallbacksWithPlayerPref.
 */
using UnityEngine;
using System;

public class PurchaseBooster : MonoBehaviour {

	public string inAppString;
	public string playerPref;
	public int value;
	public GameObject callbackObj;
	public string callbackFunc;
	
	public TweenAlpha spinnerTween;
	public TweenAlpha purchasedImage;
	
	private static bool bSupported;
	
	public bool oneTimePurchase = false;
	public bool bRestore = false;
	public bool bUnlockAll = false;
	public string[] unlockAllPrefs;
	private static bool bPurchasing = false;

	// set up delegates
    void Awake()
    {
		// bInit is static, so only the first instance initialises the biller and logs the
		// catalogue.
		if(!bInit)
		{
		    Unibiller.onBillerReady += BillingReady;
			Unibiller.Initialise();
			
			bInit = true;
			
			foreach(PurchasableItem it in Unibiller.AllPurchasableItems)
			{
				print(it.name);
				print(it.Id);
				print(it.PurchaseType);
			}
		}
		
		bInit = true;
		
		if(oneTimePurchase)
		{
			if(CryptoPlayerPrefs.GetInt(playerPref) >= 1)
			{
				purchasedImage.gameObject.SetActive(true);
				RealUnregister();
				// Destroying the component here means its Start never runs, so an owned item never
				// subscribes to purchase events.
				Destroy(this);
			}
			else
				purchasedImage.gameObject.SetActive(false);
		}
		else if(!bRestore)
		{
			purchasedImage.gameObject.SetActive(false);
		}
    } 

    void Start () 
    {
		// set up delegates
   		Unibiller.onPurchaseComplete += PurchaseSuccess;
    	Unibiller.onTransactionsRestored += RestoreComplete;
		Unibiller.onPurchaseFailed += PurchaseFailed;
		Unibiller.onPurchaseCancelled += PurchaseCancelled;
    }

    private static bool bInit = false;
	
    private void BillingReady(UnibillState billState)
    {
		print(billState);
    }

    void OnDestroy()
	{
	}
	
	public static event Action<string> storeCallbacksWithPlayerPref;
	
	void PurchaseClick()
	{		
		// An already owned one-time item does not start a new purchase.
		if(CryptoPlayerPrefs.GetInt(playerPref) >= 1 && oneTimePurchase)
			return;
		
        bPurchasing = true;
		spinnerTween.Play(true);
		
        if(bRestore)
			Unibiller.restoreTransactions();
		else {
				Unibiller.initiatePurchase(inAppString);
		}
    }

    void RestoreComplete(bool status)
    {			
		UnRegister();
    }
	
	void PurchaseSuccess(PurchasableItem item)
	{
		print("success: " + item.Id);
		
		PurchaseSuccess(item.Id);
	}
	
	void PurchaseSuccess(string id)
	{
		// The unlock-all id also satisfies every instance, so each booster records its own reward.
		if( (inAppString == id) ||
			id == "com.melnoren.danceviewer3d.unlockall")
		{
			
			print(inAppString);
			
			UnRegister();
			
			CryptoPlayerPrefs.SetInt(playerPref, 
						CryptoPlayerPrefs.GetInt(playerPref) + value);
			
			if(callbackObj != null)
			{
				callbackObj.SendMessage(callbackFunc);
			}
			
			spinnerTween.Play(false);
			
			if(oneTimePurchase)
			{
				purchasedImage.Play(true);
				purchasedImage.gameObject.SetActive(true);
				
				if(storeCallbacksWithPlayerPref != null)
					storeCallbacksWithPlayerPref(playerPref);
			}
		}
	}

	void PurchaseCancelled(PurchasableItem item)
	{
		print("cancelled: " + inAppString);
		
		// Every subscribed instance receives a cancel or failure, so all spinners stop.
		UnRegister();
	}
	
	void PurchaseFailed(PurchasableItem item)
	{
		print("failed: " + inAppString);
		
		UnRegister();
	}
	
	void UnRegister()
	{
		bPurchasing = false;
		spinnerTween.Play(false);
	}
	
	void RestoreFailed(string err)
    {
		UnRegister();
    }
	
	void RealUnregister()
	{
	}
}
