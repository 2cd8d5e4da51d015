/*
 * Drives a new player from the start menu into level 51, picks up one coin and wins, checking
 * saved prefs and on-screen text after each step, with frame waits before each check.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void NewPlayerPlaysLevel51ThroughBothScenes()
	{
		StartMenu();
		Assert.Equal(100, PlayerPrefs.GetInt("Coin"));
		Assert.Equal(1, PlayerPrefs.GetInt("Inited"));

		Click("Level51");
		EngineHost.Frames(60);
		Assert.Equal("Game", EngineHost.currentScene);
		Assert.Equal(51, PlayerPrefs.GetInt("LevelToOpen"));

		EngineHost.Trigger(Scenes.Car(), "Coin");
		EngineHost.Frames(30);
		Assert.Equal(1, GameManager.inLevelCoin);
		Assert.Equal("1", TextOf("Canvas/HUD/CoinBG/CoinCountText"));

		EngineHost.Trigger(Scenes.Car(), "Win");
		EngineHost.Frames(200);
		Assert.Equal(1, PlayerPrefs.GetInt("Level52"));
		Assert.Equal(3, PlayerPrefs.GetInt("Star51"));
		// Expects the starting 100, plus the one coin picked up, plus another 100 credited after
		// the win, for 201.
		Assert.Equal(100 + 1 + 100, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("TOTAL COIN :201", TextOf("totalCoinText"));
		NoErrors();
	}
}
