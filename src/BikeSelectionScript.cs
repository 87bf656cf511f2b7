/*
 * Drives a bicycle selection screen. A static index picks which bike mesh is shown, and UI buttons
 * routed by name through BtnController step that index, open a purchase popup, or switch to the
 * player, level or menu panels. Every frame, Update shows only the mesh for the current index and
 * chooses between Buy and Play from a PlayerPrefs flag keyed "isCycle" + index + "Purchased". Bike
 * 0 is free. Buying here only checks the coin balance and passes the price to buyPopUP.BIKECost
 * before the success popup opens; no coins are deducted in this class.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BikeSelectionScript : MonoBehaviour {
	

	public GameObject buyButton, playButton;
	public GameObject dogSelection;
	public GameObject buyPopUpSuccess;
	public GameObject buyPopUpFailed;
	public GameObject levelSelection;
	public GameObject MyCamera;


	public string animation_name;
	public GameObject[] BIKEMeshObjs;

	public GameObject selectionbikes;
	public GameObject Menu;


	public Text BIKEPriceDisplayText, headingText, totalScore ,infoText;
	/// <summary>
	/// Static, so the chosen bike survives this object being disabled and re-enabled, and other
	/// scripts can read it. It is not written to PlayerPrefs, so it resets to 0 when the app
	/// restarts.
	/// </summary>
	public static int BycycleIndex = 0;
		public GameObject PlayerSelection;
	public GameObject BikeSelection;

	void Awake()
	{

		// Restores normal time in case timeScale was left at zero. The Invoke delay on Play uses
		// scaled time and would never fire at zero.
		Time.timeScale = 1;

	}
	void OnEnable () 
	{
		selectionbikes.SetActive (true);


		// Clears five PlayerPrefs flags every time the screen opens. Nothing else in this class
		// reads them.
		PlayerPrefs.SetInt ("GO1", 0);
		PlayerPrefs.SetInt ("GO2", 0);
		PlayerPrefs.SetInt ("GO3", 0);
		PlayerPrefs.SetInt ("GO4", 0);
		PlayerPrefs.SetInt ("GO5", 0);
		
		// Replaces any inspector value, so the purchase popups hide and later restore this same
		// object.
		dogSelection = this.gameObject;		
		// For bike 0 the buttons are left as they are. Only showBIKEINFO sets Play for it.
		if (BycycleIndex == 0) {
			return;
		}
		if (PlayerPrefs.GetInt ("isCycle" + BycycleIndex + "Purchased", 0) == 1) {
			playButton.SetActive (true);
			buyButton.SetActive (false);
		} else {
			buyButton.SetActive (true);
			playButton.SetActive (false);
		}

	}

	void Update () 
	{
		totalScore.text = PlayerPrefs.GetInt("TotalCoins") + "";

	


		// Only indexes 0 to 3 are handled. Because this runs every frame, it overrides the
		// SetActive(true) calls in the step methods and keeps exactly one of these four meshes
		// visible.
		if (BycycleIndex == 0) {
			BIKEMeshObjs [0].SetActive (true);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [2].SetActive (false);
			BIKEMeshObjs [3].SetActive (false);
			
		}
		else if (BycycleIndex == 1) {
			BIKEMeshObjs [1].SetActive (true);
			BIKEMeshObjs [2].SetActive (false);
			BIKEMeshObjs [3].SetActive (false);	
			BIKEMeshObjs [0].SetActive (false);
			
		}
		else if(BycycleIndex == 2)
		{
			BIKEMeshObjs [2].SetActive (true);
			BIKEMeshObjs [3].SetActive (false);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [0].SetActive (false);
			
			
		}
		else if(BycycleIndex == 3)
		{
			BIKEMeshObjs [3].SetActive (true);
			BIKEMeshObjs [2].SetActive (false);
			BIKEMeshObjs [1].SetActive (false);
			BIKEMeshObjs [0].SetActive (false);
			
			
		}
	
		// Repeats the purchased check every frame, so the button switches to Play as soon as the
		// flag becomes 1.
		if (BycycleIndex > 0) {
			if (PlayerPrefs.GetInt ("isCycle"+BycycleIndex+"Purchased") == 1 ) {
				playButton.SetActive (true);
				buyButton.SetActive (false);
			} else {
				buyButton.SetActive (true);
				playButton.SetActive (false);
			}
		}
	}
	/// <summary>
	/// Receives the button name as a string. "ChangeBike" and "Next" both step forward, while
	/// "ChangeBikePre" and "Previous" both step back. An unknown name does nothing.
	/// </summary>
	public void BtnController(string btnName){
		switch (btnName) 
		{

	

		case "ChangeBike":

			ChangeBike();


			break;


		case "ChangeBikePre":

			showPreviousBIKE ();

			break;


		case "BackBike":
			selectionbikes.SetActive (false);
			BikeSelection.SetActive (false);
			PlayerSelection.SetActive (true);


			break;	
		case "Next":
			
			showNextBIKE ();
			
			
			break;	
		case "Previous":
			
			showPreviousBIKE ();
			
			
			break;	

	
			case "PlayToBike":
			BikeSelection.SetActive (true);
			PlayerSelection.SetActive (false);
			break;

		case "Play":
			
			
			
			// Leaves the screen after one second of scaled time.
			Invoke ("PlayButton" , 1f);

			
			break;	

		case "Buy":
			// Hides the bike meshes behind the popup. The "buyBack" case shows them again after a
			// failed purchase.
			purchaseBIKEs ();
			selectionbikes.SetActive (false);

			break;	
		case "buyBack":
			
			buyPopUpFailed.SetActive (false);
			dogSelection.SetActive (true);
			selectionbikes.SetActive (true);

			break;	

		case "Back":
			this.gameObject.SetActive (false);
			selectionbikes.SetActive (false);
			Menu.SetActive(true);

			break;	


		}
	}

	void PlayButton(){
		levelSelection.SetActive (true);
		selectionbikes.SetActive (false);
		this.gameObject.SetActive (false);
		// Finds the ad object by name on each call. GameObject.Find returns null if "Admob" is
		// absent or inactive, and GetComponent would then throw.
		GameObject.Find ("Admob").GetComponent<InterstitialAdTest>().ShowInterstitial();
		
	}

	void showNextBIKE()
	{
		// Wraps around the array: with four meshes, index 3 steps to 0.
		BycycleIndex ++;
		if(BycycleIndex > BIKEMeshObjs.Length - 1)
		{
			BycycleIndex = 0;
		}
		BIKEMeshObjs[BycycleIndex].SetActive(true);

		
		showBIKEINFO(); 
	}
	void ChangeBike()
	{
		// Same stepping and wrap-around as showNextBIKE.
		BycycleIndex ++;
		if(BycycleIndex > BIKEMeshObjs.Length - 1)
		{
			BycycleIndex = 0;
		}
		BIKEMeshObjs[BycycleIndex].SetActive(true);

		showBIKEINFO();
	}

	void showPreviousBIKE()
	{
		BycycleIndex --;
		if(BycycleIndex < 0)
		{
			// Wraps backward: with four meshes, index 0 steps to 3.
			BycycleIndex = BIKEMeshObjs.Length - 1;
		}
		BIKEMeshObjs[BycycleIndex].SetActive(true);

	
		showBIKEINFO(); 
	}

	void showBIKEINFO()
	{
		// Sets the heading, speed and price labels. The prices shown match the coin thresholds in
		// purchaseBIKEs, for example 1000 for index 1.
		switch (BycycleIndex)
		{ 
		case 0:

			animation_name = "dog1";
			infoText.text = "Slow";
			headingText .text = "Cycle 1";
			BIKEPriceDisplayText.text = "Price  :   Free ";

			playButton.SetActive (true);
			buyButton.SetActive (false);
		              
			break;
                
		case 1:        
                
			animation_name = "dog2";
		              infoText.text = "Moderate";
			headingText .text = "Cycle 2";
			BIKEPriceDisplayText.text = "Price:1000 ";

			if (PlayerPrefs.GetInt ("isCycle"+BycycleIndex+"Purchased",0) == 1 ) {
				playButton.SetActive (true);
				buyButton.SetActive (false);
			} else {
				buyButton.SetActive (true);
				playButton.SetActive (false);
			}

		                    break;
                
		case 2:        
                
			animation_name = "dog3";
		              infoText.text = "Fast";
			headingText .text = "Cycle 3";
			BIKEPriceDisplayText.text = "Price:3000 ";

			if (PlayerPrefs.GetInt ("isCycle"+BycycleIndex+"Purchased",0) == 1 ) {
				playButton.SetActive (true);
				buyButton.SetActive (false);
			} else {
				buyButton.SetActive (true);
				playButton.SetActive (false);
			}

		                    break;
                
		case 3:        
                
			animation_name = "dog4";
		              infoText.text = "Faster";
			headingText .text = "Cycle 4";
			BIKEPriceDisplayText.text = "Price:5000 ";

			if (PlayerPrefs.GetInt ("isCycle"+BycycleIndex+"Purchased",0) == 1 ) {
				playButton.SetActive (true);
				buyButton.SetActive (false);
			} else {
				buyButton.SetActive (true);
				playButton.SetActive (false);
			}
			
		                    break;
                
		
		}
		

	}

	void purchaseBIKEs()
	{
		Debug.Log ("purchaseDog Index:" + BycycleIndex);
		switch (BycycleIndex) {   				
		case 1:
			// GetInt without a default returns 0 when the key is missing, so a player with no
			// saved coins gets the failed popup.
			if(PlayerPrefs.GetInt("TotalCoins") >= 1000)
			{
				buyPopUP.BIKECost = 1000;
				buyPopUpSuccess.SetActive (true);	
				dogSelection.SetActive (false);
			}
			else
			{
				buyPopUpFailed.SetActive (true);	
				dogSelection.SetActive (false);
			}

			break;
			
		case 2: 

			if(PlayerPrefs.GetInt("TotalCoins") >= 3000)
			{
				buyPopUP.BIKECost = 3000;
				buyPopUpSuccess.SetActive (true);	
				dogSelection.SetActive (false);
			}
			else
			{
				buyPopUpFailed.SetActive (true);	
				dogSelection.SetActive (false);
			}
			break;
		

			
		case 3: 
			
			if(PlayerPrefs.GetInt("TotalCoins") >= 5000)
			{
				buyPopUP.BIKECost = 5000;
				buyPopUpSuccess.SetActive (true);	
				dogSelection.SetActive (false);
			}
			else
			{
				buyPopUpFailed.SetActive (true);	
				dogSelection.SetActive (false);
			}
			break;
		case 4: 
			
			if(PlayerPrefs.GetInt("TotalCoins") >= 10000)
			{
				buyPopUP.BIKECost = 10000;
				buyPopUpSuccess.SetActive (true);	
				dogSelection.SetActive (false);
			}
			else
			{
				buyPopUpFailed.SetActive (true);	
				dogSelection.SetActive (false);
			}
			break;
	
		}
	}
}
