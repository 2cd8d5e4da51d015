/*
 * Runs the game's scripts through EngineHost and checks starts from menu to game, driving input,
 * pickups, damage, winning, losing, pausing and settings. Each test opens a scene with the base
 * class helpers, acts by sending messages to the GameManager object, holding keys, faking touches,
 * triggers and collisions, or writing the car's data channels, then advances frames before
 * asserting on PlayerPrefs, found objects and the car's input channel. Saved preferences carry
 * from one StartGame to the next inside a test, so several tests set them between starts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class GameTests : GameTest
{
	/// <summary>
	/// Channel 0 holds the inputs the scripts write; these tests read index 0 as steering, 1 gas, 2
	/// brake, 3 handbrake and 5 gear, with 10000 as a full press or full lock and -1 in index 5 as
	/// reverse.
	/// </summary>
	static int[] VehicleInput() { return Scenes.Car().GetComponent<VPVehicleController>().data.Get(0); }
	/// <summary>
	/// Channel 1 holds dynamics values the stub never simulates, so tests write them directly;
	/// index 0 acts as a speed that may be negative.
	/// </summary>
	static int[] Dynamics() { return Scenes.Car().GetComponent<VPVehicleController>().data.Get(1); }
	/// <summary>
	/// A sprite left null makes this throw a null reference rather than fail an assertion.
	/// </summary>
	static string SpriteOf(string path) { return Find(path).GetComponent<Image>().sprite.name; }

	[Fact]
	public void StartingLevel51SpawnsLevelCarAndHud()
	{
		StartMenu();
		// Upgrade levels are saved before StartGame so the spawned car is built from them; against
		// the stub defaults of 2000, 35 and 0.2, the asserts show brake torque up by 600, steering
		// angle by 4 and each wheel's suspension by 0.15.
		PlayerPrefs.SetInt("Car1Engine", 2);
		PlayerPrefs.SetInt("Car1Manouvre", 1);
		PlayerPrefs.SetInt("Car1Suspension", 3);
		PlayerPrefs.SetInt("Car1Texture", 2);
		PlayerPrefs.SetInt("Car1Tire", 4);
		PlayerPrefs.SetInt("Oil", 40);
		PlayerPrefs.SetInt("Car1Duration", 70);
		GameManager game = StartGame(51);

		// Level 51's prefab sits at the x of the GameManager's first spawn point and is announced
		// as Level 1.
		Assert.Equal(game.lTPosition[0].position.x, Find("Level51(Clone)").transform.position.x);
		Assert.Equal("Level 1", TextOf("Canvas/LevelInfo"));
		GameObject car = Scenes.Car();
		Assert.Equal("Car1(Clone)", car.name);
		VPVehicleController controller = car.GetComponent<VPVehicleController>();
		Assert.Equal(2600f, controller.brakes.maxBrakeTorque);
		Assert.Equal(39f, controller.steering.maxSteerAngle);
		foreach (string wheel in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
			Assert.Equal(0.35f, Find("Car1(Clone)/WheelColliders/" + wheel).GetComponent<VPWheelCollider>().suspensionDistance);
		Assert.Equal("2", Find("Car1(Clone)/Body/BodyMesh").GetComponent<Renderer>().materials[0].GetTexture("_MainTex").name);
		Assert.Equal("4", Find("Car1(Clone)/WheelMeshes/FL/WheelMeshFL").GetComponent<Renderer>().material.name);
		Assert.Same(car.transform, Find("MainCamera").GetComponent<CamSmoothFollowJS>().target);
		Assert.True(Shown("Control1"));
		Assert.False(Shown("Control2"));
		// Both bars scale by the saved value over 100: oil 40 gives 0.4 and durability 70 gives
		// 0.7.
		Assert.Equal(0.4f, Find("Canvas/HUD/OilBar/Bar").transform.localScale.x);
		Assert.Equal(0.7f, Find("Canvas/HUD/DamageBar/Bar").transform.localScale.x);
		Assert.Equal("0", TextOf("Canvas/HUD/CoinBG/CoinCountText"));
		Assert.NotNull(EngineHost.Lookup("Forest(Clone)"));

		// After 120 frames the first level banner is hidden and the second shown.
		EngineHost.Frames(120);
		Assert.False(Shown("Canvas/LevelInfo"));
		Assert.True(Shown("Canvas/LevelInfo2"));
		NoErrors();
	}

	[Fact]
	public void RegularLevelsUseTheirSpawnPointNumberAndScenery()
	{
		// Level 5 sits at x 1400 and is announced as Level 15; level 10 with car 3 sits at 1900,
		// with desert scenery and every light at 0.75.
		StartGame(5);
		Assert.Equal(1400f, Find("Level5(Clone)").transform.position.x);
		Assert.Equal("Level 15", TextOf("Canvas/LevelInfo"));

		GameManager game = StartGame(10, 3);
		Assert.Equal(1900f, Find("Level10(Clone)").transform.position.x);
		Assert.NotNull(EngineHost.Lookup("Desert(Clone)"));
		Assert.All(Object.FindObjectsOfType(typeof(Light)), light => Assert.Equal(0.75f, ((Light)light).intensity));
		Assert.Equal("Car3(Clone)", Scenes.Car().name);
	}

	[Fact]
	public void PedalsAndGearsReachTheVehicleInput()
	{
		StartGame(51);
		Send("GameManager", "GasDown");
		Assert.Equal(10000, VehicleInput()[1]);
		Assert.Equal("gasDown", SpriteOf("Control1/Gas"));
		Send("GameManager", "GasUp");
		Assert.Equal(0, VehicleInput()[1]);

		Send("GameManager", "BrakeDown");
		Assert.Equal(10000, VehicleInput()[2]);
		// Braking lights the red flare and releasing turns it off; each Handbrake send toggles the
		// handbrake.
		Assert.True(Find("Car1(Clone)/Lights/red1").GetComponent<LensFlare>().enabled);
		Send("GameManager", "BrakeUp");
		Assert.Equal(0, VehicleInput()[2]);
		Assert.False(Find("Car1(Clone)/Lights/red1").GetComponent<LensFlare>().enabled);

		Send("GameManager", "Handbrake");
		Assert.Equal(10000, VehicleInput()[3]);
		Assert.Equal("handbrakeOn", SpriteOf("Control1/Handbrake"));
		Send("GameManager", "Handbrake");
		Assert.Equal(0, VehicleInput()[3]);

		// Gear toggles too: reverse writes -1, shows the gearR sprite and lights the white flare,
		// and the second send returns to 0.
		Send("GameManager", "Gear");
		Assert.Equal(-1, VehicleInput()[5]);
		Assert.Equal("gearR", SpriteOf("Control1/Gear"));
		Assert.True(Find("Car1(Clone)/Lights/white1").GetComponent<LensFlare>().enabled);
		Send("GameManager", "Gear");
		Assert.Equal(0, VehicleInput()[5]);
		Assert.False(Find("Car1(Clone)/Lights/white1").GetComponent<LensFlare>().enabled);
	}

	[Fact]
	public void ReverseOnlyAtLowSpeed()
	{
		StartGame(51);
		// At a speed of 600 the gear request is refused, at 500 reverse is taken, so the limit
		// lies above 500 and at or below 600; a frame runs after each write so the scripts read it
		// before Gear.
		Dynamics()[0] = 600;
		EngineHost.Frame();
		Send("GameManager", "Gear");
		Assert.Equal(0, VehicleInput()[5]);
		Dynamics()[0] = 500;
		EngineHost.Frame();
		Send("GameManager", "Gear");
		Assert.Equal(-1, VehicleInput()[5]);
	}

	[Fact]
	public void GasAgainstTheDirectionOfTravelBrakes()
	{
		StartGame(51);
		// A speed of 2000 with dynamics index 9 at -1 turns a gas press into full brake with no
		// gas; after a frame at -2000 with index 9 at 0, the still-held gas keeps braking.
		Dynamics()[0] = 2000;
		Dynamics()[9] = -1;
		Send("GameManager", "GasDown");
		Assert.Equal(0, VehicleInput()[1]);
		Assert.Equal(10000, VehicleInput()[2]);

		Dynamics()[0] = -2000;
		Dynamics()[9] = 0;
		EngineHost.Frame();
		Assert.Equal(0, VehicleInput()[1]);
		Assert.Equal(10000, VehicleInput()[2]);
	}

	[Fact]
	public void HeldGasDripsOilAtOnceThenEverySixSeconds()
	{
		StartGame(51);
		// Holding W drops oil to 99 on the first frame and shows full gas from the second; 300
		// more frames cost nothing and the next 70 cost one unit, so the next drip falls between
		// those counts.
		EngineHost.Hold(KeyCode.W);
		EngineHost.Frame();
		Assert.Equal(99, PlayerPrefs.GetInt("Oil"));
		EngineHost.Frame();
		Assert.Equal(10000, VehicleInput()[1]);
		EngineHost.Frames(300);
		Assert.Equal(99, PlayerPrefs.GetInt("Oil"));
		EngineHost.Frames(70);
		Assert.Equal(98, PlayerPrefs.GetInt("Oil"));
		// After release, 400 frames take no oil and gas reads 0; S then brakes fully after two
		// frames.
		EngineHost.Release(KeyCode.W);
		EngineHost.Frames(400);
		Assert.Equal(98, PlayerPrefs.GetInt("Oil"));
		Assert.Equal(0, VehicleInput()[1]);

		EngineHost.Hold(KeyCode.S);
		EngineHost.Frames(2);
		Assert.Equal(10000, VehicleInput()[2]);
	}

	/// <summary>
	/// Calls the wheel's pointer handlers directly; any type other than PointerDown or Drag counts
	/// as a release.
	/// </summary>
	static void Touch(EventTrigger wheel, EventTriggerType type, float x, float y)
	{
		PointerEventData data = new PointerEventData { position = new Vector2(x, y) };
		if (type == EventTriggerType.PointerDown) wheel.OnPointerDown(data);
		else if (type == EventTriggerType.Drag) wheel.OnDrag(data);
		else wheel.OnPointerUp(data);
	}

	[Fact]
	public void TouchTurnsTheWheelAndReleaseReturnsIt()
	{
		GameManager game = StartGame(51);
		EventTrigger wheel = Find("Control1/Steer").GetComponent<EventTrigger>();
		// Pressing at (100, 100) and dragging to (100, -100) turns the wheel 90 degrees; the 3000
		// one frame later agrees with 90 / 300 × 10000, using the 300 limit seen in the next test,
		// and the debug text shows the same 0.30.
		Touch(wheel, EventTriggerType.PointerDown, 100, 100);
		Touch(wheel, EventTriggerType.Drag, 100, -100);
		EngineHost.Frame();
		Assert.Equal(90f, game.wheelAngle, 3);
		EngineHost.Frame();
		Assert.Equal(3000, VehicleInput()[0]);
		Assert.Equal("Input value: 0.30  Angle value: 90", TextOf("debugText"));

		// Released, the wheel returns 50 degrees per frame, 90 to 40, and the next frame stops at
		// 0 instead of passing it.
		Touch(wheel, EventTriggerType.PointerUp, 100, -100);
		EngineHost.Frame();
		Assert.Equal(40f, game.wheelAngle, 3);
		EngineHost.Frame();
		Assert.Equal(0f, game.wheelAngle);
	}

	[Fact]
	public void WheelIsClampedToTheSensitivity()
	{
		GameManager game = StartGame(51);
		EventTrigger wheel = Find("Control1/Steer").GetComponent<EventTrigger>();
		// Four 90-degree turns would sum to 360, but the wheel stops at 300, after which the input
		// is a full 10000.
		for (int i = 0; i < 4; i++)
		{
			Touch(wheel, EventTriggerType.PointerDown, 100, 100);
			Touch(wheel, EventTriggerType.Drag, 100, -100);
			EngineHost.Frame();
		}
		Assert.Equal(300f, game.wheelAngle);
		EngineHost.Frame();
		Assert.Equal(10000, VehicleInput()[0]);
	}

	[Fact]
	public void KeysSteerFully()
	{
		StartGame(51);
		// Keys give full lock at once: A reads -10000 after two frames.
		EngineHost.Hold(KeyCode.A);
		EngineHost.Frames(2);
		Assert.Equal(-10000, VehicleInput()[0]);
	}

	[Fact]
	public void TiltControlsSteerByAcceleration()
	{
		StartMenu();
		// Control mode 3, saved before the game starts, shows the tilt controls and disables the
		// touch wheel's image.
		PlayerPrefs.SetInt("Control", 3);
		StartGame(51);
		Assert.True(Shown("Control3"));
		Assert.False(Find("Control1/Steer").GetComponent<Image>().enabled);
		// Tilt x of 0.3 gives about 6000, the range allowing for float rounding; -0.8 at that rate
		// would be -16000, so the asserted -10000 is the full-lock limit.
		EngineHost.acceleration = new Vector3(0.3f, 0f, 0f);
		EngineHost.Frames(2);
		Assert.InRange(VehicleInput()[0], 5999, 6000);
		EngineHost.acceleration = new Vector3(-0.8f, 0f, 0f);
		EngineHost.Frames(2);
		Assert.Equal(-10000, VehicleInput()[0]);
	}

	[Fact]
	public void CameraButtonCyclesOneTwoFive()
	{
		StartGame(51);
		// Each send moves on in the order MainCamera, Camera2, camera5 and back, with only the
		// current camera shown.
		Send("GameManager", "CameraButton");
		Assert.True(Shown("Camera2"));
		Assert.False(Shown("MainCamera"));
		Send("GameManager", "CameraButton");
		Assert.True(Shown("camera5"));
		Assert.False(Shown("Camera2"));
		Send("GameManager", "CameraButton");
		Assert.True(Shown("MainCamera"));
		Assert.False(Shown("camera5"));
	}

	[Fact]
	public void CoinCountsOnceAndItsTextFollows()
	{
		StartGame(51);
		// The second trigger reuses the same coin and the count stays 1; the HUD text still reads
		// 0 after 5 frames and 1 after 15, so it updates later than the count.
		Collider coin = EngineHost.Trigger(Scenes.Car(), "Coin");
		EngineHost.Trigger(Scenes.Car(), coin);
		Assert.Equal(1, GameManager.inLevelCoin);
		EngineHost.Frames(5);
		Assert.Equal("0", TextOf("Canvas/HUD/CoinBG/CoinCountText"));
		EngineHost.Frames(10);
		Assert.Equal("1", TextOf("Canvas/HUD/CoinBG/CoinCountText"));
		Assert.True(coin.GetComponent<Animator>().GetBool("coinPicked"));
	}

	[Fact]
	public void AccidentDamagesTheChosenCar()
	{
		StartGame(51, 2);
		// One accident takes 3 durability from the chosen car 2, 100 to 97, leaves car 1 at 100,
		// and the bar shows 97 / 100.
		EngineHost.Collide(Scenes.Car(), "Accident");
		Assert.Equal(97, PlayerPrefs.GetInt("Car2Duration"));
		Assert.Equal(100, PlayerPrefs.GetInt("Car1Duration"));
		Assert.Equal(1, GameManager.hitCount);
		Assert.Equal(0.97f, Find("Canvas/HUD/DamageBar/Bar").transform.localScale.x);
	}

	[Fact]
	public void KillZoneDamagesAndLosesTheLevel()
	{
		// With Turkish as the system language the Turkish reload panel shows; the kill zone costs
		// 5 durability, and the next frame reloads the Game scene with a new GameManager.
		EngineHost.systemLanguage = SystemLanguage.Turkish;
		GameManager game = StartGame(51);
		EngineHost.Trigger(Scenes.Car(), "Kill");
		Assert.Equal(95, PlayerPrefs.GetInt("Car1Duration"));
		Assert.True(game.ReloadingLevelTR.activeSelf);
		Assert.False(game.ReloadingLevel.activeSelf);
		EngineHost.Frame();
		Assert.Equal("Game", EngineHost.currentScene);
		Assert.NotSame(game, Object.FindObjectOfType<GameManager>());
	}

	[Fact]
	public void NegativeOilAndDurabilityAreSetBackToZero()
	{
		StartGame(51);
		// Values below zero are reset after one frame, car 4's durability included although car 1
		// is driving.
		PlayerPrefs.SetInt("Oil", -3);
		PlayerPrefs.SetInt("Car4Duration", -2);
		EngineHost.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Oil"));
		Assert.Equal(0, PlayerPrefs.GetInt("Car4Duration"));
	}

	[Fact]
	public void WinningUnlocksAndFillsTheWinScreen()
	{
		GameManager game = StartGame(51);
		// With one coin and one accident, the next level unlocks at once; after 130 frames the win
		// screen shows 2 stars, 51 coins earned and 151 in total, which agrees with a starting
		// balance of 100, and timeScale is 0.001.
		EngineHost.Trigger(Scenes.Car(), "Coin");
		EngineHost.Collide(Scenes.Car(), "Accident");
		EngineHost.Trigger(Scenes.Car(), "Win");
		EngineHost.Trigger(Scenes.Car(), "Finish");
		Assert.Equal(1, PlayerPrefs.GetInt("Level52"));
		EngineHost.Frames(130);
		Assert.StartsWith("Finish Time : ", game.WinTime.text);
		Assert.Equal(2, PlayerPrefs.GetInt("Star51"));
		Assert.Equal("2star", SpriteOf("Canvas/WinMenu/Left/Star"));
		Assert.Equal("51", TextOf("Canvas/WinMenu/Left/CoinText"));
		Assert.Equal(151, PlayerPrefs.GetInt("Coin"));
		Assert.Equal("3100", TextOf("Canvas/WinMenu/Left/ScoreText"));
		Assert.True(Shown("Canvas/WinMenu/Left/Score"));
		Assert.True(Shown("Canvas/WinMenu/Left/ScoreText"));
		Assert.Equal("TOTAL COIN :151", game.totalCoinText.text);
		Assert.True(game.RateUsMenu.activeSelf);
		Assert.True(Shown("Canvas/WinMenu/Right"));
		Assert.Equal(0.001f, Time.timeScale);
	}

	[Theory]
	[InlineData(2, 1, 25)]
	[InlineData(3, 0, 0)]
	public void StarsAndBonusFollowTheHits(int hits, int stars, int bonus)
	{
		StartGame(52);
		// Holding N for 130 frames wins the level here; 2 accidents leave 1 star and a 25-coin
		// bonus, 3 leave none, and with no coin picked up the total is 100 plus the bonus.
		for (int i = 0; i < hits; i++) EngineHost.Collide(Scenes.Car(), "Accident");
		EngineHost.Hold(KeyCode.N);
		EngineHost.Frames(130);
		Assert.Equal(stars, PlayerPrefs.GetInt("Star52"));
		Assert.Equal(100 + bonus, PlayerPrefs.GetInt("Coin"));
	}

	[Fact]
	public void RateUsPromptWaitsForLevelThreeAndRespectsDontAsk()
	{
		GameManager game = StartGame(2);
		// The menu is hidden first so only WinGame can show it: level 2 does not ask, and level 3
		// does not once DontAsk is 1, which also hides the win screen's rate button.
		game.RateUsMenu.SetActive(false);
		game.WinGame();
		Assert.False(game.RateUsMenu.activeSelf);

		PlayerPrefs.SetInt("DontAsk", 1);
		game = StartGame(3);
		game.RateUsMenu.SetActive(false);
		game.WinGame();
		Assert.False(game.RateUsMenu.activeSelf);
		Assert.False(game.WinMenuRateUsButton.activeSelf);
	}

	[Fact]
	public void FinishingLevel60UnlocksTheFirstRegularLevel()
	{
		StartGame(60);
		// Winning level 60 unlocks Level1, and the next menu start shows that level without its
		// lock.
		EngineHost.Trigger(Scenes.Car(), "Win");
		Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
		MenuManager menu = StartMenu();
		Assert.False(menu.Level1Lock.activeSelf);
	}

	[Theory]
	[InlineData(51, 1)]
	[InlineData(50, 60)]
	public void TimeLimitLosesAndReloadsTheLevel(int level, int levelIndex)
	{
		GameManager game = StartGame(level);
		// Cutting the slot the level uses to half a second makes 40 frames enough to lose; level
		// 51 uses slot 1, level 50 slot 60, and the English reload panel shows, not the Turkish
		// one.
		game.levelFinishTimeLimit[levelIndex] = 0.5f;
		EngineHost.Frames(40);
		Assert.True(game.ReloadingLevel.activeSelf);
		Assert.False(game.ReloadingLevelTR.activeSelf);
		Assert.Equal("Game", EngineHost.currentScene);
		Assert.NotSame(game, Object.FindObjectOfType<GameManager>());
	}

	[Fact]
	public void StuckCarLosesAfterFourSecondsOnOneSide()
	{
		GameManager game = StartGame(51);
		VPVehicleController car = Scenes.Car().GetComponent<VPVehicleController>();
		// Wheels 0 and 3 off the ground together cause no loss in 300 frames; wheels 0 and 1
		// together do, after more than 235 and at most 245 frames counted from the switch.
		car.wheelsState[0].grounded = false;
		car.wheelsState[3].grounded = false;
		EngineHost.Frames(300);
		Assert.Same(game, Object.FindObjectOfType<GameManager>());

		car.wheelsState[3].grounded = true;
		car.wheelsState[1].grounded = false;
		EngineHost.Frames(235);
		Assert.Same(game, Object.FindObjectOfType<GameManager>());
		EngineHost.Frames(10);
		Assert.NotSame(game, Object.FindObjectOfType<GameManager>());
	}

	[Fact]
	public void LosingWithLowOilGoesToTheMenuWindow()
	{
		EngineHost.systemLanguage = SystemLanguage.Turkish;
		StartMenu();
		// Oil 9 with durability 50 sends a lost game to the menu's fuel window instead of
		// reloading; closing it and choosing level 51 reaches the Game scene within 40 frames.
		PlayerPrefs.SetInt("Oil", 9);
		PlayerPrefs.SetInt("Car1Duration", 50);
		GameManager game = StartGame(51);
		EngineHost.Trigger(Scenes.Car(), "Kill");
		Assert.False(game.ReloadingLevelTR.activeSelf);
		EngineHost.Frames(2);
		Assert.Equal("Menu", EngineHost.currentScene);
		Assert.True(Find("ModalWindow").activeSelf);
		Assert.Equal("Yakıtın Bitti!", Object.FindObjectOfType<MenuManager>().modalTitle.text);

		Send("MenuManager", "CloseModal");
		Click("Level51");
		EngineHost.Frames(40);
		Assert.Equal("Game", EngineHost.currentScene);
	}

	[Fact]
	public void LosingWithACrashedCarGoesToTheRepairWindow()
	{
		StartMenu();
		// Durability 14 less the kill zone's 5 leaves 9, and the repair price of 91 agrees with
		// 100 minus that.
		PlayerPrefs.SetInt("Car1Duration", 14);
		StartGame(51);
		EngineHost.Trigger(Scenes.Car(), "Kill");
		EngineHost.Frames(2);
		Assert.Equal("Menu", EngineHost.currentScene);
		Assert.Equal("YOUR CAR NEEDS TO BE REPAIRED TO PLAY! CLICK THE BUTTON TO REPAIR IT FOR 91 COINS!", TextOf("ModalWindow/Panel/BG/Description"));
	}

	[Fact]
	public void PauseAndResume()
	{
		StartGame(51);
		// Pausing hides the HUD and controls and sets timeScale to 0.01; resuming shows them again
		// and sets 1.
		Send("GameManager", "PauseButton");
		Assert.True(Shown("Canvas/PauseMenu"));
		Assert.False(Shown("Canvas/HUD"));
		Assert.False(Shown("Control1"));
		Assert.Equal(0.01f, Time.timeScale);
		Send("GameManager", "ResumeButton");
		Assert.False(Shown("Canvas/PauseMenu"));
		Assert.True(Shown("Canvas/HUD"));
		Assert.True(Shown("Control1"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData(51, 52, "Game")]
	[InlineData(60, 1, "Game")]
	[InlineData(20, 20, "Menu")]
	public void NextLevelMovesOn(int level, int next, string scene)
	{
		// Level 51 goes on to 52 and 60 to 1 in the Game scene, while level 20 keeps 20 and goes
		// to the menu.
		StartGame(level);
		Send("GameManager", "NextLevelButton");
		Assert.Equal(next, PlayerPrefs.GetInt("LevelToOpen"));
		Assert.Equal(scene, EngineHost.currentScene);
	}

	[Fact]
	public void NextLevelWithLowOilOpensTheMenuWindow()
	{
		StartMenu();
		// With oil at 9 the next level button goes to the menu, whose fuel window shows one frame
		// later.
		PlayerPrefs.SetInt("Oil", 9);
		StartGame(51);
		Send("GameManager", "NextLevelButton");
		Assert.Equal("Menu", EngineHost.currentScene);
		EngineHost.Frame();
		Assert.True(Find("ModalWindow").activeSelf);
	}

	[Fact]
	public void RetryReloadsAndMainMenuGoesBack()
	{
		GameManager game = StartGame(51);
		// Retry reloads the Game scene with a new GameManager; the main menu button, pressed while
		// paused, goes to the menu.
		Send("GameManager", "RetryButton");
		Assert.Equal("Game", EngineHost.currentScene);
		Assert.NotSame(game, Object.FindObjectOfType<GameManager>());
		Send("GameManager", "PauseButton");
		Send("GameManager", "MainMenuButton");
		Assert.Equal("Menu", EngineHost.currentScene);
	}

	[Fact]
	public void ControlSettingsDriveTheWheelAndAreKept()
	{
		GameManager game = StartGame(51);
		Send("GameManager", "OpenControlSettingsWindow");
		Assert.True(game.controlSettingsMenu.activeSelf);
		// Slider values reach the GameManager within two frames, are saved on closing and loaded
		// by the next level; DefaultSettings saves 400 and 50, and SaveSettings writes the
		// slider's current value.
		game.sensitivitySlider.value = 250;
		game.wheelSpeedSlider.value = 20;
		EngineHost.Frames(2);
		Assert.Equal(250f, game.maxAngle);
		Assert.Equal(20f, game.wheelFreeSpeed);
		Assert.Equal("250", game.sensitivityText.text);
		Send("GameManager", "CloseControlSettingsWindow");
		Assert.False(game.controlSettingsMenu.activeSelf);
		Assert.Equal(250f, PlayerPrefs.GetFloat("Sensitivity"));
		Assert.Equal(20f, PlayerPrefs.GetFloat("SteerSpeed"));

		game = StartGame(52);
		Assert.Equal(250f, game.sensitivitySlider.value);
		Assert.Equal(20f, game.wheelSpeedSlider.value);
		Send("GameManager", "DefaultSettings");
		Assert.Equal(400f, PlayerPrefs.GetFloat("Sensitivity"));
		Assert.Equal(50f, PlayerPrefs.GetFloat("SteerSpeed"));
		game.sensitivitySlider.value = 450;
		Send("GameManager", "SaveSettings");
		Assert.Equal(450f, PlayerPrefs.GetFloat("Sensitivity"));
	}

	[Fact]
	public void RateUsButtons()
	{
		GameManager game = StartGame(51);
		game.RateUsMenu.SetActive(false);
		// The prompt stops the game with timeScale 0; MaybeLater hides it, resumes, and saves this
		// month and tomorrow's month.
		Send("GameManager", "OpenRateUsMenu");
		Assert.True(game.RateUsMenu.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Send("GameManager", "MaybeLater");
		Assert.False(game.RateUsMenu.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(System.DateTime.Now.Month, PlayerPrefs.GetInt("SaveDate"));
		Assert.Equal(System.DateTime.Now.AddDays(1).Month, PlayerPrefs.GetInt("Tomorrow"));

		// Rating in game opens the store page, sets DontAsk and hides the win button, after which
		// the prompt no longer opens; RateUsPage and DontAskAgain each set DontAsk too, while
		// OpenPlayStorePage opens a different store page.
		Send("GameManager", "InGameRateUs");
		Assert.Equal("market://details?id=com.example.offroadgame", EngineHost.openedUrls.Last());
		Assert.Equal(1, PlayerPrefs.GetInt("DontAsk"));
		Assert.False(game.WinMenuRateUsButton.activeSelf);
		Send("GameManager", "OpenRateUsMenu");
		Assert.False(game.RateUsMenu.activeSelf);

		Send("GameManager", "OpenPlayStorePage");
		Assert.Equal("market://details?id=com.example.climbgame", EngineHost.openedUrls.Last());
		PlayerPrefs.SetInt("DontAsk", 0);
		Send("GameManager", "RateUsPage");
		Assert.Equal(1, PlayerPrefs.GetInt("DontAsk"));
		PlayerPrefs.SetInt("DontAsk", 0);
		Send("GameManager", "OpenRateUsMenu");
		Send("GameManager", "DontAskAgain");
		Assert.Equal(1, PlayerPrefs.GetInt("DontAsk"));
		Assert.Equal(1f, Time.timeScale);
	}
}
