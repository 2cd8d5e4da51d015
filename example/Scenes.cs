using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// What the game's two scene files would hold: the root objects with the game's scripts, wired to
// each other, and the values a job needs. Everything else the scripts look up is a placeholder.
public static class Scenes
{
	public static readonly Type[] MenuButtons =
	{
		typeof(Achievements), typeof(AudioUp), typeof(AudioDown), typeof(ChangeLanguage), typeof(EngineUpgrade),
		typeof(ManouvreUpgrade), typeof(SuspensionUpgrade), typeof(TireLeft), typeof(TireRight), typeof(Profile),
		typeof(Leaderboards), typeof(WatchVideo), typeof(Level21F), typeof(Level31F), typeof(FirstTime),
		typeof(Level51), typeof(Level52), typeof(Level53), typeof(Level54), typeof(Level55),
		typeof(Level56), typeof(Level57), typeof(Level58), typeof(Level59), typeof(Level60)
	};

	public const string AdsGameId = "1000001";

	public static void Register()
	{
		EngineHost.assetKinds["Textures/Car1"] = typeof(Texture);
		foreach (string folder in new[] { "Textures/Car2", "Textures/Car3", "Textures/Car4", "Textures/Car5", "TireMaterials" })
			EngineHost.assetKinds[folder] = typeof(Material);
		EngineHost.RegisterScene("Menu", BuildMenu);
		EngineHost.RegisterScene("Game", BuildGame);
	}

	static void BuildMenu()
	{
		GameObject ads = Inactive("UnityAds");
		UnityAdsHelper helper = ads.AddComponent<UnityAdsHelper>();
		object info = helper.android;
		typeof(UnityAdsHelper.GameInfo).GetField("_gameID", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(info, AdsGameId);
		helper.android = (UnityAdsHelper.GameInfo)info;

		GameObject text = Inactive("Language");
		text.AddComponent<Text>();
		Language language = text.AddComponent<Language>();
		language.EnglishText = "SETTINGS";
		language.TurkishText = "AYARLAR";

		GameObject manager = Inactive("MenuManager");
		manager.tag = "MenuManager";
		manager.AddComponent<AudioSource>();
		MenuManager menuManager = manager.AddComponent<MenuManager>();
		GameObject control = Inactive("MenuControl");
		MenuControl menuControl = control.AddComponent<MenuControl>();
		menuManager.menuControlObject = control;
		menuControl.menuManagerObject = manager;
		// Both scripts point at the one lock sign under the car model area.
		menuControl.carLockSign = new GameObject("MainMenuNew").transform.FindChild("CarModelArea").FindChild("CarLockSign").gameObject;

		GameObject[] buttons = MenuButtons.Select(type =>
		{
			GameObject button = Inactive(type.Name);
			button.AddComponent<Button>();
			button.AddComponent(type);
			return button;
		}).ToArray();

		menuManager.watchVideoButton = buttons[System.Array.IndexOf(MenuButtons, typeof(WatchVideo))];

		ads.SetActive(true);
		text.SetActive(true);
		manager.SetActive(true);
		control.SetActive(true);
		foreach (GameObject button in buttons) button.SetActive(true);
		// The banner and interstitial objects: Admob stays across scenes, a later copy leaves.
		new GameObject("Admob").AddComponent<Admob>();
		new GameObject("Admobtest").AddComponent<Admobtest>();
		new GameObject("AdButton").AddComponent<AdButton>();
	}

	static void BuildGame()
	{
		new GameObject("Directional Light").AddComponent<Light>();
		new GameObject("Fill Light").AddComponent<Light>();

		GameObject manager = Inactive("GameManager");
		manager.tag = "GameManager";
		GameManager gameManager = manager.AddComponent<GameManager>();
		// The reloading notices stay hidden until a level is lost.
		gameManager.ReloadingLevel = Inactive("ReloadingLevel");
		gameManager.ReloadingLevelTR = Inactive("ReloadingLevelTR");
		// levelIndex runs up to 60 (LevelToOpen 50 + 10); every level gets 120 s.
		gameManager.levelFinishTimeLimit = Enumerable.Repeat(120f, 61).ToArray();
		gameManager.oldBestTime = new float[61];
		// The level spawn points lie 100 apart, one for each of levels 1 to 50.
		gameManager.lTPosition = Enumerable.Range(0, 60).Select(i =>
		{
			Transform point = new GameObject("LevelPosition" + i).transform;
			point.position = new Vector3(i * 100f, 0f, 0f);
			return point;
		}).ToArray();

		GameObject send = Inactive("SendToProfile");
		send.AddComponent<Button>();
		send.AddComponent<SendToProfile>();
		GameObject debug = Inactive("DebugInfo");
		debug.AddComponent<DebugInfo>().steeringWheelController = gameManager;

		manager.SetActive(true);
		send.SetActive(true);
		debug.SetActive(true);
		// The car is the game's own spawn; its script comes with it, as on the prefab.
		Car().AddComponent<GameLogic>();
	}

	public static GameObject Car()
	{
		return UnityEngine.Object.FindObjectOfType<VPVehicleController>().gameObject;
	}

	static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}
}
