/*
 * Drives the menu screens through the shared menuState field and values stored in PlayerPrefs.
 * Button handlers either move menuState along a fixed chain (main menu, five level pages,
 * settings) and then call CheckMenuState to show the matching panel, or step a stored setting
 * (control scheme, audio level) and call the matching Update...Section method to redraw its bars
 * or icons. Level selection checks the level's unlock flag, writes the level number to LevelToOpen
 * and loads the Game scene after half a second. CheckIfCanOpen is skipped when the player is
 * offline with under 200 coins; when it reports low oil or repair, a modal window opens and leads
 * to a rewarded ad. The upgrade bars for the car being shown are coloured from per-car PlayerPrefs
 * levels.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MenuManager : MonoBehaviour {

	// Update Suspension Section
	private void UpdateSuspensionSection () {

		// Car slots 1 to 5 each read their own key, Car1Suspension to Car5Suspension. Any other
		// CarToShow value falls to the default and leaves the three bars with whatever colours
		// they already had. That includes the 0 returned when the key was never saved.
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:	
			// Suspension Level
			switch (PlayerPrefs.GetInt ("Car1Suspension")) {
			// The stored level is the number of bars lit from the left. Level 2 paints bars 1 and
			// 2 with upgradedColor and bar 3 with notUpgradedColor. A level outside 0 to 3 hits
			// default and repaints nothing.
			case 0:
				suspensionUpg1.color = notUpgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 1:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 2:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 3:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
		
		
		
		case 2:	
			// Suspension Level
			switch (PlayerPrefs.GetInt ("Car2Suspension")) {
			case 0:
				suspensionUpg1.color = notUpgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 1:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 2:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 3:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
		
		
		case 3:	
			// Suspension Level
			switch (PlayerPrefs.GetInt ("Car3Suspension")) {
			case 0:
				suspensionUpg1.color = notUpgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 1:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 2:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 3:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
			
		
		case 4:	
			// Suspension Level
			switch (PlayerPrefs.GetInt ("Car4Suspension")) {
			case 0:
				suspensionUpg1.color = notUpgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 1:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 2:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 3:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
			
		
		case 5:	
			// Suspension Level
			switch (PlayerPrefs.GetInt ("Car5Suspension")) {
			case 0:
				suspensionUpg1.color = notUpgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 1:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = notUpgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 2:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = notUpgradedColor;
				break;
			case 3:
				suspensionUpg1.color = upgradedColor;
				suspensionUpg2.color = upgradedColor;
				suspensionUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
			
		
		default:
			break;
		}

	}

	// Update Manouvre Section
	private void UpdateManouvreSection () {

		// Follows the same rules as the suspension section, but reads Car1Manouvre to Car5Manouvre
		// and paints the manouvreUpg bars. Level N lights the first N of three bars, and an
		// unknown car or level leaves the bars unchanged.
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:	
			// Manouvre Level
			switch (PlayerPrefs.GetInt ("Car1Manouvre")) {
			case 0:
				manouvreUpg1.color = notUpgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 1:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 2:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 3:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
		
		
		
		case 2:	
			// Manouvre Level
			switch (PlayerPrefs.GetInt ("Car2Manouvre")) {
			case 0:
				manouvreUpg1.color = notUpgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 1:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 2:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 3:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
		
		
		case 3:	
			// Manouvre Level
			switch (PlayerPrefs.GetInt ("Car3Manouvre")) {
			case 0:
				manouvreUpg1.color = notUpgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 1:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 2:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 3:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
			
		
		case 4:	
			// Manouvre Level
			switch (PlayerPrefs.GetInt ("Car4Manouvre")) {
			case 0:
				manouvreUpg1.color = notUpgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 1:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 2:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 3:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
			
		

		case 5:	
			// Manouvre Level
			switch (PlayerPrefs.GetInt ("Car5Manouvre")) {
			case 0:
				manouvreUpg1.color = notUpgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 1:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = notUpgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 2:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = notUpgradedColor;
				break;
			case 3:
				manouvreUpg1.color = upgradedColor;
				manouvreUpg2.color = upgradedColor;
				manouvreUpg3.color = upgradedColor;
				break;
			default:
				break;
			}
			break;
			
		
		default:
			break;
		}

	}


	/// <summary>
	/// Assigning menuState alone changes nothing on screen. The panels only switch when
	/// CheckMenuState runs afterwards, so every handler here sets the field first and then calls
	/// it.
	/// </summary>
	public void SettingsButton () {
		PlayClick ();

		menuState = MenuStates.Settings;
		CheckMenuState ();
		
	}

	/// <summary>
	/// Always lands on the first level page, whichever page was last viewed.
	/// </summary>
	public void PlayButton () {
		PlayClick ();

		menuState = MenuStates.Level_1_10;
		CheckMenuState ();

	}

	/// <summary>
	/// Opens the level only when PlayerPrefs holds 1 under "Level" plus the number, for example
	/// Level7 for levelID 7. The number is written to LevelToOpen before OpenGame runs, and
	/// OpenGame does not touch that key, so it still holds this choice when the Game scene loads.
	/// </summary>
	public void SelectLevel (int levelID) {

		// check if user is internet offline
		if (Application.internetReachability == NetworkReachability.NotReachable && PlayerPrefs.GetInt ("Coin") < 200) {
			// Reached only when the device reports no network and Coin is below 200.
			// CheckIfCanOpen is not consulted here, so low oil or repair does not stop the level.
			// An offline player with 200 coins or more goes through the else branch like an online
			// one.
			PlayClick ();

			// A locked level in this branch gets the click sound but no negative sound and no
			// other response.
			if (PlayerPrefs.GetInt ("Level" + levelID) == 1) {
				Debug.Log (lastLevel);
				PlayerPrefs.SetInt ("LevelToOpen", levelID);

				// Invoke finds OpenGame by its name string after 0.5 seconds, so renaming the
				// method breaks this call without any compile error.
				Invoke ("OpenGame", 0.5f);
			}

		}
		else {

			// Besides returning a result, CheckIfCanOpen records in upgradeType which resource
			// blocked the level, and the modal path below relies on that value.
			if (CheckIfCanOpen ()) {
				PlayClick ();
				
				if (PlayerPrefs.GetInt ("Level" + levelID) == 1) {
					PlayerPrefs.SetInt ("LevelToOpen", levelID);
					
					Invoke ("OpenGame", 0.5f);
				}
				else {
					PlayNegative ();
				}
			}
			else {
				// When oil or repair blocks the level, a locked level only gets the negative
				// sound. An unlocked one has its number stored in LevelToOpen, so the value is
				// already saved when AfterVideoOil or AfterVideoRepair later call OpenGame.
				PlayNegative ();

				// IF CAN'T OPEN
				if (PlayerPrefs.GetInt ("Level" + levelID) == 1) {
					PlayerPrefs.SetInt ("LevelToOpen", levelID);
					OpenModalWindow ();
				}
			}
		}
	}

	void OpenGame () {
		// Random.Range with int arguments excludes the upper bound, so random is 0, 1 or 2. Both
		// LoadingScreen and LoadingScreenTR therefore need at least three entries.
		int random = Random.Range (0, 3);

		// Only the loading screen for the current language is turned on. With a language other
		// than en or tr neither branch runs, and no loading screen is changed before the scene
		// loads.
		if (language == "en") {
			LoadingScreen [random].SetActive (true);
			LoadingScreenTR [random].SetActive (false);
		}
		
		if (language == "tr") {
			LoadingScreen [random].SetActive (false);
			LoadingScreenTR [random].SetActive (true);
		}

		// Loads the scene by the name Game, which must exist under that name in the build's scene
		// list.
		Application.LoadLevel("Game");
	}

	/// <summary>
	/// Returns true only when Oil is above 5 and the Duration of the car named by ChosenCar is
	/// above 5. Oil is checked first, so when both are low upgradeType ends up as oil. For example,
	/// Oil 5 fails and Oil 6 passes; with ChosenCar 3 and Car3Duration 4, upgradeType becomes
	/// repair and the result is false.
	/// </summary>
	bool CheckIfCanOpen () {
		// 1. Check if have oil
		// 2. Check if have repair

		// CHECK for oil
		if (PlayerPrefs.GetInt ("Oil") <= 5) {			
			// pass it to static string to check things out
			upgradeType = "oil";
		
			return false;
		}

		// Check for repair
		switch (PlayerPrefs.GetInt ("ChosenCar")) {
		case 1:
			if (PlayerPrefs.GetInt ("Car1Duration") <= 5) {				
				// pass it to static string to check things out
				upgradeType = "repair";

				return false;
			}

			break;
		case 2:
			if (PlayerPrefs.GetInt ("Car2Duration") <= 5) {				
				// pass it to static string to check things out
				upgradeType = "repair";
				
				return false;
			}

			break;
		case 3:
			if (PlayerPrefs.GetInt ("Car3Duration") <= 5) {				
				// pass it to static string to check things out
				upgradeType = "repair";
				
				return false;
			}

			break;
		case 4:
			if (PlayerPrefs.GetInt ("Car4Duration") <= 5) {				
				// pass it to static string to check things out
				upgradeType = "repair";
				
				return false;
			}

			break;
		case 5:
			if (PlayerPrefs.GetInt ("Car5Duration") <= 5) {				
				// pass it to static string to check things out
				upgradeType = "repair";
				
				return false;
			}

			break;
		// An out-of-range ChosenCar, including the 0 returned for a missing key, blocks the level
		// without writing upgradeType. upgradeType then keeps whatever value it had before.
		default:
			return false;
		}

		return true;

	}

	/// <summary>
	/// Hides the modal button, shows the localized notice in the modal description and starts
	/// loading the game at once. No Oil value is written here.
	/// </summary>
	public void AfterVideoOil () {
		modal_Button.gameObject.SetActive (false);
		if (language == "tr") modal_description.text = "Yakitini doldurdun, oyun açiliyor"; else modal_description.text = "Oil refilled. Game is opening.";

		OpenGame ();
	}

	/// <summary>
	/// Works like AfterVideoOil but shows the repair message. No CarNDuration key is written here.
	/// </summary>
	public void AfterVideoRepair () {
		modal_Button.gameObject.SetActive (false);
		if (language == "tr") modal_description.text = "Aracini tamir ettin, oyun açiliyor"; else modal_description.text = "Car is repaired. Game is opening";

		OpenGame ();
	}

	// Watch for Video Button
	public void WatchVideoButton () {
		Debug.Log ("Wacth Video Button Pressed");
		modalWindow.SetActive (false);

		// oilFromGame is checked before repairFromGame, so if both are set only videoOil is
		// raised. In both flagged cases the modal button is hidden before the ad is shown. With
		// neither flag set, the click plays and UpdateCoinText runs straight after ShowAd returns.
		if (oilFromGame) {
			modal_Button.gameObject.SetActive (false);
			videoOil = true;
			
			UnityAdsHelper.ShowAd ();
			
		}
		else if (repairFromGame) {
			modal_Button.gameObject.SetActive (false);
			videoRepair = true;

			UnityAdsHelper.ShowAd ();

		}
		else {
			PlayClick ();

			UnityAdsHelper.ShowAd ();
			UpdateCoinText ();
		}
		// The reward rides on videoOil and videoRepair from here on.
		oilFromGame = false;
		repairFromGame = false;

	}

//  ------------------------ Back / Forward -------------------------------------------------------------------------

	// level 1-10

	public void Level_1_10_Back () {
		// The menu pages form a chain: main menu, 1-10, 11-20, 21-30, 31-40 and 41-50. Each Back
		// or Forward handler moves one step along it and calls CheckMenuState. The 41-50 page has
		// only a Back handler, so the chain ends there.
		PlayClick ();

		menuState = MenuStates.MainMenu;
		CheckMenuState ();
	}

	public void Level_1_10_Forward () {
		PlayClick ();

		menuState = MenuStates.Level_11_20;
		CheckMenuState ();
	}
	
	// level 11-20

	public void Level_11_20_Back () {
		PlayClick ();

		menuState = MenuStates.Level_1_10;
		CheckMenuState ();
	}
	
	public void Level_11_20_Forward () {
		PlayClick ();

		menuState = MenuStates.Level_21_30;
		CheckMenuState ();
	}

	// level 21-30

	public void Level_21_30_Back () {
		PlayClick ();

		menuState = MenuStates.Level_11_20;
		CheckMenuState ();
	}
	
	public void Level_21_30_Forward () {
		PlayClick ();

		menuState = MenuStates.Level_31_40;
		CheckMenuState ();
	}

	// level 31-40

	public void Level_31_40_Back () {
		PlayClick ();

		menuState = MenuStates.Level_21_30;
		CheckMenuState ();
	}
	
	public void Level_31_40_Forward () {
		PlayClick ();
		menuState = MenuStates.Level_41_50;
		CheckMenuState ();
	}	

	// level 41-50

	public void Level_41_50_Back () {
		// Steps back from the last level page to 31-40.
		PlayClick ();

		menuState = MenuStates.Level_31_40;
		CheckMenuState ();
	}
//  ------------------------ Back / Forward End ---------------------------------------------------------------------


//  ------------------------ Control Right/Left - Audio Down/Up -----------------------------------------------------
	// CONTROL RIGHT - LEFT
	public void ControlRight ()  {
		// Control cycles 1, 2, 3, 4 and wraps from 4 back to 1. A stored value outside 1 to 4
		// matches no case and stays as it is, so the click plays but nothing changes. That
		// includes the 0 returned for a missing key.
		PlayClick ();

		switch (PlayerPrefs.GetInt ("Control")) {
		case 1:
			PlayerPrefs.SetInt ("Control", 2);
			break;
		case 2:
			PlayerPrefs.SetInt ("Control", 3);
			break;
		case 3:
			PlayerPrefs.SetInt ("Control", 4);
			break;
		case 4:
			PlayerPrefs.SetInt ("Control", 1);
			break;
		default:
			break;
		}

		UpdateControlSection ();
	}

	public void ControlLeft ()  {
		PlayClick ();

		// Runs the same cycle backwards: 1 wraps to 4, and the other values step down by one.
		switch (PlayerPrefs.GetInt ("Control")) {
		case 1:
			PlayerPrefs.SetInt ("Control", 4);
			break;
		case 2:
			PlayerPrefs.SetInt ("Control", 1);
			break;
		case 3:
			PlayerPrefs.SetInt ("Control", 2);
			break;
		case 4:
			PlayerPrefs.SetInt ("Control", 3);
			break;
		default:
			break;
		}
		
		UpdateControlSection ();
	}

	/// <summary>
	/// For a value from 1 to 4, exactly one of the four control objects is active. Any other value
	/// leaves their active states untouched.
	/// </summary>
	private void UpdateControlSection () {
		switch (PlayerPrefs.GetInt ("Control")) {
		case 1:
			control1.SetActive (true);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (false);
			break;
		case 2:
			control1.SetActive (false);
			control2.SetActive (true);
			control3.SetActive (false);
			control4.SetActive (false);
			break;
		case 3:
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (true);
			control4.SetActive (false);
			break;
		case 4:
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (true);
			break;
		default:
			break;
		}
	}

	// AUDIO SUBS - ADS
	public void AudioUp ()  {
		// Audio is a step from 0 to 5, and the listener volume is the step times 0.2, so step 3
		// raised becomes step 4 at volume 0.8. At step 5 only the negative sound plays and nothing
		// is saved. A value outside 0 to 5 plays no sound and changes nothing.
		switch (PlayerPrefs.GetInt ("Audio")) {
		case 0:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 1);
			AudioListener.volume = 0.2f;
			break;
		case 1:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 2);
			AudioListener.volume = 0.4f;
			break;
		case 2:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 3);
			AudioListener.volume = 0.6f;
			break;
		case 3:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 4);
			AudioListener.volume = 0.8f;
			break;
		case 4:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 5);
			AudioListener.volume = 1f;
			break;
		case 5:

			PlayNegative ();

			break;
		default:
			break;
		}

		UpdateAudioSection ();
	}

	public void AudioDown ()  {
		// Mirrors AudioUp: each step down lowers the volume by 0.2, so step 1 goes to 0 and
		// silences the listener. At step 0 only the negative sound plays.
		switch (PlayerPrefs.GetInt ("Audio")) {
		case 0:

			PlayNegative();

			break;
		case 1:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 0);
			AudioListener.volume = 0f;
			break;
		case 2:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 1);
			AudioListener.volume = 0.2f;
			break;
		case 3:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 2);
			AudioListener.volume = 0.4f;
			break;
		case 4:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 3);
			AudioListener.volume = 0.6f;
			break;
		case 5:
			PlayClick ();

			PlayerPrefs.SetInt ("Audio", 4);
			AudioListener.volume = 0.8f;
			break;
		default:
			break;
		}
		
		UpdateAudioSection ();
	}
	
	/// <summary>
	/// Lights the first N of five bars for step N, reusing the upgrade colours. At step 0 all five
	/// show notUpgradedColor, and an unknown step repaints nothing.
	/// </summary>
	private void UpdateAudioSection () {
		switch (PlayerPrefs.GetInt ("Audio")) {
		case 0:

			audioBar1.color = notUpgradedColor;
			audioBar2.color = notUpgradedColor;
			audioBar3.color = notUpgradedColor;
			audioBar4.color = notUpgradedColor;
			audioBar5.color = notUpgradedColor;				
		
			break;
		case 1:
			audioBar1.color = upgradedColor;
			audioBar2.color = notUpgradedColor;
			audioBar3.color = notUpgradedColor;
			audioBar4.color = notUpgradedColor;
			audioBar5.color = notUpgradedColor;
			break;
		case 2:
			audioBar1.color = upgradedColor;
			audioBar2.color = upgradedColor;
			audioBar3.color = notUpgradedColor;
			audioBar4.color = notUpgradedColor;
			audioBar5.color = notUpgradedColor;
			break;
		case 3:
			audioBar1.color = upgradedColor;
			audioBar2.color = upgradedColor;
			audioBar3.color = upgradedColor;
			audioBar4.color = notUpgradedColor;
			audioBar5.color = notUpgradedColor;
			break;
		case 4:
			audioBar1.color = upgradedColor;
			audioBar2.color = upgradedColor;
			audioBar3.color = upgradedColor;
			audioBar4.color = upgradedColor;
			audioBar5.color = notUpgradedColor;
			break;
		case 5:
			audioBar1.color = upgradedColor;
			audioBar2.color = upgradedColor;
			audioBar3.color = upgradedColor;
			audioBar4.color = upgradedColor;
			audioBar5.color = upgradedColor;
			break;
		default:
			break;
		}
	}

//  ------------------------ Control Right/Left - Audio Down/Up -----------------------------------------------------



	// Achievements Button
	public void Achievements () {
		// The Google Play achievements UI is requested only when Unity reports some network
		// reachability. Offline, the button does nothing and gives no feedback.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			GooglePlayManager.instance.ShowAchievementsUI ();
		}
	}

	// Leaderboards Button
	public void Leaderboards () {
		// Uses the same reachability gate as Achievements.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			GooglePlayManager.instance.ShowLeaderBoardsUI ();
		}
	}

	// Menu State Checker - Check Which Menu is Active
	void CheckMenuState () {
			
			// Each block writes all eight panel objects, so the panel chosen for menuState ends up
			// the only active one, whichever panels were active before. The blocks are separate
			// ifs, but menuState can match only one of them. A value with no block here leaves
			// every panel as it was.
			if (menuState == MenuStates.MainMenu) {
				mainMenuPanel.SetActive (true);

				profilePanel.SetActive (false);
				settingsPanel.SetActive (false);

				level_1_10.SetActive (false);
				level_11_20.SetActive (false);
				level_21_30.SetActive (false);
				level_31_40.SetActive (false);
				level_41_50.SetActive (false);
			}
			
			if (menuState == MenuStates.Level_11_20) {
				mainMenuPanel.SetActive (false);

				profilePanel.SetActive (false);
				settingsPanel.SetActive (false);

				level_1_10.SetActive (false);
				level_11_20.SetActive (true);
				level_21_30.SetActive (false);
				level_31_40.SetActive (false);
				level_41_50.SetActive (false);
			}
			
			if (menuState == MenuStates.Level_21_30) {
				mainMenuPanel.SetActive (false);

				profilePanel.SetActive (false);
				settingsPanel.SetActive (false);

				level_1_10.SetActive (false);
				level_11_20.SetActive (false);
				level_21_30.SetActive (true);
				level_31_40.SetActive (false);
				level_41_50.SetActive (false);
			}
			
			if (menuState == MenuStates.Level_31_40) {
				mainMenuPanel.SetActive (false);

				profilePanel.SetActive (false);
				settingsPanel.SetActive (false);

				level_1_10.SetActive (false);
				level_11_20.SetActive (false);
				level_21_30.SetActive (false);
				level_31_40.SetActive (true);
				level_41_50.SetActive (false);
			}
			
			if (menuState == MenuStates.Level_1_10) {
				mainMenuPanel.SetActive (false);
				
				profilePanel.SetActive (false);
				settingsPanel.SetActive (false);

				level_1_10.SetActive (true);
				level_11_20.SetActive (false);
				level_21_30.SetActive (false);
				level_31_40.SetActive (false);
				level_41_50.SetActive (false);
			}

			if (menuState == MenuStates.Level_41_50) {
				mainMenuPanel.SetActive (false);
				
				profilePanel.SetActive (false);
				settingsPanel.SetActive (false);
				
				level_1_10.SetActive (false);
				level_11_20.SetActive (false);
				level_21_30.SetActive (false);
				level_31_40.SetActive (false);
				level_41_50.SetActive (true);
			}
			
			if (menuState == MenuStates.Profile) {
				mainMenuPanel.SetActive (false);
				
				profilePanel.SetActive (true);
				settingsPanel.SetActive (false);

				level_1_10.SetActive (false);
				level_11_20.SetActive (false);
				level_21_30.SetActive (false);
				level_31_40.SetActive (false);
				level_41_50.SetActive (false);
			}
			
			if (menuState == MenuStates.Settings) {
				mainMenuPanel.SetActive (false);
				
				profilePanel.SetActive (false);
				settingsPanel.SetActive (true);

				level_1_10.SetActive (false);
				level_11_20.SetActive (false);
				level_21_30.SetActive (false);
				level_31_40.SetActive (false);
				level_41_50.SetActive (false);
			}
	}
}
