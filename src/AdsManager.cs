/*
 * Copies inspector-set ad zone names, app IDs and the ad-removal preference key into static fields
 * in Awake, so the static show methods work from anywhere. Every show path except the incentive
 * one returns early when the ad-removal preference reads 1 or more. Full-screen requests try a
 * cached Chartboost interstitial first, then a Unity Ads image zone, then a Unity Ads video.
 * Incentive videos add the caller's callback to a static event, which UnityAdsVideoCompleted fires
 * on a finished view and then clears.
 */
using UnityEngine;
using System;

using UnityEngine.Advertisements;

using ChartboostSDK;

public class AdsManager : MonoBehaviour {
	
	public bool bAutoInit = false;
		
	public string _szAndroidID;
	public static string szAndroidID;
	
	public string _szIOSID;
	public static string szIOSID;
	
	public string _szAdRemovalPref = "AdRemoval";
	public static string szAdRemovalPref = "AdRemoval";
	
	public string _szImageZoneID = "pictureZone";
	public static string szImageZoneID = "pictureZone";
	
	public string _szVideoZoneID = "pictureZone";
	public static string szVideoZoneID = "pictureZone";
	
	public string _szVideoIncentiveZoneID = "defaultVideoAndPictureZone";
	public static string szVideoIncentiveZoneID = "defaultVideoAndPictureZone";
	
	/// <summary>
	/// The event is cleared after every result, so each registered callback fires at most once.
	/// </summary>
	public static event Action<string> VideoCallbacks = null;
	
	private static bool bVideoAdAvailable;
	
	private static bool bAdAvailable;
	
	/// <summary>
	/// If Init runs before this Awake, it reads the static defaults, and the app IDs are still
	/// null.
	/// </summary>
	private void Awake() {
		szAdRemovalPref = this._szAdRemovalPref;
		szImageZoneID = this._szImageZoneID;
		szVideoZoneID = this._szVideoZoneID;
		szVideoIncentiveZoneID = this._szVideoIncentiveZoneID;
		
		szAndroidID = this._szAndroidID;
		szIOSID = this._szIOSID;
		
		if(bAutoInit) {
			Init();	
		}
	}
	
	public static void Init() {
		
		if(CryptoPlayerPrefs.GetInt(szAdRemovalPref) >= 1) {
			return;	
		}
		
		Chartboost.setAutoCacheAds(true);
		
		if(Advertisement.isSupported) {
			Advertisement.allowPrecache = true;
			// Unity Ads is initialized with the Android ID and with test mode off.
			Advertisement.Initialize(szAndroidID, false);
		}
	}
	
	public static void UnityAdsVideoCompleted(ShowResult sr) {
		Debug.Log("ADS: VIDEO COMPLETE : " +  sr.ToString());
		
	    // Only a Finished result reaches the listeners; a Skipped or Failed result only clears
	    // them.
	    if(VideoCallbacks != null)
	        if (sr == ShowResult.Finished) 
	            VideoCallbacks(sr.ToString());
	    VideoCallbacks = null;
	}
	
	public static void ShowFullScreenAd(bool bChartboost = true) {
		if(CryptoPlayerPrefs.GetInt(szAdRemovalPref) >= 1) {
			return;	
		}
		if(bChartboost) {
			PPPromoBinding.triggerCustomEvent("GameOver");
			if(Chartboost.hasInterstitial(CBLocation.Default)) {
				MonoBehaviour.print("AdsManager: showing chartboost");
				Chartboost.showInterstitial(CBLocation.Default);
			}
			else {
				Chartboost.cacheInterstitial(CBLocation.Default);
				MonoBehaviour.print("AdsManager: trying unity ads");
				if(Advertisement.isReady(szImageZoneID)) {
					MonoBehaviour.print("AdsManager: showing unity ads");
					Advertisement.Show(szImageZoneID);
				}
				else {
					AdsManager.ShowVideoAd();	
				}
			}
		}
		else {
			MonoBehaviour.print("AdsManager: trying unity ads");
			if(Advertisement.isReady(szImageZoneID)) {
				MonoBehaviour.print("AdsManager: showing unity ads");
				Advertisement.Show(szImageZoneID);
			}

		}
	}
	
	public static void ShowVideoAd() {
		if(CryptoPlayerPrefs.GetInt(szAdRemovalPref) >= 1) {
			return;	
		}
		
		MonoBehaviour.print("AdsManager: trying unity ads");
		if(Advertisement.isReady(szVideoZoneID)) {
			MonoBehaviour.print("AdsManager: showing unity ads video");
			Advertisement.Show(szVideoZoneID);
		}
	}
	
	public static void ShowVideoAdIncentive(Action<string> callback) {
		
		// There is no ad-removal check here. If the zone isn't ready, the callback is never
		// registered and never called.
		if(Advertisement.isReady(szVideoIncentiveZoneID)) {
			ShowOptions options = new ShowOptions();
			options.pause = true;
			
			VideoCallbacks += callback;

		    options.resultCallback = UnityAdsVideoCompleted;
			
			Advertisement.Show(szVideoIncentiveZoneID, options);
		}
	}
	
	/// <summary>
	/// This reports readiness only and ignores the ad-removal flag.
	/// </summary>
	public static bool VideoAvailable() {
		return Advertisement.isReady(szVideoZoneID);	
	}
	
	public static bool VideoIncentiveAvailable() {
		return Advertisement.isReady(szVideoIncentiveZoneID);	
	}
}
