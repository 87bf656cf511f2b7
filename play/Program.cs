// Plays the Unity editor's part: builds the scene the scripts expect, then takes one button name a
// line from standard input and plays a little over a second of frames after each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static readonly List<GameObject> scene = new List<GameObject> ();

	static GameObject Make (string name, bool active)
	{
		GameObject gameObject = new GameObject (name);
		gameObject.SetActive (active);
		scene.Add (gameObject);
		return gameObject;
	}

	// Builds the scene as the Inspector would, every field wired before the bike screen first wakes.
	public static BikeSelectionScript BuildScene ()
	{
		GameObject admob = Make ("Admob", true);
		admob.AddComponent<GoogleMobileAdsDemoScript> ();
		admob.AddComponent<InterstitialAdTest> ();
		Make ("Ad_Controller", true).AddComponent<Ad_Controller> ();

		GameObject screen = Make ("BikeSelection", false);
		BikeSelectionScript bikes = screen.AddComponent<BikeSelectionScript> ();
		bikes.BIKEMeshObjs = new[] { Make ("Cycle1", true), Make ("Cycle2", false), Make ("Cycle3", false), Make ("Cycle4", false) };
		bikes.headingText = new Text { text = "Cycle 1" };
		bikes.infoText = new Text { text = "Slow" };
		bikes.BIKEPriceDisplayText = new Text { text = "Price  :   Free " };
		bikes.totalScore = new Text ();
		bikes.buyButton = Make ("BuyButton", false);
		bikes.playButton = Make ("PlayButton", true);
		bikes.buyPopUpSuccess = Make ("BuyPopUpSuccess", false);
		bikes.buyPopUpFailed = Make ("BuyPopUpFailed", false);
		bikes.selectionbikes = Make ("selectionbikes", false);
		bikes.PlayerSelection = Make ("PlayerSelection", false);
		bikes.Menu = Make ("Menu", false);
		bikes.levelSelection = Make ("LevelSelection", false);
		bikes.BikeSelection = screen;
		buyPopUP popup = bikes.buyPopUpSuccess.AddComponent<buyPopUP> ();
		popup.BikeSelection = screen;
		popup.selectionbikes = bikes.selectionbikes;
		screen.SetActive (true);
		return bikes;
	}

	// A button on the purchase popup while it shows, else one on the bike screen.
	public static void Press (BikeSelectionScript bikes, string button)
	{
		buyPopUP popup = bikes.buyPopUpSuccess.GetComponent<buyPopUP> ();
		if (popup.gameObject.activeSelf)
			popup.BtnController (button);
		else
			bikes.BtnController (button);
	}

	static void Main ()
	{
		BikeSelectionScript bikes = BuildScene ();
		// The first pass presses nothing and shows the start.
		for (string line = ""; line != null; line = Console.ReadLine ()) {
			Press (bikes, line.Trim ());
			GameObject.PlayFrames (1.2f);
			Console.WriteLine ("shows: " + string.Join (" ", scene.Where (g => g.activeSelf).Select (g => g.name))
				+ " | " + bikes.headingText.text + " | " + bikes.infoText.text + " | " + bikes.BIKEPriceDisplayText.text + " | coins " + bikes.totalScore.text);
		}
	}
}
