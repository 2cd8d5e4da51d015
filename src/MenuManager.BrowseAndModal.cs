/*
 * Drives the garage screen's car browser and its single shared modal dialog. The index of the car
 * on display is kept in the "CarToShow" PlayerPrefs key and cycles through 1..5, and every browse
 * step redraws each display section for the new index. The three tech-upgrade entry points set the
 * shared fields upgradeType and neededCoin and then call OpenModalWindow, which reads both to
 * choose the dialog text and the one action bound to modal_Button. CheckAfterModal picks "oil" or
 * "repair" from the stored oil level and the chosen car's durability, so upgradeType must always
 * be assigned before OpenModalWindow runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public partial class MenuManager : MonoBehaviour {
	/// <summary>
	/// Steps the displayed car back by one and wraps 1 to 5. Any stored value outside 1..5,
	/// including the 0 that PlayerPrefs.GetInt returns for a missing key, resets the index to 1.
	/// </summary>
	public void LeftCar(){
		PlayClick();
		switch(PlayerPrefs.GetInt("CarToShow")){
		case 1:
			PlayerPrefs.SetInt("CarToShow", 5);
			break;
		case 2:
			PlayerPrefs.SetInt("CarToShow", 1);
			break;
		case 3:
			PlayerPrefs.SetInt("CarToShow", 2);
			break;
		case 4:
			PlayerPrefs.SetInt("CarToShow", 3);
			break;
		case 5:
			PlayerPrefs.SetInt("CarToShow", 4);
			break;
		default:
			PlayerPrefs.SetInt("CarToShow", 1);
			break;
		}
		// Redraws every section from the new CarToShow value, so the index has to be written
		// before any of these calls run.
		VisibleCarToShow();
		UpdateCarTexture();
		UpdateCarTire();
		CheckLockSign();
		UpdateEngineSection();
		UpdateSuspensionSection();
		UpdateManouvreSection();
		UpdateDamageBar();
		UpdateColorSprites();
		UpdateCarName();
		UpdateTireSprites();
		UpdateAcquiredAndBuy();
	}
	/// <summary>
	/// Shows the displayed car's stored durability with a "%" prefix, so Car3Duration = 80 shows
	/// "%80". The cost label is refreshed only for indexes 1..5; any other index leaves both texts
	/// as they were.
	/// </summary>
	void UpdateDamageBar(){
		switch(PlayerPrefs.GetInt("CarToShow")){
		case 1:
			serviceText.text = "%" + PlayerPrefs.GetInt("Car1Duration").ToString();
			UpdateDamageMeter();
			break;
		case 2:
			serviceText.text = "%" + PlayerPrefs.GetInt("Car2Duration").ToString();
			UpdateDamageMeter();
			break;
		case 3:
			serviceText.text = "%" + PlayerPrefs.GetInt("Car3Duration").ToString();
			UpdateDamageMeter();
			break;
		case 4:
			serviceText.text = "%" + PlayerPrefs.GetInt("Car4Duration").ToString();
			UpdateDamageMeter();
			break;
		case 5:
			serviceText.text = "%" + PlayerPrefs.GetInt("Car5Duration").ToString();
			UpdateDamageMeter();
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Computes the repair cost as 100 minus the stored durability, so a durability of 80 costs "20
	/// COIN". The value is not clamped, and an index outside 1..5 shows 0.
	/// </summary>
	void UpdateDamageMeter(){
		int damage;
		switch(PlayerPrefs.GetInt("CarToShow")){
		case 1:
			damage = 100 - PlayerPrefs.GetInt("Car1Duration");
			break;
		case 2:
			damage = 100 - PlayerPrefs.GetInt("Car2Duration");
			break;
		case 3:
			damage = 100 - PlayerPrefs.GetInt("Car3Duration");
			break;
		case 4:
			damage = 100 - PlayerPrefs.GetInt("Car4Duration");
			break;
		case 5:
			damage = 100 - PlayerPrefs.GetInt("Car5Duration");
			break;
		default:
			damage = 0;
			break;
		}
		serviceCost.text = damage.ToString() + " COIN";
	}
	/// <summary>
	/// Steps the displayed car forward by one and wraps 5 to 1. Any index outside 1..5 resets to 1,
	/// then the display is redrawn in the same way as LeftCar.
	/// </summary>
	public void RightCar(){
		PlayClick();
		switch(PlayerPrefs.GetInt("CarToShow")){
		case 1:
			PlayerPrefs.SetInt("CarToShow", 2);
			break;
		case 2:
			PlayerPrefs.SetInt("CarToShow", 3);
			break;
		case 3:
			PlayerPrefs.SetInt("CarToShow", 4);
			break;
		case 4:
			PlayerPrefs.SetInt("CarToShow", 5);
			break;
		case 5:
			PlayerPrefs.SetInt("CarToShow", 1);
			break;
		default:
			PlayerPrefs.SetInt("CarToShow", 1);
			break;
		}
		VisibleCarToShow();
		UpdateCarTexture();
		UpdateCarTire();
		CheckLockSign();
		UpdateEngineSection();
		UpdateSuspensionSection();
		UpdateManouvreSection();
		UpdateDamageBar();
		UpdateColorSprites();
		UpdateTireSprites();
		UpdateCarName();
		UpdateAcquiredAndBuy();
	}
	/// <summary>
	/// Opens the engine upgrade dialog only when the displayed car's "CarN" flag is 1. An unowned
	/// car gets no dialog at all. The price follows the current engine level: 0→200, 1→300, 2→400,
	/// 3→500, where 500 tells OpenModalWindow the tech is already maxed.
	/// </summary>
	public void EngineUpgPhase1(){
		switch (PlayerPrefs.GetInt("CarToShow")) {
		case 1:
			if(PlayerPrefs.GetInt("Car1") == 1){
				upgradeType = "engine";
				switch(PlayerPrefs.GetInt("Car1Engine")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				// A level outside 0..3 leaves neededCoin at whatever value the last upgrade dialog
				// stored.
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 2:
			if(PlayerPrefs.GetInt("Car2") == 1){
				upgradeType = "engine";
				switch(PlayerPrefs.GetInt("Car2Engine")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 3:
			if(PlayerPrefs.GetInt("Car3") == 1){
				upgradeType = "engine";
				switch(PlayerPrefs.GetInt("Car3Engine")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 4:
			if(PlayerPrefs.GetInt("Car4") == 1){
				upgradeType = "engine";
				switch(PlayerPrefs.GetInt("Car4Engine")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 5:
			if(PlayerPrefs.GetInt("Car5") == 1){
				upgradeType = "engine";
				switch(PlayerPrefs.GetInt("Car5Engine")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Works like EngineUpgPhase1 but reads the "CarNManouvre" level and tags the dialog "steer".
	/// It uses the same 200/300/400/500 price steps.
	/// </summary>
	public void ManouvreUpgPhase1(){
		switch (PlayerPrefs.GetInt("CarToShow")) {
		case 1:
			if(PlayerPrefs.GetInt("Car1") == 1){
				upgradeType = "steer";	
				switch(PlayerPrefs.GetInt("Car1Manouvre")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 2:
			if(PlayerPrefs.GetInt("Car2") == 1){
				upgradeType = "steer";	
				switch(PlayerPrefs.GetInt("Car2Manouvre")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 3:
			if(PlayerPrefs.GetInt("Car3") == 1){
				upgradeType = "steer";	
				switch(PlayerPrefs.GetInt("Car3Manouvre")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 4:
			if(PlayerPrefs.GetInt("Car4") == 1){
				upgradeType = "steer";	
				switch(PlayerPrefs.GetInt("Car4Manouvre")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 5:
			if(PlayerPrefs.GetInt("Car5") == 1){
				upgradeType = "steer";	
				switch(PlayerPrefs.GetInt("Car5Manouvre")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Works like EngineUpgPhase1 but reads the "CarNSuspension" level and tags the dialog "susp".
	/// It uses the same price steps.
	/// </summary>
	public void SuspensionUpgPhase1(){
		switch (PlayerPrefs.GetInt("CarToShow")) {
		case 1:
			if(PlayerPrefs.GetInt("Car1") == 1){
				upgradeType = "susp";
				switch(PlayerPrefs.GetInt("Car1Suspension")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 2:
			if(PlayerPrefs.GetInt("Car2") == 1){
				upgradeType = "susp";
				switch(PlayerPrefs.GetInt("Car2Suspension")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 3:
			if(PlayerPrefs.GetInt("Car3") == 1){
				upgradeType = "susp";
				switch(PlayerPrefs.GetInt("Car3Suspension")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 4:
			if(PlayerPrefs.GetInt("Car4") == 1){
				upgradeType = "susp";
				switch(PlayerPrefs.GetInt("Car4Suspension")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		case 5:
			if(PlayerPrefs.GetInt("Car5") == 1){
				upgradeType = "susp";
				switch(PlayerPrefs.GetInt("Car5Suspension")){
				case 0:
					neededCoin = 200;
					break;
				case 1:
					neededCoin = 300;
					break;
				case 2:
					neededCoin = 400;
					break;
				case 3:
					neededCoin = 500;
					break;
				default:
					break;
				}
				OpenModalWindow();
			}
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Handles the watch-video button in the not-enough-coin dialog. It closes the modal, starts an
	/// ad through UnityAdsHelper and then refreshes the coin label. The refresh runs straight after
	/// ShowAd is called.
	/// </summary>
	void NotEnoughWatchVideo (){
		CloseModal();
		PlayClick();
		UnityAdsHelper.ShowAd();
		UpdateCoinText();
	}
	/// <summary>
	/// Turns the confirm button into a watch-video button with a localized label. Each call adds a
	/// listener, and OpenModalWindow clears all listeners before it reaches this point, so only one
	/// is bound per opening.
	/// </summary>
	void SetNoCoinButton(){
		modal_upgradeCost.fontSize = 18;
		if (language == "tr") {
			modal_upgradeCost.text = "VIDEO IZLE JETON KAZAN";
		} else {
			modal_upgradeCost.text = "WATCH VIDEO EARN COIN";
		}
		modal_Button.gameObject.SetActive(true);
		modal_Button.onClick.AddListener (delegate { NotEnoughWatchVideo(); });
	}
	/// <summary>
	/// Starts an async load of the "Game" scene. The progress label is written once, before the
	/// first yield, so it shows the starting progress value. The coroutine resumes after the load
	/// operation completes.
	/// </summary>
	IEnumerator AsyncLevelLoading(){
		AsyncOperation asyncOp = Application.LoadLevelAsync("Game");
		progressText.text = "%" + (100f * asyncOp.progress) ; 
		yield return asyncOp;
	}
	/// <summary>
	/// Resets the shared modal and then fills it according to upgradeType. Removing all button
	/// listeners first means each opening binds only its own action, not the actions of earlier
	/// openings.
	/// </summary>
	void OpenModalWindow(){
		modal_upgradeCost.fontSize = 18;
		progressText.gameObject.SetActive (false);
		modalWindow.SetActive(true);
		modal_close.gameObject.SetActive (true);
		modal_Button.onClick.RemoveAllListeners ();

		// The balance is read once here for the three tech cases. The oil and repair cases read it
		// again.
		int coin = PlayerPrefs.GetInt ("Coin");
		int level = 1;
		bool enoughCoin = false;
		bool alreadyUpgraded = false;
		switch (upgradeType) {
		case "engine":
			// The "|| neededCoin == 500" lets a maxed tech reach the alert even with a low
			// balance. For example, coin 350 with neededCoin 300 gives level 2, while coin 250
			// with neededCoin 300 skips this block and ends in the not-enough branch.
			if (coin >= neededCoin || neededCoin == 500) {
				switch (neededCoin) {
				case 200:
					level = 1;
					break;
				case 300:
					level = 2;
					break;
				case 400:
					level = 3;
					break;
				// 500 is the marker for a tech already at level 3, whatever the coin balance.
				case 500:
					alreadyUpgraded = true;
					alert = true;
					if (language == "tr") {
						modal_description.text = "Bu teknoloji zaten en yuksek seviyede!";
						modalTitle.text = "Uyarı";
					} else {
						modal_description.text = "You have already upgraded this Tech!";
						modalTitle.text = "Alert";
					}
					modal_Button.gameObject.SetActive (false);
					break;
				}
				// enoughCoin is also set in the maxed case. alreadyUpgraded then blocks both
				// branches below, so the alert text is left in place.
				enoughCoin = true;
			}
			// Shows the confirmation with price and target level. The bound action runs
			// EngineUpgrade and then CloseModal.
			if (enoughCoin && !alreadyUpgraded) {
				modal_upgradeCost.text = neededCoin.ToString ();
				if (language == "tr") {
					modal_description.text = "Fren Teknolojini " + neededCoin + " Jeton ile Seviye " + level + " yapmak istiyor musun? ";
					modalTitle.text = "Fren Teknolojisi " + level;
				} else {
					modal_description.text = "DO YOU WANT TO UPGRADE YOUR BRAKING TECH TO LEVEL  " + level + " FOR " + neededCoin + " COINS?";
					modalTitle.text = "Braking Tech Upgrade " + level;
				}
				modal_Button.gameObject.SetActive (true);
				modal_Button.onClick.AddListener (delegate() {
                this.EngineUpgrade ();
					CloseModal ();
				});
			} else if (!enoughCoin && !alreadyUpgraded) {
				if (language == "tr") {
					modal_description.text = "Bu guncelleme " + neededCoin + " jeton degerinde. Bu güncellemeyi almak icin yeterli jetonun yok!";
					modalTitle.text = "JETON YETERSIZ";
				} else {
					modal_description.text = "THIS UPGRADE COSTS " + neededCoin + " COINS, YOU DON'T HAVE ENOUGH COINS TO BUY THIS UPGRADE !";
					modalTitle.text = "YOU DONT HAVE ENOUGH COIN!";
				}
				SetNoCoinButton();
			}
			break;
		// Follows the engine case step for step, but its confirm action calls ManouvreUpgrade.
		case "steer":
			if (coin >= neededCoin || neededCoin == 500) {
				switch (neededCoin) {
				case 200:
					level = 1;
					break;
				case 300:
					level = 2;
					break;
				case 400:
					level = 3;
					break;
				case 500:
					alreadyUpgraded = true;
					alert = true;
					modal_Button.gameObject.SetActive (false);
					Debug.Log ("Zaten var");
					if (language == "tr") {
						modal_description.text = "Bu teknoloji zaten en yuksek seviyede!";
						modalTitle.text = "Uyarı";
					} else {
						modal_description.text = "You have already upgraded this Tech!";
						modalTitle.text = "Alert";
					}
					break;
				}
				enoughCoin = true;
			}
			if (enoughCoin && !alreadyUpgraded) {
				modal_upgradeCost.text = neededCoin.ToString ();
				if (language == "tr") {
					modal_description.text = "Direksiyon Teknolojini " + neededCoin + " Jeton ile Seviye " + level + " yapmak istiyor musun? ";
					modalTitle.text = "Direksiyon Teknolojisi " + level;
				} else {
					modal_description.text = "DO YOU WANT TO UPGRADE YOUR STEERING TECH TO LEVEL  " + level + " FOR " + neededCoin + " COINS?";
					modalTitle.text = "Steering Tech Upgrade " + level;
				}
				modal_Button.gameObject.SetActive (true);
				modal_Button.onClick.AddListener (delegate() {
					this.ManouvreUpgrade ();
					CloseModal ();
				});
			} else if (!enoughCoin && !alreadyUpgraded) {
				if (language == "tr") {
					modal_description.text = "Bu guncelleme " + neededCoin + " jeton degerinde. Bu güncellemeyi almak icin yeterli jetonun yok!";
					modalTitle.text = "JETON YETERSIZ";
				} else {
					modal_description.text = "THIS UPGRADE COSTS " + neededCoin + " COINS, YOU DON'T HAVE ENOUGH COINS TO BUY THIS UPGRADE !";
					modalTitle.text = "YOU DONT HAVE ENOUGH COIN!";
				}
				SetNoCoinButton();
			}
			break;
		// Follows the engine case step for step, but its confirm action calls SuspensionUpgrade.
		case "susp":
			if (coin >= neededCoin || neededCoin == 500) {
				switch (neededCoin) {
				case 200:
					level = 1;
					break;
				case 300:
					level = 2;
					break;
				case 400:
					level = 3;
					break;
				case 500:
					alreadyUpgraded = true;
					alert = true;
					if (language == "tr") {
						modal_description.text = "Bu teknoloji zaten en yuksek seviyede!";
						modalTitle.text = "Uyarı";
					} else {
						modal_description.text = "You have already upgraded this Tech!";
						modalTitle.text = "Alert";
					}
					modal_Button.gameObject.SetActive (false);
					break;
				}
				enoughCoin = true;
			}
			if (enoughCoin && !alreadyUpgraded) {
				modal_upgradeCost.text = neededCoin.ToString ();
				if (language == "tr") {
					modal_description.text = "Suspansion Teknolojini " + neededCoin + " Jeton ile Seviye " + level + " yapmak istiyor musun? ";
					modalTitle.text = "Suspansiyon Teknolojisi " + level;
				} else {
					modal_description.text = "Do you want to upgrade your Suspansion Tech to level  " + level + " for " + neededCoin + " Coins?";
					modalTitle.text = "Suspension Tech Upgrade " + level;
				}
				modal_Button.gameObject.SetActive (true);
				modal_Button.onClick.AddListener (delegate() {
					this.SuspensionUpgrade ();
					CloseModal ();
				});
			} else if (!enoughCoin && !alreadyUpgraded) {
				if (language == "tr") {
					modal_description.text = "Bu guncelleme " + neededCoin + " jeton degerinde. Bu güncellemeyi almak icin yeterli jetonun yok!";
					modalTitle.text = "JETON YETERSIZ";
				} else {
					modal_description.text = "THIS UPGRADE COSTS " + neededCoin + " COINS, YOU DON'T HAVE ENOUGH COINS TO BUY THIS UPGRADE !";
					modalTitle.text = "YOU DONT HAVE ENOUGH COIN!";
				}
				SetNoCoinButton();
			}
			break;
		// The refill price is 100 minus the stored oil, so Oil = 3 costs 97 coins. The branches
		// are tried in this order: pay with coins, watch an ad when online and one is ready,
		// report no connection, or report no ad.
		case "oil":
            int neededOil = 100 - PlayerPrefs.GetInt("Oil");
			if (PlayerPrefs.GetInt ("Coin") >= neededOil) {
				// oilFromGame is set in the two branches that offer an action. The offline and
				// no-ad branches leave it untouched.
				oilFromGame = true;
				modal_Button.gameObject.SetActive (true);
				modal_upgradeCost.text = neededOil.ToString ();
				modal_Button.onClick.AddListener (delegate() {
					OilRefill ();
				});
				if (language == "tr") {
					modal_description.text = "Yeterli yakıtın yok! " + neededOil.ToString () + " jetona yakıt doldurmak için butona tıkla!"; 
					modalTitle.text = "Yakıtın Bitti!";
				} else {
					modal_description.text = "You don't have enough oil to play! Click the button to refill oil for " + neededOil.ToString () + " coins!";
					modalTitle.text = "Your Car Oil is Empthy!";
				}
			} else if (Application.internetReachability != NetworkReachability.NotReachable && UnityAdsHelper.isReady() == true) {
				oilFromGame = true;
				videoOil = true;
				modal_Button.gameObject.SetActive (true);
				modal_upgradeCost.fontSize = 18;
				if (language == "tr") {
					modal_upgradeCost.text = "Video Izle";
				} else {
					modal_upgradeCost.text = "Watch Video";
				}
				modal_Button.onClick.AddListener (delegate() {
					PlayerPrefs.SetInt ("VideoCase", 2);
					WatchVideoButton ();
				});
				if (language == "tr") {
					modal_description.text = "Yeterli yakitin ve jetonun yok. Gerekli jetonu kazanmak için video izle!";
					modalTitle.text = "Yakıt Yetersiz!";
				} else {
					modal_description.text = "You don't have enough oil or coins to refill! Watch video and earn coins";
					modalTitle.text = "Your Car Oil is Empthy!";
				}
			} else if (Application.internetReachability == NetworkReachability.NotReachable) {
				modal_Button.gameObject.SetActive (false);
				modal_close.gameObject.SetActive (true);
				if (language == "tr") {
					modal_description.text = "Devam etmek için internete bağlanın!";
				} else {
					modal_description.text = "Establish internet connection and try again";
				}
			} else {
				modal_Button.gameObject.SetActive (false);
				modal_close.gameObject.SetActive (true);
				if (language == "tr") {
					modal_description.text = "Mevcut video bulunamadı!";
				} else {
					modal_description.text = "NO AD IS AVAILABLE";
				}
			}
			// openModalFromGame is cleared at the end of every case from "oil" onward, whichever
			// branch ran.
			openModalFromGame = false;
			break;
		// Repair uses the "ChosenCar" key, not the displayed car. The price is 100 minus that
		// car's durability, so a durability of 5 costs 95. An index outside 1..5 gives 0, which
		// any balance of 0 or more passes.
		case "repair":
			int neededDamage;
			switch (PlayerPrefs.GetInt ("ChosenCar")) {
			case 1:
				neededDamage = 100 - PlayerPrefs.GetInt ("Car1Duration");
				break;
			case 2:
				neededDamage = 100 - PlayerPrefs.GetInt ("Car2Duration");
				break;
			case 3:
				neededDamage = 100 - PlayerPrefs.GetInt ("Car3Duration");
				break;
			case 4:
				neededDamage = 100 - PlayerPrefs.GetInt ("Car4Duration");
				break;
			case 5:
				neededDamage = 100 - PlayerPrefs.GetInt ("Car5Duration");
				break;
			default:
				neededDamage = 0;
				break;
			}
			// Mirrors the oil branches, but sets repairFromGame and, on the video path,
			// videoRepair. No title is written in any repair branch.
			if (PlayerPrefs.GetInt ("Coin") >= neededDamage) {
				repairFromGame = true;
				modal_Button.gameObject.SetActive (true);
				modal_upgradeCost.text = neededDamage.ToString ();
				modal_Button.onClick.AddListener (delegate() {
					DamageRepair ();
				});
				if (language == "tr") {
					modal_description.text = "Aracın hasarlı! " + neededDamage.ToString () + " jetona tamir etmek için butona tıkla!";
				} else {
					modal_description.text = "YOUR CAR NEEDS TO BE REPAIRED TO PLAY! CLICK THE BUTTON TO REPAIR IT FOR " + neededDamage.ToString () + " COINS!";
				}
			} else if (Application.internetReachability != NetworkReachability.NotReachable && UnityAdsHelper.isReady() == true) {
				repairFromGame = true;
				videoRepair = true;
				modal_Button.gameObject.SetActive (true);
				modal_upgradeCost.fontSize = 18;
				if (language == "tr") {
					modal_upgradeCost.text = "Video Izle";
				} else {
					modal_upgradeCost.text = "Watch Video";
				}
				modal_Button.onClick.AddListener (delegate() {
					PlayerPrefs.SetInt ("VideoCase", 2);
					WatchVideoButton ();
				});
				if (language == "tr") {
					modal_description.text = "Aracın hasarlı ve tamir için jetonun yok. Gerekli jetonu kazanmak için video izle!"; 
				} else {
					modal_description.text = "YOUR CAR IS CRASHED AND YOU DON'T HAVE ENOUGH COINS TO REPAIR IT!";
				}
			} else if (Application.internetReachability == NetworkReachability.NotReachable) {
				modal_Button.gameObject.SetActive (false);
				modal_close.gameObject.SetActive (true);
				if (language == "tr") {
					modal_description.text = "Devam etmek için internete bağlanın!";
				} else {
					modal_description.text = "ESTABLISH INTERNET CONNECTION AND TRY AGAIN!";
				}
			} else {
				modal_Button.gameObject.SetActive (false);
				modal_close.gameObject.SetActive (true);
				if (language == "tr") {
					modal_description.text = "Mevcut video bulunamadı!";
				} else {
					modal_description.text = "NO AD IS AVAILABLE";
				}
			}
			openModalFromGame = false;
			break;
		// Text-only notice: the button is hidden and no listener is bound.
		case "purchase":
			if (language == "tr") {
				modal_description.text = "Henuz bu arabayi satin almadin!";
			} else {
				modal_description.text = "You have not purchased this car yet! YOU HAVE NOT PURCHASED THIS CAR YET!";
			}
			modal_Button.gameObject.SetActive (false);
			openModalFromGame = false;
			break;
		case "buycar":
			if (language == "tr") {
				modal_description.text = "Bu arabayi satin almak icin yeterli jetonun yok! Video izleyerek jeton kazanabilirsin.";
			} else {
				modal_description.text = "YOU HAVE NOT ENOUGH COINS TO PURCHASE THIS CAR! WATCH VIDEO AND EARN COIN";
			}
			modal_Button.gameObject.SetActive (false);
			openModalFromGame = false;
			break;
		// A video listener with VideoCase 1 is registered, but the button stays inactive in this
		// case.
		case "oilcoin":
			if (language == "tr") {
				modal_description.text = "Yakit almak icin yeterli jetonun yok!";
			} else {
				modal_description.text = "You do not have enough coins to refill your oil!";
			}
			modal_Button.gameObject.SetActive (false);
			modal_Button.onClick.AddListener(delegate() {
				PlayerPrefs.SetInt("VideoCase",1);
				WatchVideoButton();
			});
			openModalFromGame = false;
			break;
		// Same layout as "oilcoin", with the repair message.
		case "damagecoin":
			if (language == "tr") {
				modal_description.text = "Bu arabayi tamir etmek icin yeterli jetonun yok!";
			} else {
				modal_description.text = "You do not have enough coins to repair your car!";
			}
			modal_Button.gameObject.SetActive (false);
			modal_Button.onClick.AddListener(delegate() {
				PlayerPrefs.SetInt("VideoCase",1);
				WatchVideoButton();
			});
			openModalFromGame = false;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Checks for a blocking state and reopens the modal if one is found. Oil at 5 or below takes
	/// priority over damage. Otherwise the chosen car's durability at 5 or below opens the repair
	/// dialog. Above those thresholds, or with a ChosenCar outside 1..5, nothing is shown.
	/// </summary>
	void CheckAfterModal(){
		if (PlayerPrefs.GetInt ("Oil") <= 5) {
			upgradeType = "oil";
			OpenModalWindow ();

		} else {
			switch (PlayerPrefs.GetInt ("ChosenCar")) {
			case 1:
				if (PlayerPrefs.GetInt ("Car1Duration") <= 5) {
					upgradeType = "repair";
					OpenModalWindow ();
				} else {
					return;
				}
				break;
			case 2:
				if (PlayerPrefs.GetInt ("Car2Duration") <= 5) {
					upgradeType = "repair";
					OpenModalWindow ();
				} else {
					return;
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("Car3Duration") <= 5) {
					upgradeType = "repair";
					OpenModalWindow ();
				} else {
					return;
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("Car4Duration") <= 5) {
					upgradeType = "repair";
					OpenModalWindow ();
				} else {
					return;
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("Car5Duration") <= 5) {
					upgradeType = "repair";
					OpenModalWindow ();
				} else {
					return;
				}
				break;
			default:
				break;
			}
		}
	}
}
