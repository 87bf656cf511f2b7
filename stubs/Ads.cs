// Stand-ins for the AdMob, Unity Ads, Chartboost and Heyzap SDKs, not the SDKs: no ads are served,
// each call prints one line of what it did.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public enum AdSize { Banner }
	public enum AdPosition { Bottom }

	public class BannerView
	{
		public BannerView (string adUnitId, AdSize size, AdPosition position) { }
		public void LoadAd (AdRequest request) => Console.WriteLine ("AdMob: banner loaded");
	}

	public class InterstitialAd
	{
		/// <summary>
		/// The ad unit id is ignored in this stub, and LoadAd and Show only print a line; the real
		/// InterstitialAd requests and displays an ad.
		/// </summary>
		public InterstitialAd (string adUnitId) { }
		public void LoadAd (AdRequest request) => Console.WriteLine ("AdMob: interstitial loaded");
		public void Show () => Console.WriteLine ("AdMob: interstitial shown");
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize (string gameId, bool testMode) => Console.WriteLine ("Unity Ads: initialized " + gameId);
	}
}

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location) => Console.WriteLine ("Chartboost: interstitial cached at " + location);
		public static void showInterstitial (CBLocation location) => Console.WriteLine ("Chartboost: interstitial shown at " + location);
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start (string publisherId, int options) => Console.WriteLine ("Heyzap: started for " + publisherId);
	}
}
