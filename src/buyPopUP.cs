/*
 * Handles the purchase popup's buttons: Yes takes BIKECost from the saved coins and marks the
 * shown cycle bought, then falls through to No, which hides the popup and reopens the bike screen.
 */
using UnityEngine;

public class buyPopUP : MonoBehaviour {

	/// <summary>
	/// Set by BikeSelectionScript.purchaseBIKEs once it has checked the balance.
	/// </summary>
	public static int BIKECost;
	public GameObject BikeSelection;
	public GameObject selectionbikes;

	public void BtnController(string btnName){
		switch (btnName) 
		{

		case "Yes":
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - BIKECost);
			PlayerPrefs.SetInt ("isCycle" + BikeSelectionScript.BycycleIndex + "Purchased", 1);
			goto case "No";

		case "No":
			this.gameObject.SetActive (false);
			BikeSelection.SetActive (true);
			selectionbikes.SetActive (true);

			break;

		}
	}
}
