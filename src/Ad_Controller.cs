/*
 * When the scene loads, starts the Heyzap, Chartboost and Unity Ads SDKs and has the Admob
 * object's script request a banner and an interstitial. It then shows a Chartboost interstitial
 * half a second later.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using ChartboostSDK;
using Heyzap;
public class Ad_Controller : MonoBehaviour {
	public static string unityGameID;
	void Awake()
	{

		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestBanner ();
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		Chartboost.cacheInterstitial (CBLocation.Default);
		// Runs waitForChartBoost once, 0.5 seconds after Awake, so the show call comes after the
		// cache request.
		Invoke ("waitForChartBoost", 0.5f);
		Advertisement.Initialize ("YOUR_UNITY_GAME_ID", false);

		}
		
	void waitForChartBoost()
	{
		Chartboost.showInterstitial (CBLocation.Default);
		// Caches again after showing, so the default location has a new interstitial requested.
		Chartboost.cacheInterstitial (CBLocation.Default);

} 
}
