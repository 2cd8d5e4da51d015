/*
 * Shop and menu button handlers for the partial MenuManager: refilling oil, repairing the shown
 * car, buying cars, and cycling each car's colour and tire. They also handle switching to the
 * profile or main menu and launching the game scene. All shop state lives in PlayerPrefs under
 * keys such as "Coin", "Oil", "CarToShow", "ChosenCar" and the per-car "CarNDuration", "CarN",
 * "CarNTexture" and "CarNTire" keys. Each handler first rewrites those keys and then calls the
 * refresh methods, which read the same keys back, so the writes must come before the refresh calls
 * or the UI shows stale numbers. Oil refill and repair each have a second path, chosen by the
 * oilFromGame or repairFromGame flag, that fills to 100, charges the missing amount, shows a
 * notice in the modal, clears the flag and calls OpenGame.
 */
using UnityEngine;

public partial class MenuManager : MonoBehaviour {

	//MENU BUTTON ON CLICK
	public void ProfileButton(){
		PlayClick ();
		// CheckMenuState runs after menuState is assigned, so it acts on the Profile state rather
		// than the previous one.
		menuState = MenuStates.Profile;
		CheckMenuState ();
		// The Google Play connect and loads are requested only when some network is reachable;
		// offline, the profile menu still opens but nothing is requested and "Connected" is left
		// as it was.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			PlayerPrefs.SetInt ("Connected", 1);
			SA_Singleton<GooglePlayConnection>.instance.connect();
			SA_Singleton<GooglePlayManager>.instance.LoadAchievements ();
			SA_Singleton<GooglePlayManager>.instance.LoadLeaderBoards ();
		
		}


	}
	public void BackToMainMenu(){
		PlayClick ();
		menuState = MenuStates.MainMenu;
		CheckMenuState ();

	}

	void OpenGameScene(){


		// Random.Range with int arguments excludes the upper bound, so rnd is 0, 1 or 2 and both
		// loading-screen arrays need at least three entries.
		int rnd = Random.Range (0, 3);

		// The English screen is shown and the Turkish one at the same index hidden; a language
		// other than "en" or "tr" leaves both untouched before the scene load.
		if (language == "en") {
			LoadingScreen [rnd].SetActive (true);
			LoadingScreenTR [rnd].SetActive (false);
		}
		if (language == "tr") {
			LoadingScreen [rnd].SetActive (false);
			LoadingScreenTR [rnd].SetActive (true);
		}
		Application.LoadLevel ("Game");
	}





	public void OilRefill(){
		// Path taken when oilFromGame is set: the tank is filled and the missing amount charged,
		// then the game is reopened instead of staying in the shop.
		if (oilFromGame) {
			// Both modal buttons are hidden so the modal stays up only as a notice while the level
			// opens.
			modal_close.gameObject.SetActive (false);
			modal_Button.gameObject.SetActive (false);
			// The charge is one coin per missing oil point, read before the tank is set to 100;
			// for example Oil 35 gives refill 65, and Coin 200 becomes 135.
			int refill = 100 - PlayerPrefs.GetInt ("Oil");
			PlayerPrefs.SetInt ("Oil", 100);
			int totalCoin = PlayerPrefs.GetInt ("Coin");
			PlayerPrefs.SetInt ("Coin", totalCoin - refill);
			PlayPositive ();
			if (language == "tr") {
				modalTitle.text = "Yakitini doldurdun!";
				modal_description.text = "Yakitini doldurdun! Level açiliyor";
			} else {
				modalTitle.text = "Oil is full!";
				modal_description.text = "REFILLED OIL! LEVEL IS OPENING";
			}


			// The flag is cleared before OpenGame so the next press of this button takes the menu
			// path.
			oilFromGame = false;
			OpenGame ();

		} else {
			// Same one-coin-per-point price as CalculateOilMeter shows, so the displayed cost
			// matches the charge; Oil 80 costs 20.
			int calculateCost = 100 - PlayerPrefs.GetInt("Oil");
			// At a full tank only the negative sound plays and no coins change.
			if(PlayerPrefs.GetInt("Oil") < 100){
				// The comparison is >=, so an exact balance is enough: Coin 20 with cost 20 leaves
				// 0.
				if(PlayerPrefs.GetInt("Coin") >= calculateCost){
					PlayPositive ();
					int totalCoin = PlayerPrefs.GetInt ("Coin");
					PlayerPrefs.SetInt ("Coin", totalCoin - calculateCost);
					PlayerPrefs.SetInt("Oil",100);
					
				}else{
					// upgradeType is set before OpenModalWindow is called, so the field already
					// names this case when the modal opens.
					upgradeType = "oilcoin";
					OpenModalWindow();	
					PlayNegative ();
				}
			}else{
				PlayNegative ();
			}
		}
		//Oil Sprites
		UpdateOilSprites ();
		//TextCoin
		UpdateCoinText ();
		
		Debug.Log ("Oil Refill Pressed");
	}
	void UpdateOilSprites(){
		// The oil level is shown as a percentage with the sign in front, e.g. Oil 35 becomes "%35"
		// in both labels.
		fuelText.text = "%"+ PlayerPrefs.GetInt ("Oil").ToString ();
		fuelInfo.text = "%"+ PlayerPrefs.GetInt ("Oil").ToString ();
		// The cost label is refreshed together with the level so the price always reflects the
		// current oil value.
		CalculateOilMeter();
	}

	void UpdateCoinText(){
		// Shows the stored balance with a suffix, e.g. 135 becomes "135 COIN".
		coinText.text = PlayerPrefs.GetInt ("Coin").ToString() + " COIN";
	}

	void CalculateOilMeter(){
		// Same formula as the refill charge; at Oil 100 the label reads "0 COIN".
		int calculateCost = 100 - PlayerPrefs.GetInt("Oil");
		fuelCost.text = calculateCost.ToString() + " COIN";
	}
	public void DamageRepair(){
		// The in-game path works on "ChosenCar" (the car being driven), while the menu path below
		// works on "CarToShow".
		if (repairFromGame) {
			modal_close.gameObject.SetActive (false);
			PlayPositive ();
			int refill;
		
			// The balance is read once before the switch; each case charges 100 minus that car's
			// durability, e.g. Car3Duration 70 costs 30, then sets durability to 100. A ChosenCar
			// outside 1–5 hits default, changes nothing and still reaches OpenGame.
			int totalCoin = PlayerPrefs.GetInt ("Coin");
			switch(PlayerPrefs.GetInt("ChosenCar")){
				case 1:
					refill = 100 - PlayerPrefs.GetInt ("Car1Duration");
					PlayerPrefs.SetInt ("Car1Duration", 100);
					PlayerPrefs.SetInt ("Coin", totalCoin - refill);
				break;
				case 2:
					refill = 100 - PlayerPrefs.GetInt ("Car2Duration");
					PlayerPrefs.SetInt ("Car2Duration", 100);
					PlayerPrefs.SetInt ("Coin", totalCoin - refill);
				break;
				case 3:
					refill = 100 - PlayerPrefs.GetInt ("Car3Duration");
					PlayerPrefs.SetInt ("Car3Duration", 100);
					PlayerPrefs.SetInt ("Coin", totalCoin - refill);
				break;
				case 4:
					refill = 100 - PlayerPrefs.GetInt ("Car4Duration");
					PlayerPrefs.SetInt ("Car4Duration", 100);
					PlayerPrefs.SetInt ("Coin", totalCoin - refill);
				break;
				case 5:
					refill = 100 - PlayerPrefs.GetInt ("Car5Duration");
					PlayerPrefs.SetInt ("Car5Duration", 100);
					PlayerPrefs.SetInt ("Coin", totalCoin - refill);
				break;
			default:
				break;
			}
		

			modal_Button.gameObject.SetActive (false);
			// repairFromGame is cleared before OpenGame so a later press uses the menu path.
			repairFromGame = false;
			if (language == "tr") {
				modal_description.text = "Araban tamir edildi, oyuna devam ediliyor";
			} else {
				modal_description.text = "Your car is repaired. Game is opening!";
			}
	
			OpenGame ();
			
		} else {
			// Each case follows the oil-refill rules for its own CarNDuration key: full durability
			// only plays the negative sound, Coin >= cost repairs and deducts, otherwise
			// upgradeType becomes "damagecoin" and the modal opens.
			switch(PlayerPrefs.GetInt("CarToShow")){
			case 1:
				// A local declared in one switch section is in scope for the whole switch block,
				// so the later cases assign this same calculateCost without redeclaring it.
				int calculateCost = 100 - PlayerPrefs.GetInt ("Car1Duration");
				if(PlayerPrefs.GetInt("Car1Duration") < 100){
					if(PlayerPrefs.GetInt("Coin") >= calculateCost){
						PlayPositive ();
						PlayerPrefs.SetInt ("Car1Duration", 100);
						int totalCoin = PlayerPrefs.GetInt ("Coin");
						PlayerPrefs.SetInt ("Coin", totalCoin - calculateCost);
					}else{
						upgradeType = "damagecoin";
						OpenModalWindow();	
						PlayNegative ();
					}
				}else{
					PlayNegative ();
				}
				break;
			case 2:
				calculateCost = 100 - PlayerPrefs.GetInt ("Car2Duration");
				if(PlayerPrefs.GetInt ("Car2Duration") < 100){
					if(PlayerPrefs.GetInt("Coin") >= calculateCost){
						PlayPositive ();
						PlayerPrefs.SetInt ("Car2Duration", 100);
						int totalCoin = PlayerPrefs.GetInt ("Coin");
						PlayerPrefs.SetInt ("Coin", totalCoin - calculateCost);
					}else{
						upgradeType = "damagecoin";
						OpenModalWindow();	
						PlayNegative ();
					}
				}else{
					PlayNegative ();
				}
				break;
			case 3:
				calculateCost = 100 - PlayerPrefs.GetInt ("Car3Duration");
				if(PlayerPrefs.GetInt ("Car3Duration") < 100){
					if(PlayerPrefs.GetInt("Coin") >= calculateCost){
						PlayPositive ();
						PlayerPrefs.SetInt ("Car3Duration", 100);
						int totalCoin = PlayerPrefs.GetInt ("Coin");
						PlayerPrefs.SetInt ("Coin", totalCoin - calculateCost);
					}else{
						upgradeType = "damagecoin";
						OpenModalWindow();	
						PlayNegative ();
					}
				}else{
					PlayNegative ();
				}
				break;
			case 4:
				calculateCost = 100 - PlayerPrefs.GetInt ("Car4Duration");
				if(PlayerPrefs.GetInt ("Car4Duration") < 100){
					if(PlayerPrefs.GetInt("Coin") >= calculateCost){
						PlayPositive ();
						PlayerPrefs.SetInt ("Car4Duration", 100);
						int totalCoin = PlayerPrefs.GetInt ("Coin");
						PlayerPrefs.SetInt ("Coin", totalCoin - calculateCost);
					}else{
						upgradeType = "damagecoin";
						OpenModalWindow();	
						PlayNegative ();
					}
				}else{
					PlayNegative ();
				}
				break;
			case 5:
				calculateCost = 100 - PlayerPrefs.GetInt ("Car5Duration");
				if(PlayerPrefs.GetInt ("Car5Duration") < 100){
					if(PlayerPrefs.GetInt("Coin") >= calculateCost){
						PlayPositive ();
						PlayerPrefs.SetInt ("Car5Duration", 100);
						int totalCoin = PlayerPrefs.GetInt ("Coin");
						PlayerPrefs.SetInt ("Coin", totalCoin - calculateCost);
					}else{
						upgradeType = "damagecoin";
						OpenModalWindow();	
						PlayNegative ();
					}
				}else{
					PlayNegative ();
				}
				break;
			default:
				break;
			}
		}
		//Damage Bar
		UpdateDamageBar ();
		//Update Coin Text
		UpdateCoinText ();
	}
	public void BuyCar(){
		// Set on entry so every path leaves upgradeType as "buycar", including the early returns
		// for cars already owned.
		upgradeType = "buycar";
		// Car 1 has no case and falls to default, so nothing is bought and only the refresh calls
		// run.
		switch (PlayerPrefs.GetInt ("CarToShow")) {
			case 2:
				// An owned car returns at once, skipping the refresh calls at the end of the
				// method.
				if(PlayerPrefs.GetInt ("Car2") == 1){
					return;
				}
			// The comparison is strict, so the balance must exceed the price: with Coin 1500 car 2
			// cannot be bought, with 1501 it can and leaves 1.
			if(PlayerPrefs.GetInt ("Coin") > 1500){
					PlayPositive ();
					int totalCoin = PlayerPrefs.GetInt ("Coin");
					PlayerPrefs.SetInt ("Coin", totalCoin - 1500);
					// A purchase marks the car owned and makes it the chosen car.
					PlayerPrefs.SetInt ("Car2", 1);
					PlayerPrefs.SetInt ("ChosenCar", 2);
				}else{
				PlayNegative ();
				upgradeType = "buycar";
				// The text fields are filled before OpenModalWindow and SetNoCoinButton are
				// called.
				modal_description.text = "You don't have enough coin to buy this car!";
				modalTitle.text = "Oops!";
				OpenModalWindow();
				SetNoCoinButton();
				
				}
			break;
			case 3:
				if(PlayerPrefs.GetInt ("Car3") == 1){
					return;
				}
				// Prices rise by 1500 per car: car 3 costs 3000, car 4 costs 4500, car 5 costs
				// 6000, each with the same strict comparison.
				if(PlayerPrefs.GetInt ("Coin") > 3000){
					PlayPositive ();
					int totalCoin = PlayerPrefs.GetInt ("Coin");
					PlayerPrefs.SetInt ("Coin", totalCoin - 3000);
					PlayerPrefs.SetInt ("Car3", 1);
					PlayerPrefs.SetInt ("ChosenCar", 3);
				}else{
					PlayNegative ();
					upgradeType = "buycar";
					modal_description.text = "You don't have enough coin to buy this car!";
					modalTitle.text = "Oops!";
					OpenModalWindow();
					SetNoCoinButton();
				}
			break;
			case 4:
				if(PlayerPrefs.GetInt ("Car4") == 1){
					return;
				}
				if(PlayerPrefs.GetInt ("Coin") > 4500){
					PlayPositive ();
					int totalCoin = PlayerPrefs.GetInt ("Coin");
					PlayerPrefs.SetInt ("Coin", totalCoin - 4500);
					PlayerPrefs.SetInt ("Car4", 1);
					PlayerPrefs.SetInt ("ChosenCar", 4);
				}else{
					PlayNegative ();
					upgradeType = "buycar";
					modal_description.text = "You don't have enough coin to buy this car!";
					modalTitle.text = "Oops!";
					OpenModalWindow();
					SetNoCoinButton();
				}
			break;
			case 5:
				if(PlayerPrefs.GetInt ("Car5") == 1){
					return;
				}
				if(PlayerPrefs.GetInt ("Coin") > 6000){
					PlayPositive ();
					int totalCoin = PlayerPrefs.GetInt ("Coin");
					PlayerPrefs.SetInt ("Coin", totalCoin - 6000);
					PlayerPrefs.SetInt ("Car5", 1);
					PlayerPrefs.SetInt ("ChosenCar", 5);
				}else{
					PlayNegative ();
					upgradeType = "buycar";
					modal_description.text = "You don't have enough coin to buy this car!";
					modalTitle.text = "Oops!";
					OpenModalWindow();
					SetNoCoinButton();
				}
			break;
			default:
			break;
		}
		// These refreshes run after a purchase, a failed purchase or the default case, so the shop
		// view reflects the new balance, ownership and chosen car.
		UpdateDamageBar();
		UpdateOilSprites ();
		UpdateCoinText();
		CheckLockSign ();
		UpdateTireSprites ();
		UpdateColorSprites ();
		UpdateAcquiredAndBuy ();
		
	}
	public void ChangeColorLeft(){
		// Steps the shown car's colour index backward through 1–4 with wrap-around: 1 goes to 4, 2
		// to 1, 3 to 2, 4 to 3. GetInt returns 0 for a missing key, and 0 or any other value
		// outside 1–4 is left unchanged, so an unset colour never moves.
		PlayClick ();
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			switch(PlayerPrefs.GetInt("Car1Texture")){
			case 1:
				PlayerPrefs.SetInt("Car1Texture",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car1Texture",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car1Texture",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car1Texture",3);
				break;
			default:
				break;
			}
			break;

		case 2:
			switch(PlayerPrefs.GetInt("Car2Texture")){
			case 1:
				PlayerPrefs.SetInt("Car2Texture",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car2Texture",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car2Texture",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car2Texture",3);
				break;
			default:
				break;
			}
			break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3Texture")){
			case 1:
				PlayerPrefs.SetInt("Car3Texture",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car3Texture",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car3Texture",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car3Texture",3);
				break;
			default:
				break;
			}
			break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4Texture")){
			case 1:
				PlayerPrefs.SetInt("Car4Texture",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car4Texture",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car4Texture",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car4Texture",3);
				break;
			default:
				break;
			}
			break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5Texture")){
			case 1:
				PlayerPrefs.SetInt("Car5Texture",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car5Texture",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car5Texture",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car5Texture",3);
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
		// Both the car texture and the preview sprite are refreshed after the index changes.
		UpdateCarTexture ();
		UpdateColorSprites ();
	}
	void UpdateColorSprites(){
		// Maps the shown car's colour index to a sprite at "Sprites/Color/<car>/<letter>", with
		// 1–4 giving a–d; an index outside 1–4 or a car outside 1–5 leaves the current sprite in
		// place.
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			switch(PlayerPrefs.GetInt("Car1Texture")){
			case 1:
				// Resources.Load looks the path up under a Resources folder in the project.
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/1/a");
				break;
			case 2:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/1/b");
				break;
			case 3:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/1/c");
				break;
			case 4:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/1/d");
				break;
			default:
				break;
			}
			break;
		case 2:
			switch(PlayerPrefs.GetInt("Car2Texture")){
			case 1:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/2/a");
				break;
			case 2:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/2/b");
				break;
			case 3:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/2/c");
				break;
			case 4:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/2/d");
				break;
			default:
				break;
			}
			break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3Texture")){
			case 1:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/3/a");
				break;
			case 2:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/3/b");
				break;
			case 3:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/3/c");
				break;
			case 4:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/3/d");
				break;
			default:
				break;
			}
			break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4Texture")){
			case 1:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/4/a");
				break;
			case 2:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/4/b");
				break;
			case 3:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/4/c");
				break;
			case 4:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/4/d");
				break;
			default:
				break;
			}
			break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5Texture")){
			case 1:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/5/a");
				break;
			case 2:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/5/b");
				break;
			case 3:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/5/c");
				break;
			case 4:
				carTexture.sprite = Resources.Load<Sprite>("Sprites/Color/5/d");
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
	}

	public void ChangeColorRight(){
		// Steps the colour index forward through 1–4 with wrap-around: 1 goes to 2, 2 to 3, 3 to
		// 4, 4 to 1. Values outside 1–4 are left unchanged.
		PlayClick ();
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			switch(PlayerPrefs.GetInt("Car1Texture")){
			case 1:
				PlayerPrefs.SetInt("Car1Texture",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car1Texture",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car1Texture",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car1Texture",1);
				break;
			default:
				break;
			}
			break;
		case 2:
			switch(PlayerPrefs.GetInt("Car2Texture")){
			case 1:
				PlayerPrefs.SetInt("Car2Texture",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car2Texture",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car2Texture",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car2Texture",1);
				break;
			default:
				break;
			}
			break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3Texture")){
			case 1:
				PlayerPrefs.SetInt("Car3Texture",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car3Texture",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car3Texture",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car3Texture",1);
				break;
			default:
				break;
			}
			break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4Texture")){
			case 1:
				PlayerPrefs.SetInt("Car4Texture",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car4Texture",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car4Texture",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car4Texture",1);
				break;
			default:
				break;
			}
			break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5Texture")){
			case 1:
				PlayerPrefs.SetInt("Car5Texture",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car5Texture",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car5Texture",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car5Texture",1);
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
		UpdateCarTexture ();
		UpdateColorSprites ();
	}

	public void ChangeTireLeft(){
		// Same backward cycle as ChangeColorLeft, applied to the shown car's CarNTire key: 1 goes
		// to 4, 2 to 1. Values outside 1–4 stay as they are.
		PlayClick ();
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			switch(PlayerPrefs.GetInt("Car1Tire")){
			case 1:
				PlayerPrefs.SetInt("Car1Tire",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car1Tire",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car1Tire",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car1Tire",3);
				break;
			default:
				break;
			}
			break;
		case 2:
			switch(PlayerPrefs.GetInt("Car2Tire")){
			case 1:
				PlayerPrefs.SetInt("Car2Tire",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car2Tire",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car2Tire",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car2Tire",3);
				break;
			default:
				break;
			}
			break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3Tire")){
			case 1:
				PlayerPrefs.SetInt("Car3Tire",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car3Tire",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car3Tire",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car3Tire",3);
				break;
			default:
				break;
			}
			break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4Tire")){
			case 1:
				PlayerPrefs.SetInt("Car4Tire",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car4Tire",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car4Tire",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car4Tire",3);
				break;
			default:
				break;
			}
			break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5Tire")){
			case 1:
				PlayerPrefs.SetInt("Car5Tire",4);
				break;
			case 2:
				PlayerPrefs.SetInt("Car5Tire",1);
				break;
			case 3:
				PlayerPrefs.SetInt("Car5Tire",2);
				break;
			case 4:
				PlayerPrefs.SetInt("Car5Tire",3);
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
		// UpdateCarTire runs before the preview sprite is refreshed, in the same order as the
		// colour handlers.
		UpdateCarTire ();
		UpdateTireSprites ();
	}
	void UpdateTireSprites(){
		// Tire sprite paths have no car number, so all five cars share the same four images
		// "Sprites/Tire/a" to "d". Only the key read, CarNTire, depends on the shown car.
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			switch(PlayerPrefs.GetInt("Car1Tire")){
			case 1:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/a");
				break;
			case 2:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/b");
				break;
			case 3:
				carTire.sprite =Resources.Load<Sprite>( "Sprites/Tire/c");
				break;
			case 4:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/d");
				break;
			default:
				break;
			}
			break;
		case 2:
			switch(PlayerPrefs.GetInt("Car2Tire")){
			case 1:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/a");
				break;
			case 2:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/b");
				break;
			case 3:
				carTire.sprite =Resources.Load<Sprite>( "Sprites/Tire/c");
				break;
			case 4:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/d");
				break;
			default:
				break;
			}
			break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3Tire")){
			case 1:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/a");
				break;
			case 2:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/b");
				break;
			case 3:
				carTire.sprite =Resources.Load<Sprite>( "Sprites/Tire/c");
				break;
			case 4:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/d");
				break;
			default:
				break;
			}
			break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4Tire")){
			case 1:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/a");
				break;
			case 2:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/b");
				break;
			case 3:
				carTire.sprite =Resources.Load<Sprite>( "Sprites/Tire/c");
				break;
			case 4:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/d");
				break;
			default:
				break;
			}
			break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5Tire")){
			case 1:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/a");
				break;
			case 2:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/b");
				break;
			case 3:
				carTire.sprite =Resources.Load<Sprite>( "Sprites/Tire/c");
				break;
			case 4:
				carTire.sprite = Resources.Load<Sprite>("Sprites/Tire/d");
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
	}

	public void ChangeTireRight(){
		// Steps the shown car's tire index forward with wrap-around: 1 goes to 2, 2 to 3, 3 to 4,
		// 4 to 1. Values outside 1–4 are left unchanged.
		PlayClick ();
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1:
			switch(PlayerPrefs.GetInt("Car1Tire")){
			case 1:
				PlayerPrefs.SetInt("Car1Tire",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car1Tire",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car1Tire",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car1Tire",1);
				break;
			default:
				break;
			}
			break;
		case 2:
			switch(PlayerPrefs.GetInt("Car2Tire")){
			case 1:
				PlayerPrefs.SetInt("Car2Tire",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car2Tire",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car2Tire",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car2Tire",1);
				break;
			default:
				break;
			}
			break;
		case 3:
			switch(PlayerPrefs.GetInt("Car3Tire")){
			case 1:
				PlayerPrefs.SetInt("Car3Tire",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car3Tire",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car3Tire",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car3Tire",1);
				break;
			default:
				break;
			}
			break;
		case 4:
			switch(PlayerPrefs.GetInt("Car4Tire")){
			case 1:
				PlayerPrefs.SetInt("Car4Tire",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car4Tire",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car4Tire",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car4Tire",1);
				break;
			default:
				break;
			}
			break;
		case 5:
			switch(PlayerPrefs.GetInt("Car5Tire")){
			case 1:
				PlayerPrefs.SetInt("Car5Tire",2);
				break;
			case 2:
				PlayerPrefs.SetInt("Car5Tire",3);
				break;
			case 3:
				PlayerPrefs.SetInt("Car5Tire",4);
				break;
			case 4:
				PlayerPrefs.SetInt("Car5Tire",1);
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}
		// The tire is applied first and the preview sprite refreshed second, matching
		// ChangeTireLeft.
		UpdateCarTire ();
		UpdateTireSprites ();
	}



}
