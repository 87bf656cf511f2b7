using UnityEngine;

public class InterstitialAdTest : MonoBehaviour {

	public void ShowInterstitial()
	{
		GoogleMobileAdsDemoScript admob = GetComponent<GoogleMobileAdsDemoScript> ();
		admob.interstitial.Show ();
		// Requests the next interstitial straight after showing one, so another is ready.
		admob.RequestInterstitial ();
	}
}
