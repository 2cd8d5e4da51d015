/*
 * Drives a three-page menu of upgrades shop, vehicle garage and level select by toggling scroll
 * panels and the next and play buttons. pageIndex holds the current page. NavNext and NavBack move
 * it within 1 to 3 and call OpenPage, which sets the shared labels and then runs the matching Step
 * method. Labels are written only for the language values "en" and "tr"; any other value leaves
 * them unchanged. Update copies the coin, fuel, service, car and last-level values every frame
 * from the MenuManager on menuManagerObject, so that component must be present.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuControl : MonoBehaviour {

	/// <summary>
	/// An active carLockSign marks the shown car as locked; NavNext and CheckMoney both read it.
	/// </summary>
	public GameObject scrollVehicle, scrollLevel, scrollShop, carLockSign;
	public GameObject BackGroundScroll;

	public GameObject nextButtonObj, playButtonObj;
	public Text playButtonText, buyOilButtonText, buyFixButtonText;

	//Upgrades Texts
	public Text brakingText, steeringText, suspansionText;

	//Upgrades Description Texts
	public Text descBrakingText, descSteeringText, descSuspansionText;

	public Text carName;
	public Image carSkin, carTire;
	public string title = "CARS";
	public int LastLevel;
	public Text navBack, navNext, earnCoinText;
	public GameObject playButton;

	public Text textTitle;
	
	public GameObject textObject;
	
	/// <summary>
	/// Page 1 is upgrades, page 2 is garage and page 3 is level select; Start opens page 2.
	/// </summary>
	public int pageIndex;
	public GameObject menuManagerObject;
	
	public Text coin, coinModal, fuel, level, service, serviceCostText, fuelCostText;
	public Color navButtonColors;
	public Color playButtonColor;
	public Button playBtn;
	//Run at start
	void Start () {
		//set default position to garage
		pageIndex = 2;
		
		//allocation
		textTitle = textObject.GetComponent<Text>();
		
		//set proper page
		OpenPage();
	}
	
	/// <summary>
	/// Only mirrors MenuManager's own Text and Image contents, looking the component up again on
	/// each frame.
	/// </summary>
	void  Update (){
		//get values from MenuManager Script
		MenuManager menuManagerSource = menuManagerObject.GetComponent<MenuManager>();
		coin.text = menuManagerSource.coinText.text;
		coinModal.text = coin.text;
		fuel.text = menuManagerSource.fuelText.text;
		service.text = menuManagerSource.serviceText.text;
		serviceCostText.text = menuManagerSource.serviceCost.text;
		fuelCostText.text = menuManagerSource.fuelCost.text;
		carName.text = menuManagerSource.carNameText.text;
		carSkin.sprite = menuManagerSource.carTexture.sprite;
		carTire.sprite = menuManagerSource.carTire.sprite;

		// PlayLastLevel later passes this value to SelectLevel.
		LastLevel = menuManagerSource.lastLevel;
	}
	public string systemLanguage;
	
	/// <summary>
	/// Shows only the shop panel and the background scroll, and puts the next button in place of
	/// play.
	/// </summary>
	void  Step1 (){
		systemLanguage = MenuManager.language;
		scrollVehicle.SetActive(false);
		scrollLevel.SetActive(false);
		scrollShop.SetActive(true);
		BackGroundScroll.SetActive(true);
		
		pageIndex = 1;
		
		if (systemLanguage == "en") {
			earnCoinText.text = "EARN COIN";
			title = "UPGRADES";
			textTitle.text = title;
			navBack.text = "STORE";
			navNext.text = "NEXT";

			//Upgrades Texts
			brakingText.text = "BRAKING";
			steeringText.text = "STEERING";
			suspansionText.text = "SUSPENSION";

			//Upgrades Description Texts
			descBrakingText.text = "Increase The Braking Sensitivity And Speed";
			descSteeringText.text = "More Sensitive Steering Experience";
			descSuspansionText.text = "Increase Suspension Height And Car Control";
		}
		if (systemLanguage == "tr") {
			earnCoinText.text = "JETON KAZAN";
			title = "MODIFIYE";
			textTitle.text = title;
			navBack.text = "MARKET";
			navNext.text = "ILERI";

			//Upgrades Texts
			brakingText.text = "FIREN SISTEMI";
			steeringText.text = "MANEVRA";
			suspansionText.text = "SUSPANSIYON";

			//Upgrades Description Texts
			descBrakingText.text = "Daha hassas ve duyarli firen sistemi";
			descSteeringText.text = "Daha hassas manevra kabiliyeti";
			descSuspansionText.text = "Süspansiyon yüksekliğini artırır.";
		}

		nextButtonObj.SetActive(true);
		playButtonObj.SetActive(false);
	}
	
	/// <summary>
	/// Shows only the vehicle panel and hides the background scroll.
	/// </summary>
	void  Step2 (){
		scrollVehicle.SetActive(true);
		scrollLevel.SetActive(false);
		scrollShop.SetActive(false);
		BackGroundScroll.SetActive(false);
		
		pageIndex = 2;
		
		systemLanguage = MenuManager.language;
		if (systemLanguage == "en") {
			title = "GARAGE";
			textTitle.text = title;
			navBack.text = "UPGRADES";
			navNext.text = "NEXT";
			earnCoinText.text = "EARN COIN";
		}
		if (systemLanguage == "tr") {
			title = "GARAJ";
			textTitle.text = title;
			navBack.text = "MODIFIYE";
			navNext.text = "ILERI";
			earnCoinText.text = "JETON KAZAN";
		}	

		nextButtonObj.SetActive(true);
		playButtonObj.SetActive(false);
	}
	
	/// <summary>
	/// Shows only the level panel and swaps the next button for the play button.
	/// </summary>
	void  Step3 (){
		systemLanguage = MenuManager.language;
		scrollVehicle.SetActive(false);
		scrollLevel.SetActive(true);
		scrollShop.SetActive(false);
		BackGroundScroll.SetActive(false);
		
		pageIndex = 3;

		if (systemLanguage == "en") {
			title = "SELECT LEVEL";
			textTitle.text = title;
			navBack.text = "GARAGE";
			navNext.text = "PLAY";
		}
		if (systemLanguage == "tr") {
			title = "BOLUM SEC";
			textTitle.text = title;
			navBack.text = "GARAJ";
			navNext.text = "BASLA";
		}

		nextButtonObj.SetActive(false);
		playButtonObj.SetActive(true);
	}
	
	/// <summary>
	/// Advances only while below page 3 and while the lock sign is hidden, so a locked car keeps
	/// the menu on its page. For example, page 2 with the sign inactive becomes 3, while page 3
	/// stays 3 and is just redrawn.
	/// </summary>
	void  NavNext (){
		if (pageIndex < 3 && !carLockSign.activeSelf) {
			pageIndex = pageIndex + 1;
		}
		OpenPage();
	}
	
	/// <summary>
	/// Never goes below page 1, and the page is redrawn even when the index stays the same.
	/// </summary>
	void  NavBack (){
		if (pageIndex > 1) {
			pageIndex = pageIndex - 1;
		}
		OpenPage();
	}
	
	/// <summary>
	/// Only sets the index; the panels change when OpenPage next runs.
	/// </summary>
	void  OpenLevelPage (){
		pageIndex = 3;
	}
	
	/// <summary>
	/// If the PlayerPrefs key Level52 is 0 or missing, level 51 is selected first. LastLevel is
	/// then selected anyway, so SelectLevel can run twice.
	/// </summary>
	public void PlayLastLevel (){
		MenuManager menuManagerSource = menuManagerObject.GetComponent<MenuManager>();
		if(PlayerPrefs.GetInt("Level52") == 0){
			menuManagerSource.SelectLevel(51);
		}
		Debug.Log ("Last Level = "+LastLevel);
		menuManagerSource.SelectLevel(LastLevel);
	}
	
	/// <summary>
	/// Sets the labels shared by all pages, then runs the Step method for pageIndex. An index
	/// outside 1 to 3 runs none of them and leaves the panels as they were.
	/// </summary>
	void  OpenPage (){
		systemLanguage = MenuManager.language;
		
		if (systemLanguage == "en") {
			
			//Main Texts
			earnCoinText.text = "EARN COIN";
			playButtonText.text = "PLAY";
			buyOilButtonText.text = "BUY OIL";
			buyFixButtonText.text = "BUY FIX";
			
			//Upgrades Texts
			brakingText.text = "BRAKING";
			steeringText.text = "STEERING";
			suspansionText.text = "SUSPENSION";
			
			//Upgrades Description Texts
			descBrakingText.text = "Increase The Braking Sensitivity And Speed";
			descSteeringText.text = "More Sensitive Steering Experience";
			descSuspansionText.text = "Increase Suspension Height And Car Control";
		}
		if (systemLanguage == "tr") {

			//Main Texts
			earnCoinText.text = "JETON KAZAN";
			playButtonText.text = "BASLA";
			buyOilButtonText.text = "YAKIT AL";
			buyFixButtonText.text = "TAMIR ET";
			
			//Upgrades Texts
			brakingText.text = "FIREN SISTEMI";
			steeringText.text = "MANEVRA";
			suspansionText.text = "SUSPANSIYON";
			
			//Upgrades Description Texts
			descBrakingText.text = "Daha hassas ve duyarli firen sistemi";
			descSteeringText.text = "Daha hassas manevra kabiliyeti";
			descSuspansionText.text = "Süspansiyon yüksekliğini artırır.";
		}

		if (pageIndex == 1) {
			Step1();
		}
		if (pageIndex == 2) {
			Step2();
		}
		if (pageIndex == 3) {
			Step3();
		}
	}
	
	/// <summary>
	/// Sends BuyCar only while the shown car is locked; SendMessage reaches any component on
	/// menuManagerObject with that method.
	/// </summary>
	void  CheckMoney (){
		if(carLockSign.activeSelf){
			menuManagerObject.SendMessage("BuyCar");
		}
	}
}
