/*
 * Requests AdMob ads: a banner at the bottom, and an interstitial kept in a public field so
 * InterstitialAdTest can show it later.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public InterstitialAd interstitial;

	public void RequestBanner()
	{
		BannerView bannerView = new BannerView ("YOUR_ADMOB_BANNER_ID", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest ());
	}

	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_ID");
		interstitial.LoadAd (new AdRequest ());
	}
}
