/*
 * Drives the main-menu scene through the shared test base and checks the results. Each test starts
 * the menu, then acts on it by clicking named objects, sending messages to MenuManager or
 * MenuControl, pressing keys or changing host settings. It then checks saved PlayerPrefs values,
 * displayed texts and sprites, panel visibility, the feedback clip and the scene the host ends up
 * in. Many tests call StartMenu twice: the first call creates a new player, and the second reads
 * back values set in between.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Reads the clip on the MenuManager's AudioSource to see which feedback sound was picked;
	/// "negative" marks a refused action.
	/// </summary>
	static string Sound() { return Find("MenuManager").GetComponent<AudioSource>().clip.name; }
	/// <summary>
	/// Returns the top-bar coin counter, which is formatted as the amount followed by " COIN", for
	/// example "100 COIN".
	/// </summary>
	static string Coins() { return TextOf("MainMenuNew/BGTOP/Top/Coin/CoinInfoBG/CoinInfoText"); }
	static GameObject Modal() { return Find("ModalWindow"); }
	/// <summary>
	/// The modal's main button is shared by every window: it confirms upgrades, watches a video,
	/// repairs and refills.
	/// </summary>
	static GameObject ModalButton() { return Find("ModalWindow/Panel/BG/WatchVideoButton"); }

	[Fact]
	public void ChangeLanguageButtonFlipsLanguageAndTexts()
	{
		StartMenu();
		// A new player starts in English.
		Assert.Equal("SETTINGS", TextOf("Language"));

		// Each click toggles between "en" and "tr", so two clicks bring back the English texts.
		Click("ChangeLanguage");
		Assert.Equal("tr", MenuManager.language);
		Assert.Equal("AYARLAR", TextOf("Language"));

		Click("ChangeLanguage");
		Assert.Equal("en", MenuManager.language);
		Assert.Equal("SETTINGS", TextOf("Language"));
		NoErrors();
	}

	[Fact]
	public void FirstStartStoresNewPlayerAndShowsIt()
	{
		// On the first start the menu writes a new player: 100 coins and 100 oil, car 1 owned and
		// chosen, control scheme 1, audio level 5, and the Inited flag.
		MenuManager menu = StartMenu();
		Assert.Equal(100, PlayerPrefs.GetInt("Coin"));
		Assert.Equal(100, PlayerPrefs.GetInt("Oil"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
		Assert.Equal(1, PlayerPrefs.GetInt("ChosenCar"));
		Assert.Equal(1, PlayerPrefs.GetInt("Control"));
		Assert.Equal(5, PlayerPrefs.GetInt("Audio"));
		Assert.Equal(1, PlayerPrefs.GetInt("Inited"));
		Assert.Equal("RAM", TextOf("MainMenuNew/BGTOP/CarName/CarNameText"));
		Assert.Equal("100 COIN", Coins());
		// Gas and repair are shown as percentages with the sign first, so 100 becomes "%100".
		Assert.Equal("%100", TextOf("MainMenuNew/BGTOP/Top/Gas/GasInfoBG/GasInfoText"));
		Assert.Equal("%100", TextOf("MainMenuNew/BGTOP/Middle/Repair/RepairIcon/RepairText"));
		Assert.Equal("a", Find("MainMenuNew/BGLOWRIGHT/Color/ColorSprite").GetComponent<Image>().sprite.name);
		Assert.Equal("c", Find("MainMenuNew/BGLOWRIGHT/Rim/RimSprite").GetComponent<Image>().sprite.name);
		// Only the first tier of levels is open for a new player, and level 51 has no stars yet.
		Assert.False(menu.t1Lock.activeSelf);
		Assert.True(menu.t2Lock.activeSelf);
		Assert.Equal("nostar", Find("LevelScroll/Levels/LEVELBGT1/LEVEL51/StarL51").GetComponent<Image>().sprite.name);
		NoErrors();
	}

	[Fact]
	public void SecondStartKeepsProgressAndShowsSavedStars()
	{
		// This first start only creates the player; the values set next are then read by the
		// second start.
		StartMenu();
		PlayerPrefs.SetInt("Coin", 555);
		PlayerPrefs.SetInt("Star51", 2);
		PlayerPrefs.SetInt("Level52", 1);
		PlayerPrefs.SetInt("Audio", 0);
		MenuManager menu = StartMenu();
		// Audio level 0 is turned into listener volume 0 when the menu starts.
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(555, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("555 COIN", Coins());
		// Star51 = 2 selects the "2star" sprite for level 51.
		Assert.Equal("2star", Find("LevelScroll/Levels/LEVELBGT1/LEVEL51/StarL51").GetComponent<Image>().sprite.name);
		// Reaching level 52 unlocks the second tier and makes 52 the last level.
		Assert.False(menu.t2Lock.activeSelf);
		Assert.Equal(52, menu.lastLevel);
	}

	[Fact]
	public void AudioButtonsStepLevelVolumeAndBars()
	{
		StartMenu();
		// Audio has levels 0 to 5 and volume is level/5, so one step down from 5 gives 4 and 0.8;
		// bars above the level turn black and the rest stay white.
		Click("AudioDown");
		Assert.Equal(4, PlayerPrefs.GetInt("Audio"));
		Assert.Equal(0.8f, AudioListener.volume);
		Assert.Equal(Color.black, Find("SettingsPanel/SettingsPanel/Audio/AudioBar/AudioBar5").GetComponent<Image>().color);
		Assert.Equal(Color.white, Find("SettingsPanel/SettingsPanel/Audio/AudioBar/AudioBar4").GetComponent<Image>().color);
		Click("AudioUp");
		Assert.Equal(5, PlayerPrefs.GetInt("Audio"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void AudioStopsAtBothEnds()
	{
		StartMenu();
		// The level is already at the maximum of 5, so AudioUp changes nothing and plays the
		// refusal clip.
		Click("AudioUp");
		Assert.Equal(5, PlayerPrefs.GetInt("Audio"));
		Assert.Equal("negative", Sound());
		// Forcing both the level and the volume to 0 checks that AudioDown is refused at the lower
		// end too.
		PlayerPrefs.SetInt("Audio", 0);
		AudioListener.volume = 0f;
		Click("AudioDown");
		Assert.Equal(0, PlayerPrefs.GetInt("Audio"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("negative", Sound());
	}

	[Fact]
	public void ControlSchemeWrapsAndShowsOnlyItsPreview()
	{
		StartMenu();
		// Control schemes run from 1 to 4 and wrap: left from 1 gives 4, right from 4 gives 1, and
		// only the chosen scheme's preview stays visible.
		Send("MenuManager", "ControlLeft");
		Assert.Equal(4, PlayerPrefs.GetInt("Control"));
		Assert.True(Shown("SettingsPanel/SettingsPanel/Control/Control4"));
		Assert.False(Shown("SettingsPanel/SettingsPanel/Control/Control1"));
		Send("MenuManager", "ControlRight");
		Assert.Equal(1, PlayerPrefs.GetInt("Control"));
		Assert.True(Shown("SettingsPanel/SettingsPanel/Control/Control1"));
		Assert.False(Shown("SettingsPanel/SettingsPanel/Control/Control4"));
	}

	[Fact]
	public void BrowsingCarsShowsOnlyThatCarAndItsLock()
	{
		StartMenu();
		// Browsing changes only CarToShow, not ChosenCar; an unowned car shows its lock sign and a
		// buy button with its price, 1500 for car 2.
		Send("MenuManager", "RightCar");
		Assert.Equal(2, PlayerPrefs.GetInt("CarToShow"));
		Assert.Equal("ROVER", TextOf("MainMenuNew/BGTOP/CarName/CarNameText"));
		Assert.True(Shown("Car2(Clone)"));
		Assert.False(Shown("Car1(Clone)"));
		Assert.True(Shown("MainMenuNew/CarModelArea/BuyButton"));
		Assert.Equal("1500", TextOf("MainMenuNew/CarModelArea/BuyButton/BuyCoinText"));
		Assert.True(Shown("MainMenuNew/CarModelArea/CarLockSign"));
		Assert.Equal(1, PlayerPrefs.GetInt("ChosenCar"));

		// Two steps left from car 2 go to 1 and then wrap to 5.
		Send("MenuManager", "LeftCar");
		Send("MenuManager", "LeftCar");
		Assert.Equal(5, PlayerPrefs.GetInt("CarToShow"));
		Assert.Equal("HUMMER", TextOf("MainMenuNew/BGTOP/CarName/CarNameText"));
	}

	[Fact]
	public void BuyingCarWithEnoughCoinsOwnsAndChoosesIt()
	{
		StartMenu();
		// Buying car 2 at 1500 leaves 2000 - 1500 = 500, marks the car as owned and chooses it.
		PlayerPrefs.SetInt("Coin", 2000);
		Send("MenuManager", "RightCar");
		Send("MenuManager", "BuyCar");
		Assert.Equal(500, PlayerPrefs.GetInt("Coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
		Assert.Equal(2, PlayerPrefs.GetInt("ChosenCar"));
		Assert.False(Shown("MainMenuNew/CarModelArea/CarLockSign"));
		Assert.False(Shown("MainMenuNew/CarModelArea/BuyButton"));
	}

	[Fact]
	public void BuyingCarWithTooFewCoinsOffersOneVideo()
	{
		MenuManager menu = StartMenu();
		// With exactly the 1500 price the purchase is still refused, so the buy needs more coins
		// than the price.
		PlayerPrefs.SetInt("Coin", 1500);
		Send("MenuManager", "RightCar");
		Send("MenuManager", "BuyCar");
		Assert.Equal(0, PlayerPrefs.GetInt("Car2"));
		Assert.True(Modal().activeSelf);
		Assert.Equal("Oops!", menu.modalTitle.text);
		Assert.True(ModalButton().activeSelf);
		Assert.Equal("WATCH VIDEO EARN COIN", menu.modal_upgradeCost.text);

		// The video reward adds 100 coins (1500 to 1600) and closes the window.
		Click("ModalWindow/Panel/BG/WatchVideoButton");
		Assert.Equal(1600, PlayerPrefs.GetInt("Coin"));
		Assert.False(Modal().activeSelf);
	}

	[Fact]
	public void LockSignLetsMenuControlBuyTheCar()
	{
		StartMenu();
		// Two steps right show car 3; CheckMoney buys it for 3000, leaving 3500 - 3000 = 500.
		PlayerPrefs.SetInt("Coin", 3500);
		Send("MenuManager", "RightCar");
		Send("MenuManager", "RightCar");
		Send("MenuControl", "CheckMoney");
		Assert.Equal(1, PlayerPrefs.GetInt("Car3"));
		Assert.Equal(500, PlayerPrefs.GetInt("Coin"));

		// With car 3 already owned and 500 coins left, a second CheckMoney charges nothing.
		Send("MenuControl", "CheckMoney");
		Assert.Equal(500, PlayerPrefs.GetInt("Coin"));
	}

	[Fact]
	public void PaintAndTyresWrapAndFollowOnTheCar()
	{
		StartMenu();
		// Paints 1 to 4 wrap: left from 1 gives 4, which shows sprite "d" and sets the body's main
		// texture to "4"; right from 4 goes back to 1.
		Send("MenuManager", "ChangeColorLeft");
		Assert.Equal(4, PlayerPrefs.GetInt("Car1Texture"));
		Assert.Equal("d", Find("MainMenuNew/BGLOWRIGHT/Color/ColorSprite").GetComponent<Image>().sprite.name);
		Assert.Equal("4", Find("Car1(Clone)/Body").GetComponent<Renderer>().materials[0].GetTexture("_MainTex").name);
		Send("MenuManager", "ChangeColorRight");
		Assert.Equal(1, PlayerPrefs.GetInt("Car1Texture"));

		// Tyres also wrap within 1 to 4: from the default, one step right reaches 4, the next
		// wraps to 1, and a step left wraps back to 4.
		Click("TireRight");
		Assert.Equal(4, PlayerPrefs.GetInt("Car1Tire"));
		Assert.Equal("d", Find("MainMenuNew/BGLOWRIGHT/Rim/RimSprite").GetComponent<Image>().sprite.name);
		Assert.Equal("4", Find("Car1(Clone)/FR").GetComponent<Renderer>().material.name);
		Click("TireRight");
		Assert.Equal(1, PlayerPrefs.GetInt("Car1Tire"));
		Click("TireLeft");
		Assert.Equal(4, PlayerPrefs.GetInt("Car1Tire"));
	}

	[Fact]
	public void UpgradeButtonsStepToThreeForTheirPrices()
	{
		StartMenu();
		PlayerPrefs.SetInt("Coin", 2000);
		// Three engine levels cost 900 in all (2000 to 1100); level 3 is the cap, so a fourth
		// click charges nothing.
		Click("EngineUpgrade");
		Click("EngineUpgrade");
		Click("EngineUpgrade");
		Assert.Equal(3, PlayerPrefs.GetInt("Car1Engine"));
		Assert.Equal(1100, PlayerPrefs.GetInt("Coin"));
		Click("EngineUpgrade");
		Assert.Equal(3, PlayerPrefs.GetInt("Car1Engine"));
		Assert.Equal(1100, PlayerPrefs.GetInt("Coin"));
		// The engine's level is drawn in the Brake section of the shop scroll.
		Assert.Equal(Color.white, Find("NewGUI/Scrolls/ScrollShop/Brake/UpgradeSection/Upgrade3BG").GetComponent<Image>().color);

		// First-level suspension and manouvre upgrades together cost 400: 1100 - 400 = 700.
		Click("SuspensionUpgrade");
		Click("ManouvreUpgrade");
		Assert.Equal(1, PlayerPrefs.GetInt("Car1Suspension"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car1Manouvre"));
		Assert.Equal(700, PlayerPrefs.GetInt("Coin"));
	}

	[Fact]
	public void UpgradesAreRefusedWithoutCoinsOrForCarNotOwned()
	{
		StartMenu();
		// 199 coins is below the 200 price of the first engine level, so the upgrade is refused
		// with the refusal clip.
		PlayerPrefs.SetInt("Coin", 199);
		Click("EngineUpgrade");
		Assert.Equal(0, PlayerPrefs.GetInt("Car1Engine"));
		Assert.Equal("negative", Sound());

		PlayerPrefs.SetInt("Coin", 5000);
		// Car 2 is shown but not owned, so the upgrade is refused even with 5000 coins and a
		// window explains why.
		Send("MenuManager", "RightCar");
		Click("SuspensionUpgrade");
		Assert.Equal(0, PlayerPrefs.GetInt("Car2Suspension"));
		Assert.Equal(5000, PlayerPrefs.GetInt("Coin"));
		Assert.True(Modal().activeSelf);
		Assert.Equal("You have not purchased this car yet! YOU HAVE NOT PURCHASED THIS CAR YET!", ModalText());
	}

	[Fact]
	public void ConfirmWindowPricesAndBuysTheUpgrade()
	{
		MenuManager menu = StartMenu();
		PlayerPrefs.SetInt("Coin", 1000);
		// The phase request only opens a confirm window showing the title and the 200 price; the
		// purchase happens when the modal button is pressed (1000 to 800).
		Send("MenuManager", "EngineUpgPhase1");
		Assert.Equal("Braking Tech Upgrade 1", menu.modalTitle.text);
		Assert.Equal("200", menu.modal_upgradeCost.text);
		Click("ModalWindow/Panel/BG/WatchVideoButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Car1Engine"));
		Assert.Equal(800, PlayerPrefs.GetInt("Coin"));
		Assert.False(Modal().activeSelf);

		Send("MenuManager", "ManouvreUpgPhase1");
		Assert.Equal("Steering Tech Upgrade 1", menu.modalTitle.text);
		Send("MenuManager", "CloseModal");
		// With 100 coins, below the price, the window shows the not-enough-coins title and offers
		// the video instead of a price.
		PlayerPrefs.SetInt("Coin", 100);
		Send("MenuManager", "SuspensionUpgPhase1");
		Assert.Equal("YOU DONT HAVE ENOUGH COIN!", menu.modalTitle.text);
		Assert.Equal("WATCH VIDEO EARN COIN", menu.modal_upgradeCost.text);
	}

	[Fact]
	public void TurkishConfirmWindowTitles()
	{
		// The host's system language is set before the menu starts, so the menu opens in Turkish.
		EngineHost.systemLanguage = SystemLanguage.Turkish;
		MenuManager menu = StartMenu();
		PlayerPrefs.SetInt("Coin", 1000);
		Send("MenuManager", "SuspensionUpgPhase1");
		Assert.Equal("Suspansiyon Teknolojisi 1", menu.modalTitle.text);
		Send("MenuManager", "EngineUpgPhase1");
		Assert.Equal("Fren Teknolojisi 1", menu.modalTitle.text);
		Assert.Equal("Fren Teknolojini 200 Jeton ile Seviye 1 yapmak istiyor musun? ", ModalText());
	}

	[Fact]
	public void MaxedUpgradeShowsTheAlertInBothLanguages()
	{
		MenuManager menu = StartMenu();
		// An upgrade already at level 3 opens an Alert with the confirm button hidden and the
		// alert flag set.
		PlayerPrefs.SetInt("Car1Manouvre", 3);
		PlayerPrefs.SetInt("Car1Engine", 3);
		Send("MenuManager", "ManouvreUpgPhase1");
		Assert.Equal("Alert", menu.modalTitle.text);
		Assert.False(ModalButton().activeSelf);
		Assert.True(menu.alert);
		Send("MenuManager", "EngineUpgPhase1");
		Assert.Equal("You have already upgraded this Tech!", ModalText());

		Click("ChangeLanguage");
		// Suspension is still at 0 here, so the last request, for the maxed manouvre upgrade,
		// decides the Turkish alert that is shown.
		Send("MenuManager", "SuspensionUpgPhase1");
		Send("MenuManager", "ManouvreUpgPhase1");
		Assert.Equal("Uyarı", menu.modalTitle.text);
		Assert.Equal("Bu teknoloji zaten en yuksek seviyede!", ModalText());
		PlayerPrefs.SetInt("Car1Suspension", 3);
		Send("MenuManager", "SuspensionUpgPhase1");
		Assert.Equal("Bu teknoloji zaten en yuksek seviyede!", ModalText());
	}

	[Fact]
	public void OilRefillChargesOneCoinPerPoint()
	{
		StartMenu();
		// The refill costs one coin per missing point: 60 points from 40 oil cost 60, leaving 100
		// - 60 = 40 coins.
		PlayerPrefs.SetInt("Oil", 40);
		Send("MenuManager", "OilRefill");
		Assert.Equal(100, PlayerPrefs.GetInt("Oil"));
		Assert.Equal(40, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("%100", TextOf("MainMenuNew/BGTOP/Top/Gas/GasInfoBG/GasInfoText"));

		// With the tank full, a refill is refused with the refusal clip and no window opens.
		Send("MenuManager", "OilRefill");
		Assert.Equal(40, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("negative", Sound());
		Assert.False(Modal().activeSelf);

		// Refilling 50 points would cost 50 coins but only 40 remain, so oil stays at 50 and a
		// window opens instead.
		PlayerPrefs.SetInt("Oil", 50);
		Send("MenuManager", "OilRefill");
		Assert.Equal(50, PlayerPrefs.GetInt("Oil"));
		Assert.True(Modal().activeSelf);
		Assert.Equal("You do not have enough coins to refill your oil!", ModalText());
	}

	[Fact]
	public void RepairChargesOneCoinPerPointOfTheShownCar()
	{
		StartMenu();
		// Repairing car 1 from 70 costs 30 coins: 100 - 30 = 70.
		PlayerPrefs.SetInt("Car1Duration", 70);
		Send("MenuManager", "DamageRepair");
		Assert.Equal(100, PlayerPrefs.GetInt("Car1Duration"));
		Assert.Equal(70, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("%100", TextOf("MainMenuNew/BGTOP/Middle/Repair/RepairIcon/RepairText"));

		Send("MenuManager", "DamageRepair");
		Assert.Equal("negative", Sound());

		// Repairing from 20 would cost 80 coins, more than the 70 left, so the window explains
		// instead.
		PlayerPrefs.SetInt("Car1Duration", 20);
		Send("MenuManager", "DamageRepair");
		Assert.Equal(20, PlayerPrefs.GetInt("Car1Duration"));
		Assert.Equal("You do not have enough coins to repair your car!", ModalText());
	}

	[Fact]
	public void LevelPagesSwitchPanels()
	{
		StartMenu();
		Assert.True(Shown("MainMenuNew/BGTOP"));
		// PlayButton hides the main top bar and shows the first level page; the page buttons and
		// Back messages then move between level pages.
		Send("MenuManager", "PlayButton");
		Assert.True(Shown("Level_1_10"));
		Assert.False(Shown("MainMenuNew/BGTOP"));
		Click("Level21F");
		Assert.True(Shown("Level_31_40"));
		Assert.False(Shown("Level_1_10"));
		Click("Level31F");
		Assert.True(Shown("Level_41_50"));
		Send("MenuManager", "Level_41_50_Back");
		Assert.True(Shown("Level_31_40"));
		Send("MenuManager", "Level_1_10_Back");
		Assert.True(Shown("MainMenuNew/BGTOP"));
	}

	[Fact]
	public void SelectingOpenLevelLoadsGameAfterHalfASecond()
	{
		StartMenu();
		// Selecting level 51 stores it at once, but the scene change is delayed: the menu is still
		// shown after 25 frames and the game after 35.
		Click("FirstTime");
		Assert.Equal(51, PlayerPrefs.GetInt("LevelToOpen"));
		EngineHost.Frames(25);
		Assert.Equal("Menu", EngineHost.currentScene);
		EngineHost.Frames(10);
		Assert.Equal("Game", EngineHost.currentScene);
	}

	[Fact]
	public void SelectingLockedLevelOnlyPlaysTheRefusal()
	{
		StartMenu();
		// A new player has not reached level 53, so clicking it only plays the refusal clip;
		// LevelToOpen is never written and no scene loads.
		Click("Level53");
		Assert.Equal("negative", Sound());
		Assert.False(PlayerPrefs.HasKey("LevelToOpen"));
		EngineHost.Frames(40);
		Assert.Equal("Menu", EngineHost.currentScene);
	}

	[Fact]
	public void LowOilOrDurabilityOpensItsWindowForTheClickedLevel()
	{
		StartMenu();
		// Level 53 stays locked even with LevelToOpen preset to 52, so no window opens.
		PlayerPrefs.SetInt("LevelToOpen", 52);
		PlayerPrefs.SetInt("Car1Duration", 5);
		Click("Level53");
		Assert.False(Modal().activeSelf);
		// Durability 5 blocks play; the repair would cost 100 - 5 = 95 coins, and no game loads
		// while the window waits.
		Click("Level51");
		Assert.Equal("YOUR CAR NEEDS TO BE REPAIRED TO PLAY! CLICK THE BUTTON TO REPAIR IT FOR 95 COINS!", ModalText());
		EngineHost.Frames(40);
		Assert.Equal("Menu", EngineHost.currentScene);

		PlayerPrefs.SetInt("Car1Duration", 100);
		// With oil at 5, the refill costs 95; confirming it loads the game at once with level 51.
		PlayerPrefs.SetInt("Oil", 5);
		Click("Level51");
		Assert.Equal("You don't have enough oil to play! Click the button to refill oil for 95 coins!", ModalText());
		Click("ModalWindow/Panel/BG/WatchVideoButton");
		Assert.Equal("Game", EngineHost.currentScene);
		Assert.Equal(51, PlayerPrefs.GetInt("LevelToOpen"));
	}

	[Fact]
	public void OfflineWithFewCoinsSkipsTheChecks()
	{
		StartMenu();
		// When offline, the oil check is skipped, so even with 0 oil the game loads without a
		// window.
		EngineHost.internetReachability = NetworkReachability.NotReachable;
		PlayerPrefs.SetInt("Oil", 0);
		Click("Level51");
		Assert.False(Modal().activeSelf);
		EngineHost.Frames(40);
		Assert.Equal("Game", EngineHost.currentScene);
	}

	[Fact]
	public void UpdateLevelsScrollsToTheLastReachedLevelAndMarksIt()
	{
		StartMenu();
		// Levels 52 to 60 and level 13 are marked as reached; the second start picks 13 as the
		// last level.
		for (int i = 52; i <= 60; i++) PlayerPrefs.SetInt("Level" + i, 1);
		PlayerPrefs.SetInt("Level13", 1);
		MenuManager menu = StartMenu();
		Assert.Equal(13, menu.lastLevel);
		Assert.Same(menu.bG13, menu.LastLevelObject);
		// The panel's expected x is 6116 - 22 * 420 = -3124.
		Assert.Equal(6116f - 22 * 420f, menu.LevelPanel.localPosition.x);
		Assert.Equal(Color.red, menu.bG13.GetComponent<Image>().color);
		Assert.False(menu.Level13Lock.activeSelf);
		Assert.True(menu.Level14Lock.activeSelf);
	}

	[Fact]
	public void ComingBackFromGameOpensTheWindowItAsks()
	{
		StartMenu();
		PlayerPrefs.SetInt("Oil", 3);
		// The flag and upgrade type make the next start open the oil window; with 3 oil the cost
		// is 97, and the flag is cleared so the window opens only once.
		MenuManager.openModalFromGame = true;
		MenuManager.upgradeType = "oil";
		StartMenu();
		Assert.True(Modal().activeSelf);
		Assert.Equal("You don't have enough oil to play! Click the button to refill oil for 97 coins!", ModalText());
		Assert.False(MenuManager.openModalFromGame);

		// Confirming fills oil to 100 from 100 - 97 = 3 coins, and the game loads one frame later.
		Click("ModalWindow/Panel/BG/WatchVideoButton");
		Assert.Equal(100, PlayerPrefs.GetInt("Oil"));
		Assert.Equal(3, PlayerPrefs.GetInt("Coin"));
		EngineHost.Frame();
		Assert.Equal("Game", EngineHost.currentScene);
	}

	[Fact]
	public void MenuControlPagesMoveWithTheirTitles()
	{
		StartMenu();
		// The menu starts on the GARAGE page; NavNext goes to page 3, which is the last page, and
		// two NavBack steps reach UPGRADES with the shop scroll shown.
		MenuControl control = Object.FindObjectOfType<MenuControl>();
		Assert.Equal("GARAGE", control.textTitle.text);
		Send("MenuControl", "NavNext");
		Assert.Equal(3, control.pageIndex);
		Assert.Equal("SELECT LEVEL", control.textTitle.text);
		Assert.True(control.playButtonObj.activeSelf);
		Send("MenuControl", "NavNext");
		Assert.Equal(3, control.pageIndex);
		Send("MenuControl", "NavBack");
		Send("MenuControl", "NavBack");
		Assert.Equal("UPGRADES", control.textTitle.text);
		Assert.True(control.scrollShop.activeSelf);

		// After the language switch the same pages show their Turkish titles.
		Click("ChangeLanguage");
		Send("MenuControl", "NavNext");
		Assert.Equal("GARAJ", control.textTitle.text);
		Send("MenuControl", "NavNext");
		Assert.Equal("BOLUM SEC", control.textTitle.text);
		Send("MenuControl", "NavBack");
		Send("MenuControl", "NavBack");
		Assert.Equal("MODIFIYE", control.textTitle.text);
	}

	[Fact]
	public void LockSignStopsMenuControlGoingForward()
	{
		StartMenu();
		MenuControl control = Object.FindObjectOfType<MenuControl>();
		// While unowned car 2 is shown, NavNext stays on page 2.
		Send("MenuManager", "RightCar");
		Send("MenuControl", "NavNext");
		Assert.Equal(2, control.pageIndex);
	}

	[Fact]
	public void PlayLastLevelSelectsTheLastReachedLevel()
	{
		StartMenu();
		// With levels 52 and 53 reached, PlayLastLevel picks 53 and the game loads.
		PlayerPrefs.SetInt("Level52", 1);
		PlayerPrefs.SetInt("Level53", 1);
		StartMenu();
		Send("MenuControl", "PlayLastLevel");
		Assert.Equal(53, PlayerPrefs.GetInt("LevelToOpen"));
		EngineHost.Frames(40);
		Assert.Equal("Game", EngineHost.currentScene);
	}

	[Fact]
	public void ProfileSettingsAndBackShowTheirPanels()
	{
		StartMenu();
		// When online, opening the profile stores Connected = 1, sends one connect request, then
		// loads achievements and leaderboards.
		Click("Profile");
		Assert.True(Shown("ProfilePanel"));
		Assert.False(Shown("MainMenuNew/BGTOP"));
		Assert.Equal(1, PlayerPrefs.GetInt("Connected"));
		Assert.Equal(new[] { "connect" }, GooglePlayConnection.instance.requests);
		Assert.Equal(new[] { "LoadAchievements", "LoadLeaderBoards" }, GooglePlayManager.instance.requests);

		// SettingsButton and BackToMainMenu each show their own panel and hide the one shown
		// before.
		Send("MenuManager", "SettingsButton");
		Assert.True(Shown("SettingsPanel"));
		Assert.False(Shown("ProfilePanel"));
		Send("MenuManager", "BackToMainMenu");
		Assert.True(Shown("MainMenuNew/BGTOP"));
		Assert.False(Shown("SettingsPanel"));
	}

	[Fact]
	public void OfflineProfileConnectsNothing()
	{
		StartMenu();
		// When offline the profile panel still opens, but no connection is made or stored.
		EngineHost.internetReachability = NetworkReachability.NotReachable;
		Click("Profile");
		Assert.True(Shown("ProfilePanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("Connected"));
		Assert.Empty(GooglePlayConnection.instance.requests);
	}

	[Fact]
	public void ConnectedPlayerSignsInAtStart()
	{
		StartMenu();
		// A stored Connected flag makes the next start send a connect request on its own.
		PlayerPrefs.SetInt("Connected", 1);
		StartMenu();
		Assert.Equal(new[] { "connect" }, GooglePlayConnection.instance.requests);
	}

	[Fact]
	public void AchievementsAndLeaderboardsShowOnlyOnline()
	{
		StartMenu();
		Click("Achievements");
		Click("Leaderboards");
		Assert.Equal(new[] { "ShowAchievementsUI", "ShowLeaderBoardsUI" }, GooglePlayManager.instance.requests);

		// Offline clicks add nothing, so the count stays at the two online requests.
		EngineHost.internetReachability = NetworkReachability.NotReachable;
		Click("Achievements");
		Click("Leaderboards");
		Assert.Equal(2, GooglePlayManager.instance.requests.Count);
	}

	[Fact]
	public void ExitAsksTheApplicationToQuit()
	{
		StartMenu();
		Send("MenuManager", "ExitGameButton");
		Assert.True(EngineHost.quitRequested);
	}

	/// <summary>
	/// Holds the key for one frame, then releases it over another frame, so both the press and the
	/// release pass through the host.
	/// </summary>
	static void Key(KeyCode key)
	{
		EngineHost.Hold(key);
		EngineHost.Frame();
		EngineHost.Release(key);
		EngineHost.Frame();
	}

	[Fact]
	public void DebugKeysChangeProgress()
	{
		MenuManager menu = StartMenu();
		// U marks every level up to 60 as reached and L clears them again, updating the lock
		// icons.
		Key(KeyCode.U);
		Assert.Equal(1, PlayerPrefs.GetInt("Level20"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level60"));
		Assert.False(menu.Level20Lock.activeSelf);
		Key(KeyCode.L);
		Assert.Equal(0, PlayerPrefs.GetInt("Level20"));
		Assert.True(menu.Level20Lock.activeSelf);
		// X sets coins to 9999 and T sets them to 0.
		Key(KeyCode.X);
		Assert.Equal(9999, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("9999 COIN", Coins());
		Key(KeyCode.T);
		Assert.Equal(0, PlayerPrefs.GetInt("Coin"));
		// Q clears owned cars except car 1, and M resets car 2's engine upgrade.
		PlayerPrefs.SetInt("Car3", 1);
		Key(KeyCode.Q);
		Assert.Equal(0, PlayerPrefs.GetInt("Car3"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car1"));
		PlayerPrefs.SetInt("Car2Engine", 2);
		Key(KeyCode.M);
		Assert.Equal(0, PlayerPrefs.GetInt("Car2Engine"));
	}
}
