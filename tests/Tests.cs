/*
 * Drives the bike screen through Program.Press and GameObject.PlayFrames, and checks both the
 * printed ad calls and the texts, buttons and meshes shown. The static constructor builds the one
 * scene and keeps two outputs: what building it printed and what the next 0.6 s of frames printed.
 * PlayerPrefs, BycycleIndex and the scene persist across tests, so each test first calls Start to
 * reset the coins, the purchases and the shown cycle.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the tests share the one scene and its static state, in turn.
public class Tests
{
	static readonly StringWriter output = new StringWriter ();
	static readonly BikeSelectionScript bikes;
	static readonly string built, halfSecondLater;

	static Tests ()
	{
		// Redirected before BuildScene so the ad start-up lines land in built.
		Console.SetOut (output);
		bikes = Program.BuildScene ();
		built = output.ToString ();
		halfSecondLater = Press ("", 0.6f);
	}

	// Presses the button as the start does, plays the frames and returns what was printed.
	static string Press (string button, float seconds = 0.1f)
	{
		// The output length before this press, so the Substring returns only what this press and
		// its frames printed.
		int mark = output.ToString ().Length;
		Program.Press (bikes, button);
		GameObject.PlayFrames (seconds);
		return output.ToString ().Substring (mark);
	}

	// Coins, heading, info, price, the buttons shown and which meshes show.
	static string Shows () => bikes.totalScore.text + "|" + bikes.headingText.text + "|" + bikes.infoText.text + "|" + bikes.BIKEPriceDisplayText.text
		+ "|" + (bikes.playButton.activeSelf ? "Play" : "") + (bikes.buyButton.activeSelf ? "Buy" : "")
		+ "|" + string.Concat (Array.ConvertAll (bikes.BIKEMeshObjs, m => m.activeSelf ? 1 : 0));

	// Back on Cycle 1 with these coins and no cycle owned.
	static void Start (int coins)
	{
		PlayerPrefs.SetInt ("TotalCoins", coins);
		for (int i = 1; i < 4; i++)
			PlayerPrefs.SetInt ("isCycle" + i + "Purchased", 0);
		BikeSelectionScript.BycycleIndex = 1;
		// Previous from index 1 shows Cycle 1, and its one frame refreshes the texts and buttons
		// from the reset prefs.
		Press ("Previous");
	}

	[Fact]
	public void AdStartUp ()
	{
		Assert.Equal ("Heyzap: started for YOUR_HEYZAP_PUBLISHER_ID\nAdMob: banner loaded\nAdMob: interstitial loaded\n"
			+ "Chartboost: interstitial cached at Default\nUnity Ads: initialized YOUR_UNITY_GAME_ID\n", built);
		Assert.Equal ("Chartboost: interstitial shown at Default\nChartboost: interstitial cached at Default\n", halfSecondLater);
	}

	[Fact]
	public void Browsing ()
	{
		Start (0);
		PlayerPrefs.SetInt ("isCycle2Purchased", 1);
		// Expected Shows() for each cycle. Cycle 3 shows Play and Cycle 2 shows Buy because the
		// key number is the zero-based index, so isCycle2Purchased covers Cycle 3.
		string[] cycles = { "0|Cycle 1|Slow|Price  :   Free |Play|1000", "0|Cycle 2|Moderate|Price:1000 |Buy|0100",
			"0|Cycle 3|Fast|Price:3000 |Play|0010", "0|Cycle 4|Faster|Price:5000 |Buy|0001" };
		Assert.Equal (cycles [0], Shows ());
		// Next and ChangeBike both step forward and wrap from Cycle 4 to Cycle 1; Previous wraps
		// back to Cycle 4.
		foreach (var (button, cycle) in new[] { ("Next", 1), ("Next", 2), ("Next", 3), ("Next", 0), ("ChangeBike", 1),
			("ChangeBike", 2), ("ChangeBike", 3), ("ChangeBike", 0), ("Previous", 3), ("ChangeBikePre", 2) }) {
			Press (button);
			Assert.Equal (cycles [cycle], Shows ());
		}
	}

	[Fact]
	public void Buying ()
	{
		Start (1000);
		Press ("Next");
		Press ("Buy");
		Assert.True (bikes.buyPopUpSuccess.activeSelf);
		Press ("No");
		Assert.Equal ("1000|Cycle 2|Moderate|Price:1000 |Buy|0100", Shows ());
		Press ("Buy");
		Press ("Yes");
		Assert.Equal ("0|Cycle 2|Moderate|Price:1000 |Play|0100", Shows ());
		// Buying Cycle 2, which is index 1, sets isCycle1Purchased, and its 1000 price takes the
		// coins from 1000 to 0.
		Assert.Equal (1, PlayerPrefs.GetInt ("isCycle1Purchased"));

		Start (999);
		Press ("Next");
		Press ("Buy");
		// 999 coins are one short of the 1000 price, so the failure popup opens and the bike
		// screen closes.
		Assert.True (bikes.buyPopUpFailed.activeSelf && !bikes.buyPopUpSuccess.activeSelf && !bikes.gameObject.activeSelf);
		Press ("buyBack");
		Assert.True (!bikes.buyPopUpFailed.activeSelf && bikes.gameObject.activeSelf && bikes.selectionbikes.activeSelf);
		Assert.Equal ("999|Cycle 2|Moderate|Price:1000 |Buy|0100", Shows ());
	}

	[Fact]
	public void Play ()
	{
		Start (0);
		Assert.Equal ("", Press ("Play", 0.9f));
		Assert.Equal ("AdMob: interstitial shown\nAdMob: interstitial loaded\n", Press ("", 0.2f));
		Assert.True (bikes.levelSelection.activeSelf && !bikes.gameObject.activeSelf && !bikes.selectionbikes.activeSelf);
		bikes.BikeSelection.SetActive (true); // back to the screen for the other tests
	}

	[Fact]
	public void Screens ()
	{
		Start (0);
		Press ("Back");
		Assert.True (bikes.Menu.activeSelf && !bikes.gameObject.activeSelf && !bikes.selectionbikes.activeSelf);
		Press ("PlayToBike");
		Assert.True (bikes.gameObject.activeSelf && bikes.selectionbikes.activeSelf && bikes.playButton.activeSelf && !bikes.buyButton.activeSelf);
		Press ("Next");
		Press ("BackBike");
		Assert.True (bikes.PlayerSelection.activeSelf && !bikes.gameObject.activeSelf);
		// No frame from here on: OnEnable alone sets the buttons.
		PlayerPrefs.SetInt ("isCycle1Purchased", 1);
		// Next left Cycle 2 (index 1) selected, so isCycle1Purchased alone decides whether
		// reactivation shows Play or Buy.
		bikes.BtnController ("PlayToBike");
		Assert.True (!bikes.PlayerSelection.activeSelf && bikes.playButton.activeSelf && !bikes.buyButton.activeSelf);
		bikes.BtnController ("BackBike");
		PlayerPrefs.SetInt ("isCycle1Purchased", 0);
		bikes.BtnController ("PlayToBike");
		Assert.True (bikes.buyButton.activeSelf && !bikes.playButton.activeSelf);
	}
}
