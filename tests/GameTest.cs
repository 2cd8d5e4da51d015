using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every test starts a fresh engine and player with the example's scenes registered, and fails
// if a script threw on the way (the engine only logs that).
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		EngineHost.Reset();
		EngineHost.echoLog = false;
		MenuManager.language = "en";
		MenuManager.upgradeType = null;
		MenuManager.openModalFromGame = MenuManager.videoOil = MenuManager.videoRepair = false;
		MenuManager.oilDone = MenuManager.repairDone = false;
		GameManager.adTime = 0f;
		Scenes.Register();
	}

	public void Dispose()
	{
		Assert.DoesNotContain(EngineHost.log, line => line.StartsWith("Exception"));
	}

	protected static MenuManager StartMenu()
	{
		EngineHost.LoadScene("Menu");
		EngineHost.Frame();
		return Object.FindObjectOfType<MenuManager>();
	}

	// A saved player (made by the menu's first start) opens the level in the Game scene.
	protected static GameManager StartGame(int level, int car = 1)
	{
		if (!PlayerPrefs.HasKey("Inited")) StartMenu();
		PlayerPrefs.SetInt("Car" + car, 1);
		PlayerPrefs.SetInt("ChosenCar", car);
		PlayerPrefs.SetInt("LevelToOpen", level);
		EngineHost.LoadScene("Game");
		EngineHost.Frame();
		return Object.FindObjectOfType<GameManager>();
	}

	protected static void Click(string name)
	{
		Find(name).GetComponent<Button>().onClick.Invoke();
		EngineHost.Frame();
	}

	protected static void Send(string name, string method)
	{
		Find(name).SendMessage(method);
		Assert.DoesNotContain(EngineHost.log, line => line.EndsWith("has no receiver!"));
		EngineHost.Frame();
	}

	protected static GameObject Find(string path)
	{
		GameObject found = EngineHost.Lookup(path);
		Assert.True(found != null, "no object " + path);
		return found;
	}

	protected static string TextOf(string path) { return Find(path).GetComponent<Text>().text; }

	protected static bool Shown(string path) { return Find(path).activeSelf; }

	protected static string ModalText() { return TextOf("ModalWindow/Panel/BG/Description"); }

	protected static void NoErrors()
	{
		Assert.DoesNotContain(EngineHost.log, line => line.StartsWith("Exception") || line.StartsWith("Error"));
	}
}
