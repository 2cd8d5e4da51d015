using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class AdsTests : GameTest
{
	static MenuManager Menu() { return Object.FindObjectOfType<MenuManager>(); }

	[Fact]
	public void AdsStartWithTheScenesGameId()
	{
		StartMenu();
		Assert.True(Advertisement.isInitialized);
		Assert.True(UnityAdsHelper.isReady());
	}

	[Fact]
	public void AdsWithoutGameIdLogTheErrorAndStayOff()
	{
		new GameObject("UnityAds").AddComponent<UnityAdsHelper>();
		Assert.False(Advertisement.isInitialized);
		Assert.Contains("Error: A valid game ID is required to initialize Unity Ads.", EngineHost.log);
	}

	[Fact]
	public void FinishedVideoPaysOneHundredCoins()
	{
		StartMenu();
		Assert.True(Find("WatchVideo").activeSelf);
		Click("WatchVideo");
		// 100 from the menu's first start plus one 100-coin payout.
		Assert.Equal(200, PlayerPrefs.GetInt("Coin"));
	}

	[Theory]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void UnfinishedVideoPaysNothingAndDropsItsReward(ShowResult result)
	{
		StartMenu();
		PlayerPrefs.SetInt("Oil", 5);
		PlayerPrefs.SetInt("Coin", 50);
		Click("Level51");
		// Only the next video ends with this result; the later plain video is set back to
		// Finished.
		Advertisement.nextResult = result;
		Click("ModalWindow/Panel/BG/WatchVideoButton");
		Assert.Equal(5, PlayerPrefs.GetInt("Oil"));
		Assert.Equal(50, PlayerPrefs.GetInt("Coin"));

		Advertisement.nextResult = ShowResult.Finished;
		Click("WatchVideo");
		// Oil stays at 5: the failed or skipped window video left no oil reward behind, and the
		// plain video pays only its 100 coins (50 to 150).
		Assert.Equal(5, PlayerPrefs.GetInt("Oil"));
		Assert.Equal(150, PlayerPrefs.GetInt("Coin"));
		Send("MenuManager", "OilRefill");
		// 150 to 55: the refill took 95 coins, and unlike the video refill it keeps the menu open.
		Assert.Equal(55, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("Menu", EngineHost.currentScene);
	}

	[Fact]
	public void ClosedWindowLeavesNoVideoRewardBehind()
	{
		StartMenu();
		PlayerPrefs.SetInt("Oil", 5);
		PlayerPrefs.SetInt("Coin", 50);
		Click("Level51");
		// Closing the window drops its pending reward too, as the plain video below shows.
		Send("MenuManager", "CloseModal");
		Click("WatchVideo");
		Assert.Equal(5, PlayerPrefs.GetInt("Oil"));
		Assert.Equal(150, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("Menu", EngineHost.currentScene);
	}

	[Fact]
	public void WatchVideoButtonHidesWhileAnAlertIsOpen()
	{
		StartMenu();
		PlayerPrefs.SetInt("Coin", 1000);
		PlayerPrefs.SetInt("Car1Engine", 3);
		// With 1000 coins and engine level 3 this opens an alert, which hides the WatchVideo
		// button until it closes.
		Send("MenuManager", "EngineUpgPhase1");
		Assert.False(Find("WatchVideo").activeSelf);
		Send("MenuManager", "CloseModal");
		Assert.True(Find("WatchVideo").activeSelf);
	}

	[Fact]
	public void OilWindowVideoFillsTheTankAndOpensTheGame()
	{
		StartMenu();
		PlayerPrefs.SetInt("Oil", 5);
		PlayerPrefs.SetInt("Coin", 50);
		Click("Level51");
		Assert.Equal("You don't have enough oil or coins to refill! Watch video and earn coins", ModalText());
		Assert.Equal("Watch Video", Menu().modal_upgradeCost.text);

		Text description = Find("ModalWindow/Panel/BG/Description").GetComponent<Text>();
		Click("ModalWindow/Panel/BG/WatchVideoButton");
		Assert.Equal(100, PlayerPrefs.GetInt("Oil"));
		// The window's video fills oil to 100 without touching coins and loads the Game scene.
		Assert.Equal(50, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("Oil refilled. Game is opening.", description.text);
		Assert.Equal("Game", EngineHost.currentScene);
	}

	[Fact]
	public void RepairWindowVideoRepairsEveryCarAndOpensTheGame()
	{
		StartMenu();
		PlayerPrefs.SetInt("Car1Duration", 2);
		PlayerPrefs.SetInt("Car3Duration", 40);
		PlayerPrefs.SetInt("Coin", 10);
		MenuManager.openModalFromGame = true;
		MenuManager.upgradeType = "repair";
		// The first start made the save; this second load, with the static flags set, opens the
		// window as if the game had sent the player back.
		StartMenu();
		Assert.Equal("YOUR CAR IS CRASHED AND YOU DON'T HAVE ENOUGH COINS TO REPAIR IT!", ModalText());

		Text description = Find("ModalWindow/Panel/BG/Description").GetComponent<Text>();
		Click("ModalWindow/Panel/BG/WatchVideoButton");
		Assert.Equal(100, PlayerPrefs.GetInt("Car1Duration"));
		// Every car is repaired, not only the chosen one: Car3 goes to 100 too.
		Assert.Equal(100, PlayerPrefs.GetInt("Car3Duration"));
		Assert.Equal("Car is repaired. Game is opening", description.text);
		Assert.Equal("Game", EngineHost.currentScene);
	}

	[Fact]
	public void WindowWithoutCoinsOrVideoSaysWhy()
	{
		StartMenu();
		PlayerPrefs.SetInt("Oil", 5);
		PlayerPrefs.SetInt("Coin", 50);
		// Without internet no video is offered, so the window says why and hides its button.
		EngineHost.internetReachability = NetworkReachability.NotReachable;
		MenuManager.openModalFromGame = true;
		MenuManager.upgradeType = "oil";
		StartMenu();
		Assert.Equal("Establish internet connection and try again", ModalText());
		Assert.False(Find("ModalWindow/Panel/BG/WatchVideoButton").activeSelf);
	}

	[Fact]
	public void UpgradeWindowWithoutCoinsPlaysAVideoForCoins()
	{
		StartMenu();
		Send("MenuManager", "SuspensionUpgPhase1");
		Click("ModalWindow/Panel/BG/WatchVideoButton");
		Assert.Equal(200, PlayerPrefs.GetInt("Coin"));
		Assert.False(Find("ModalWindow").activeSelf);
		// The video pays coins only; the window closes and the upgrade is not bought.
		Assert.Equal(0, PlayerPrefs.GetInt("Car1Suspension"));
	}

	[Fact]
	public void InterstitialOnPauseOrLossOnlyAfterAMinute()
	{
		StartGame(51);
		int shown = GoogleMobileAd.InterstitialsShown;
		// adTime is set rather than waited out: 30 is under the one-minute threshold, 60 reaches
		// it.
		GameManager.adTime = 30f;
		Send("GameManager", "PauseButton");
		Assert.Equal(shown, GoogleMobileAd.InterstitialsShown);
		Send("GameManager", "ResumeButton");

		GameManager.adTime = 60f;
		Send("GameManager", "PauseButton");
		Assert.Equal(shown + 1, GoogleMobileAd.InterstitialsShown);
		// Showing an interstitial restarts the timer and loads the next one.
		Assert.True(GameManager.adTime < 1f);
		Assert.True(GoogleMobileAd.IsInterstitialReady);

		Send("GameManager", "ResumeButton");
		GameManager.adTime = 60f;
		// A loss in a kill zone also shows one once the timer is at 60.
		EngineHost.Trigger(Scenes.Car(), "Kill");
		Assert.Equal(shown + 2, GoogleMobileAd.InterstitialsShown);
	}

	[Fact]
	public void WinScreenShowsAnInterstitialAndLoadsTheNext()
	{
		StartGame(51);
		int shown = GoogleMobileAd.InterstitialsShown;
		EngineHost.Trigger(Scenes.Car(), "Win");
		Assert.Equal(shown + 1, GoogleMobileAd.InterstitialsShown);
		Assert.True(GoogleMobileAd.IsInterstitialReady);
	}

	[Fact]
	public void AdmobKeepsOneInstanceAndShowsItsBanner()
	{
		StartMenu();
		Admob admob = Find("Admob").GetComponent<Admob>();
		Assert.Same(admob, Admob.instance);
		Assert.True(GoogleMobileAd.IsInterstitialReady);
		Send("Admob", "ShowBanner");
		Assert.True(admob.banner.IsShowing);
		Send("Admob", "HideBanner");
		Assert.False(admob.banner.IsShowing);
		int shown = GoogleMobileAd.InterstitialsShown;
		Send("Admob", "ShowInterstitial");
		Assert.Equal(shown + 1, GoogleMobileAd.InterstitialsShown);
		Assert.True(GoogleMobileAd.IsInterstitialReady);

		StartGame(51);
		StartMenu();
		// After a Game and Menu round trip the first Admob is still the only one.
		Assert.Same(admob, Admob.instance);
		Assert.Single(Object.FindObjectsOfType(typeof(Admob)));
		// A duplicate added by hand gets no banner.
		Assert.Null(new GameObject("Admob").AddComponent<Admob>().banner);
	}

	[Fact]
	public void AdmobtestStartsAdsAndInterstitials()
	{
		Admobtest test = new GameObject("Admobtest").AddComponent<Admobtest>();
		Assert.True(GoogleMobileAd.IsInited);
		test.showInter();
		Assert.Equal(1, GoogleMobileAd.InterstitialsShown);
	}

	[Fact]
	public void SendToProfileSignsInOnlyOnline()
	{
		StartGame(51);
		EngineHost.internetReachability = NetworkReachability.NotReachable;
		// Offline the click does nothing; online the same click signs in.
		Click("SendToProfile");
		Assert.False(GameCenterManager.IsPlayerAuthenticated);
		EngineHost.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Click("SendToProfile");
		Assert.True(GameCenterManager.IsPlayerAuthenticated);
		EngineHost.Frames(40);
		NoErrors();
	}

	[Fact]
	public void WinScreenSendsToProfileWhenConnected()
	{
		StartGame(51);
		EngineHost.Trigger(Scenes.Car(), "Win");
		// 130 frames let the win screen finish; without Connected set it does not sign in.
		EngineHost.Frames(130);
		Assert.False(GameCenterManager.IsPlayerAuthenticated);

		PlayerPrefs.SetInt("Connected", 1);
		StartGame(51);
		EngineHost.Trigger(Scenes.Car(), "Win");
		EngineHost.Frames(130);
		Assert.True(GameCenterManager.IsPlayerAuthenticated);
		// Once sent, the SendToProfile button is hidden.
		Assert.False(Find("Canvas/WinMenu/Left/SendToProfile").activeSelf);
	}
}
