/*
 * Runs one level of the driving game from scene load to finish. Awake reads PlayerPrefs
 * (LevelToOpen, ChosenCar, Control, and the per-car texture, tire and upgrade keys) to spawn the
 * level prefab, the car, the scenery and the matching control overlay, then wires cameras, lights
 * and HUD parts found by name under "Canvas". Update drives each frame: the level timer and best
 * time, keyboard shortcuts, stuck detection from the car's wheel contacts, brake and reverse
 * flares, the on-screen steering wheel and the steer value sent to CarInput, and oil drain while
 * gas is held. The gameState field selects which panels CheckGameState shows; a win runs a timed
 * WinPhase1 to WinPhase9 chain through Invoke that awards stars and coins, while a loss goes
 * straight to RetryButton. Oil, durability, coins, stars, times and unlocks live in PlayerPrefs
 * and reach the menu scene through those keys and MenuManager's static fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.EventSystems;

/// <summary>
/// Fields are per scene load except the statics: inLevelCoin and hitCount are zeroed in Awake, but
/// adTime is not, so its count runs on across reloads of this scene.
/// </summary>
public class GameManager : MonoBehaviour
{

    /// <summary>
    /// CheckGameState switches panels on this value; Update treats only won specially, so the level
    /// timer keeps running while paused or lost, at whatever time scale is set then.
    /// </summary>
    private enum GameState
    {
        playing,
        paused,
        won,
        lost
    }

    /// <summary>
    /// Spawn anchors for level prefabs, indexed in InitLevel: element LevelToOpen+9 for LevelToOpen
    /// up to 50 and element LevelToOpen-51 above it, so 3 uses element 12 and 55 uses element 4.
    /// </summary>
    public Transform[] lTPosition = new Transform[31];
    private Transform levelPosition;
    public GameObject LoadingScreen;
    /// <summary>
    /// ReloadingLevel and ReloadingLevelTR are notices that the lost branch of CheckGameState turns
    /// on, one or the other by MenuManager.language.
    /// </summary>
    public GameObject ReloadingLevel;
    public GameObject ReloadingLevelTR;
    /// <summary>
    /// The level prefab's StartPosition child, set by InitLevel; InstantiateCar spawns the car at
    /// its position and uses its local rotation.
    /// </summary>
    private Transform carPos;
    private GameObject level;
    private GameObject car;
    /// <summary>
    /// Copy of ChosenCar (1 to 5) taken in InstantiateCar; UpdateWinDamage switches on it while the
    /// other methods read the pref directly.
    /// </summary>
    private int chosenCar;
    /// <summary>
    /// Starts at 1 in Awake; CameraButton cycles it 1, 2, 3 and back to 1.
    /// </summary>
    private int chosenCamera;
    /// <summary>
    /// Copy of the Control pref set by UpdateControl; Update steers from the on-screen wheel for 1
    /// and 2 and from device tilt for any other value.
    /// </summary>
    private int chosenControl;
    private GameObject camera1;
    private GameObject camera2;
    private GameObject camera3;
    private GameObject camera4;
    /// <summary>
    /// Unlike cameras 1 to 4 it is assigned in the Inspector and not found in Awake; CameraButton's
    /// third step is the only code here that turns it on.
    /// </summary>
    public GameObject camera5;
    private GameObject control1;
    private GameObject control2;
    private GameObject control3;
    private GameObject control4;
    /// <summary>
    /// The spawned car's CarInput, fetched after CheckGameState in Awake; every gas, brake, gear,
    /// handbrake and steer action is forwarded through it.
    /// </summary>
    private CarInput inputScript;

    /// <summary>
    /// Static, so the value would outlive a scene load; Awake zeroes both counters for each level.
    /// WinPhase3 to WinPhase5 turn hitCount into stars and points and inLevelCoin into coins.
    /// </summary>
    public static int inLevelCoin;
    public static int hitCount;
    /// <summary>
    /// dripOil is true while gas is held; dripTime counts held-gas seconds and dripRate is the
    /// dripTime at which the next unit of oil is taken, both handled at the end of Update.
    /// </summary>
    private bool dripOil;
    private float dripRate;
    private float dripTime;

    private GameObject inGameOilBar;
    private GameObject inGameDamageBar;
    private Text coinText;
    private Text levelInfo1Big;
    private Text levelInfo2Small;

    private GameState gameState;

    private GameObject canvas;

    private GameObject hudMenu;
    private GameObject loseMenu;
    private GameObject winMenu;
    private GameObject pauseMenu;


    /// <summary>
    /// The control root chosen by UpdateControl; CheckGameState shows it only in the playing state.
    /// </summary>
    private GameObject currentControl;
    private Image gearImage1;
    private Image handbrakeImage1;
    private Image gearImage2;
    private Image handbrakeImage2;
    private Image gearImage3;
    private Image handbrakeImage3;
    private Image gearImage4;
    private Image handbrakeImage4;

    private Image gasImage1;
    private Image brakeImage1;
    private Image gasImage2;
    private Image brakeImage2;
    private Image gasImage3;
    private Image brakeImage3;
    private Image gasImage4;
    private Image brakeImage4;

    /// <summary>
    /// Flags that Update copies onto the brake and reverse flares each frame; BrakeDown and BrakeUp
    /// set brakeLit, Gear sets reverseLit.
    /// </summary>
    private bool brakeLit;
    private bool reverseLit;

    /// <summary>
    /// Children of WinMenu that WinPhase1 hides and the later win phases reveal one after another.
    /// </summary>
    private GameObject success_w;
    private GameObject star_w;
    private GameObject coin_w;
    private GameObject coinText_w;
    private GameObject score_w;
    private GameObject scoreText_w;
    private GameObject sendToProfile_w;
    private GameObject rightMenus_w;

    /// <summary>
    /// Computed by InitLevel from LevelToOpen to pick the lTPosition anchor.
    /// </summary>
    public int posID;
    public Text totalCoinText;
    public GameObject nextButton;
    public bool maybeLater;
    /// <summary>
    /// Seconds of scaled time since Start; Update adds frame time to it in every state except won.
    /// </summary>
    public float levelFinishTime;
    public Text timeText;
    public Text timeLeftText;
    public Text WinTime;
    /// <summary>
    /// Both arrays are indexed by levelIndex, the displayed level number; Update loses the level
    /// once levelFinishTime goes above the matching levelFinishTimeLimit entry.
    /// </summary>
    public float[] oldBestTime = new float[30];
    public float[] levelFinishTimeLimit = new float[30];
    public float bestTime;
    /// <summary>
    /// Best time for levelIndex: read each frame from the "Level{n}Time" key while not won, and
    /// lowered to the finish time on a win that beats it.
    /// </summary>
    public float newBestTime;
    public float timeLeft;
    /// <summary>
    /// Displayed level number, recomputed each frame in Update: LevelToOpen-50 above 50,
    /// LevelToOpen+10 otherwise.
    /// </summary>
    public int levelIndex;
    public GameObject AdvertiseWinPage;
    public GameObject RateUsMenu;
    /// <summary>
    /// Mirrors the DontAsk pref once DontAskAgain runs; a saved 1 stops the rate prompt in
    /// WinPhase1 and OpenRateUsMenu.
    /// </summary>
    public int DontAsk;
    public GameObject WinMenuRateUsButton;

    /// <summary>
    /// Every Language component found in Awake, each refreshed once there.
    /// </summary>
    private Language[] langListGame;

	//ENVIRONMENT VARIABLES
	private LensFlare[] brakes;
	/// <summary>
	/// reverses holds the white1 and white2 flares for every car; brakes, declared just above,
	/// holds two or four red flares depending on the car, both filled by InitLights.
	/// </summary>
	private LensFlare[] reverses;
	private GameObject lvl_Obj;
	/// <summary>
	/// Two-slot arrays built in UpdateEnvironmentAndMaterials that become whole renderer material
	/// arrays: edge then road for the plain arrays, road then edge for the 724 arrays.
	/// </summary>
	private Material[] desert;
	private Material[] stone;
	private Material[] dirt;
	private Material[] desert724;
	private Material[] stone724;
	private Material[] dirt724;
	private GameObject environment;

    /// <summary>
    /// Bonus coins for the star count, set in WinPhase3 and added to the total in WinPhase4.
    /// </summary>
    private int starCoin;
    private GameObject adImage;
    /// <summary>
    /// Seconds toward the next interstitial: Update adds frame time while it is below 60, and
    /// CheckInterstitial shows an ad and sets it back to 0 once it reaches 60.
    /// </summary>
    public static float adTime;
    /// <summary>
    /// Per-frame contact flags copied from carController.wheelsState in Update for stuck detection.
    /// </summary>
    private bool adjacentWheelsLifted;
    private bool wheel0Lifted;
    private bool wheel1Lifted;
    private bool wheel2Lifted;
    private bool wheel3Lifted;
    /// <summary>
    /// Seconds in a row with a counting pair of wheels off the ground; Update loses the level at 4
    /// or more.
    /// </summary>
    private float stuckTime;
    /// <summary>
    /// The spawned car's controller and wheel colliders, found in InstantiateCar and written by the
    /// three upgrade methods; Update reads carController.wheelsState.
    /// </summary>
    private VPVehicleController carController;
    private VPWheelCollider wheel_fr;
    private VPWheelCollider wheel_fl;
    private VPWheelCollider wheel_rr;
    private VPWheelCollider wheel_rl;

    /// <summary>
    /// The on-screen wheel image in use, chosen by CheckControl from wheel1 or wheel2 in control
    /// modes 1 and 2; Start and ChangeWheel bind to it.
    /// </summary>
    public Image steeringWheel;
    /// <summary>
    /// Limit in degrees of the on-screen wheel's rotation and the divisor in GetInput; Update
    /// overwrites it each frame from sensitivitySlider.
    /// </summary>
    public float maxAngle = 300;
    /// <summary>
    /// Degrees per frame a released wheel turns back toward centre; Update overwrites it each frame
    /// from wheelSpeedSlider.
    /// </summary>
    public float wheelFreeSpeed = 40f;
    /// <summary>
    /// Touches within centerDeadZoneRadius of wheelCenter do not turn the wheel; the two alpha
    /// values set the wheel's CanvasGroup opacity when released and while held.
    /// </summary>
    public float centerDeadZoneRadius = 15f, defaultAlpha = 0.5f, activeAlpha = 1f;

    public Text wheelSpeedText;
    public Text sensitivityText;
    public Slider sensitivitySlider;
    public Slider wheelSpeedSlider;

    private RectTransform wheelRect;
    private CanvasGroup canvasGroup;

    /// <summary>
    /// When false a held wheel neither follows the touch nor recentres, since the release branch in
    /// Update only runs when isHold is false.
    /// </summary>
    [HideInInspector]
    public bool Interactable = true;

    /// <summary>
    /// Current wheel rotation in degrees; Update clamps it to plus or minus maxAngle while the
    /// wheel is held and rotates the wheel rect by its negative, so positive values show as
    /// clockwise.
    /// </summary>
    [HideInInspector]
    public float wheelAngle;

    /// <summary>
    /// wheelTempAngle is the touch's angle from straight up on the previous frame and wheelNewAngle
    /// the current one; their difference is what Update adds to or takes from wheelAngle.
    /// </summary>
    float wheelTempAngle;
    float wheelNewAngle;
    /// <summary>
    /// Set and cleared by the pointer listeners built in SetupListeners.
    /// </summary>
    bool isHold;
    /// <summary>
    /// Screen position of the wheel rect, taken when Start or ChangeWheel binds the wheel.
    /// </summary>
    Vector2 wheelCenter;
    Vector2 touchPos;
    EventTrigger eventTrigger;
    public GameObject controlSettingsMenu;
    public Image wheel1;
    public Image wheel2;

    /// <summary>
    /// Subscribed in Awake to the plugin's static closed event, so a new interstitial is requested
    /// each time one is closed.
    /// </summary>
    private void OnInterstisialsClosed()
    {
        GoogleMobileAd.LoadInterstitialAd();
    }

    // The plugin events are static, so a destroyed manager must leave them.
    void OnDestroy()
    {
        GoogleMobileAd.OnInterstitialClosed -= OnInterstisialsClosed;
        GameCenterManager.OnAuthFinished -= HandleOnAuthFinished;
    }

    /// <summary>
    /// Asks each Language component found in Awake to refresh itself.
    /// </summary>
    void CallUpdateLanguages()
    {
        foreach (Language lang in langListGame)
        {
            lang.UpdateLanguage();
        }
    }

    /// <summary>
    /// Step order matters: InitLevel must set carPos before InstantiateCar; the car must exist
    /// before lights, textures, camera lookups and inputScript; InitControls and UpdateControl must
    /// set currentControl before CheckGameState uses it; and UpdateEnvironmentAndMaterials needs
    /// the level's renderers. The canvas lookups need those exact child names.
    /// </summary>
    void Awake()
    {
        // Collected once here; Language components created later are not refreshed by
        // CallUpdateLanguages.
        langListGame = FindObjectsOfType(typeof(Language)) as Language[];
        CallUpdateLanguages();

        GoogleMobileAd.Init();
        GoogleMobileAd.LoadInterstitialAd();
        GoogleMobileAd.OnInterstitialClosed += OnInterstisialsClosed;

        brakeLit = false;
        reverseLit = false;
        // Time.timeScale persists across scene loads, and pausing, losing and winning all lower
        // it, so each load of this scene sets it back to 1.
        Time.timeScale = 1.0f;
        dripOil = false;
        inLevelCoin = 0;
        hitCount = 0;
        chosenCamera = 1;
        // Each lookup follows fixed child names under the canvas; a renamed child makes the chain
        // stop with a null reference here in Awake.
        levelPosition = GameObject.Find("LevelPos").GetComponent<Transform>();
        canvas = GameObject.Find("Canvas");
        levelInfo1Big = canvas.transform.FindChild("LevelInfo").GetComponent<Text>();
        levelInfo2Small = canvas.transform.FindChild("LevelInfo2").GetComponent<Text>();
        hudMenu = canvas.transform.FindChild("HUD").gameObject;
        inGameOilBar = hudMenu.transform.FindChild("OilBar").FindChild("Bar").gameObject;
        inGameDamageBar = hudMenu.transform.FindChild("DamageBar").FindChild("Bar").gameObject;
        coinText = hudMenu.transform.FindChild("CoinBG").FindChild("CoinCountText").GetComponent<Text>();

        loseMenu = canvas.transform.FindChild("LoseMenu").gameObject;

        winMenu = canvas.transform.FindChild("WinMenu").gameObject;
        success_w = winMenu.transform.FindChild("SuccessText").gameObject;
        star_w = winMenu.transform.FindChild("Left").FindChild("Star").gameObject;
        coin_w = winMenu.transform.FindChild("Left").FindChild("Coin").gameObject;
        coinText_w = winMenu.transform.FindChild("Left").FindChild("CoinText").gameObject;
        score_w = winMenu.transform.FindChild("Left").FindChild("Score").gameObject;
        scoreText_w = winMenu.transform.FindChild("Left").FindChild("ScoreText").gameObject;
        adImage = winMenu.transform.FindChild("Left").FindChild("Ad").gameObject;
        adImage.SetActive(false);
        sendToProfile_w = winMenu.transform.FindChild("Left").FindChild("SendToProfile").gameObject;
        rightMenus_w = winMenu.transform.FindChild("Right").gameObject;

        pauseMenu = canvas.transform.FindChild("PauseMenu").gameObject;

        // From here on the calls depend on each other's results; see the order described on Awake.
        InitLevel();
        InstantiateCar();
        InitLights();
        UpdateCarTexture();
        UpdateTireTexture();
        InitCamerasGO();
        InitCameraTargets();
        UpdateCurrentCam();
        InitControls();
        UpdateControl();
        // Matches the field's default; setting it here makes the first CheckGameState show the HUD
        // and control overlay and hide every menu.
        gameState = GameState.playing;

        CheckGameState();
        // Nothing in the playing branch of CheckGameState touches inputScript, so reading it after
        // that call is enough for the handlers that use it.
        inputScript = car.GetComponent<CarInput>();

        ShowLevelInfo();
        UpdateInGameOilBar();
        UpdateInGameDamageBar();
        UpdateCoinText();
        UpdateEnvironmentAndMaterials();

        GoogleMobileAd.LoadInterstitialAd();

    }

    /// <summary>
    /// Loads "Levels/Level{LevelToOpen}" from Resources and places it at an lTPosition anchor with
    /// identity rotation. Up to 50, posID is LevelToOpen+10 and the anchor is posID-1, e.g. 3 gives
    /// posID 13 and anchor 12; above 50, posID is LevelToOpen-51 and used as is, e.g. 55 gives 4.
    /// </summary>
    private void InitLevel()
    {
        if (PlayerPrefs.GetInt("LevelToOpen") <= 50)
        {
            posID = PlayerPrefs.GetInt("LevelToOpen") +10;
			Debug.Log("AAAAAAAAA Pos ID = "+posID);
			Debug.Log("Acılan bolum = "+PlayerPrefs.GetInt("LevelToOpen"));
            level = Instantiate(Resources.Load<GameObject>("Levels/Level" + PlayerPrefs.GetInt("LevelToOpen").ToString()), lTPosition[posID-1].position, Quaternion.identity) as GameObject;
            // carPos must be set here because InstantiateCar reads it next in Awake.
            carPos = level.transform.FindChild("StartPosition");
        }
        else
        {
			posID = PlayerPrefs.GetInt("LevelToOpen")-51;
			level = Instantiate(Resources.Load<GameObject>("Levels/Level"+PlayerPrefs.GetInt("LevelToOpen").ToString()),lTPosition[posID].position,Quaternion.identity) as GameObject;
			carPos = level.transform.FindChild("StartPosition");
			Debug.Log(PlayerPrefs.GetInt("LevelToOpen"));
        }
    }

    /// <summary>
    /// Does nothing offline. Otherwise it re-subscribes the auth handler, starts GameCenterManager
    /// and, 0.5 s of scaled time later, submits the score and, only for a run with no hits, unlocks
    /// the achievement, each only if the player is authenticated by then.
    /// </summary>
    public void SendToProfileButton()
    {

        if (Application.internetReachability != NetworkReachability.NotReachable)
        {

            // Removing first keeps one handler however often this runs.
            GameCenterManager.OnAuthFinished -= HandleOnAuthFinished;
            GameCenterManager.OnAuthFinished += HandleOnAuthFinished;

            GameCenterManager.init();

            // Invoke looks the method up by its name string, so renaming InvokedScore or
            // InvokedAch breaks these calls without a compile error.
            Invoke("InvokedScore", 0.5f);

            if (hitCount == 0)
            {
                Invoke("InvokedAch", 0.5f);
            }
        }
    }

    /// <summary>
    /// Reached through Invoke; skips the submit when sign-in has not finished within the delay.
    /// </summary>
    void InvokedScore()
    {
        if (GameCenterManager.IsPlayerAuthenticated)
        {
            SubmitScoreIOS();
        }
    }

    /// <summary>
    /// Reached through Invoke from SendToProfileButton and from the three-star case of WinPhase3;
    /// does nothing unless the player is authenticated.
    /// </summary>
    void InvokedAch() 
    {

        if (GameCenterManager.IsPlayerAuthenticated)
        {

            UnlockAchievementIOS();
        }
    }

    /// <summary>
    /// Auth callback subscribed in SendToProfileButton and WinPhase3; a failed result does nothing.
    /// </summary>
    void HandleOnAuthFinished(ISN_Result obj)
    {
        if (obj.IsSucceeded)
        {
            LoadAchievementIOS();
        }
        else
        {
        }
    }

    void LoadAchievementIOS()
    { 


    }

    /// <summary>
    /// Picks scenery by the raw LevelToOpen in bands mostly three levels wide: Forest, Desert with
    /// its particle prefab, or Rock, each spawned at the origin. Several desert bands also dim two
    /// lights. Bands 24 to 26 and 42 to 44 repaint the level's roads with stone, 45 to 47 with
    /// desert, and 48 to 50 and every level above 60 with dirt; 51 to 60 only get Forest.
    /// </summary>
    private void UpdateEnvironmentAndMaterials()
    {
        // All six arrays are rebuilt on each call; only the band that repaints fills its pair, and
        // the others stay with null slots.
        desert = new Material[2];
        stone = new Material[2];
        dirt = new Material[2];

        desert724 = new Material[2];
        stone724 = new Material[2];
        dirt724 = new Material[2];

        // The raw pref value, not the displayed level number, so band 24 to 26 here is shown to
        // the player as Level 34 to 36.
        int i = PlayerPrefs.GetInt("LevelToOpen");

        if (i < 8)
        {
			Instantiate(Resources.Load<GameObject>("Env/Forest"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 8 && i < 9)
        {
			Instantiate(Resources.Load<GameObject>("Env/Forest"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 9 && i < 12)
        {
            // Dims the first two entries of the returned array to 0.75; the scene needs at least
            // two Light components here, or indexing the array throws.
            Light[] l = FindObjectsOfType(typeof(Light)) as Light[];

            l[0].intensity = 0.75f;
            l[1].intensity = 0.75f;

            Instantiate(Resources.Load<GameObject>("Env/Desert"), Vector3.zero, Quaternion.identity);
            Instantiate(Resources.Load<GameObject>("Env/DesertParticle"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 12 && i < 15)
        {
			Instantiate(Resources.Load<GameObject>("Env/Desert"), Vector3.zero, Quaternion.identity);
            Instantiate(Resources.Load<GameObject>("Env/DesertParticle"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 15 && i < 18)
        {
            Instantiate(Resources.Load<GameObject>("Env/Forest"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 18 && i < 21)
        {
            Light[] l = FindObjectsOfType(typeof(Light)) as Light[];
            
            l[0].intensity = 0.75f;
            l[1].intensity = 0.75f;

            Instantiate(Resources.Load<GameObject>("Env/Desert"), Vector3.zero, Quaternion.identity);
            Instantiate(Resources.Load<GameObject>("Env/DesertParticle"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 21 && i < 24)
        {
            Light[] l = FindObjectsOfType(typeof(Light)) as Light[];
            
            l[0].intensity = 0.75f;
            l[1].intensity = 0.75f;

            Instantiate(Resources.Load<GameObject>("Env/Desert"), Vector3.zero, Quaternion.identity);
            Instantiate(Resources.Load<GameObject>("Env/DesertParticle"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 24 && i < 27)
        {
            Instantiate(Resources.Load<GameObject>("Env/Rock"), Vector3.zero, Quaternion.identity);

            // Edge material first, road second; stone724 holds the same pair in the other order.
            stone[0] = Resources.Load<Material>("Textures/Road/edge2_stone");
            stone[1] = Resources.Load<Material>("Textures/Road/road2_stone");

            stone724[0] = Resources.Load<Material>("Textures/Road/road2_stone");
            stone724[1] = Resources.Load<Material>("Textures/Road/edge2_stone");

            // Every Renderer under the level, whatever it draws, first gets the stone pair; a
            // renderer whose object name contains one of the listed "_n_" tokens then gets the
            // swapped pair instead. Example: a name containing "_24_" ends with road2_stone in
            // slot 0 and edge2_stone in slot 1.
            Renderer[] r = level.transform.GetComponentsInChildren<Renderer>();

            for (int c = 0; c < r.Length; c++)
            {
                r[c].materials = stone;

                if (r[c].gameObject.name.Contains("_7_") || r[c].gameObject.name.Contains("_24_") || r[c].gameObject.name.Contains("_62_") || r[c].gameObject.name.Contains("_45_") || r[c].gameObject.name.Contains("_59_") ||
                    r[c].gameObject.name.Contains("_43_") || r[c].gameObject.name.Contains("_46_") || r[c].gameObject.name.Contains("_61_") || r[c].gameObject.name.Contains("_49_") ||
                    r[c].gameObject.name.Contains("_48_") || r[c].gameObject.name.Contains("_60_") || r[c].gameObject.name.Contains("_44_"))
                {
                    r[c].materials = stone724;
                }
            }

        }
        else if (i >= 27 && i < 30)
        {
            Light[] l = FindObjectsOfType(typeof(Light)) as Light[];
            
            l[0].intensity = 0.75f;
            l[1].intensity = 0.75f;

            Instantiate(Resources.Load<GameObject>("Env/Desert"), Vector3.zero, Quaternion.identity);
            Instantiate(Resources.Load<GameObject>("Env/DesertParticle"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 30 && i < 33)
        {
            Instantiate(Resources.Load<GameObject>("Env/Forest"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 33 && i < 36)
        {
            Instantiate(Resources.Load<GameObject>("Env/Rock"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 36 && i < 39)
        {
            Instantiate(Resources.Load<GameObject>("Env/Forest"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 39 && i < 42)
        {
            Light[] l = FindObjectsOfType(typeof(Light)) as Light[];
            
            l[0].intensity = 0.75f;
            l[1].intensity = 0.75f;

            Instantiate(Resources.Load<GameObject>("Env/Desert"), Vector3.zero, Quaternion.identity);
            Instantiate(Resources.Load<GameObject>("Env/DesertParticle"), Vector3.zero, Quaternion.identity);
        }
        else if (i >= 42 && i < 45)
        {
            Instantiate(Resources.Load<GameObject>("Env/Rock"), Vector3.zero, Quaternion.identity);

            stone[0] = Resources.Load<Material>("Textures/Road/edge2_stone");
            stone[1] = Resources.Load<Material>("Textures/Road/road2_stone");

            stone724[0] = Resources.Load<Material>("Textures/Road/road2_stone");
            stone724[1] = Resources.Load<Material>("Textures/Road/edge2_stone");

            // Same renderer pass as the first stone band, with the same name tokens deciding which
            // renderers get the swapped pair.
            Renderer[] r = level.transform.GetComponentsInChildren<Renderer>();

            for (int c = 0; c < r.Length; c++)
            {
                r[c].materials = stone;

                if (r[c].gameObject.name.Contains("_7_") || r[c].gameObject.name.Contains("_24_") || r[c].gameObject.name.Contains("_62_") || r[c].gameObject.name.Contains("_45_") || r[c].gameObject.name.Contains("_59_") ||
                    r[c].gameObject.name.Contains("_43_") || r[c].gameObject.name.Contains("_46_") || r[c].gameObject.name.Contains("_61_") || r[c].gameObject.name.Contains("_49_") ||
                    r[c].gameObject.name.Contains("_48_") || r[c].gameObject.name.Contains("_60_") || r[c].gameObject.name.Contains("_44_"))
                {
                    r[c].materials = stone724;
                }
            }

        }
        else if (i >= 45 && i < 48)
        {
            Light[] l = FindObjectsOfType(typeof(Light)) as Light[];
            
            l[0].intensity = 0.75f;
            l[1].intensity = 0.75f;

            Instantiate(Resources.Load<GameObject>("Env/Desert"), Vector3.zero, Quaternion.identity);
            Instantiate(Resources.Load<GameObject>("Env/DesertParticle"), Vector3.zero, Quaternion.identity);

            // Desert roads use the edge4 and road4 pair, in the same edge-then-road and swapped
            // orders as the stone bands.
            desert[0] = Resources.Load<Material>("Textures/Road/edge4_desert");
            desert[1] = Resources.Load<Material>("Textures/Road/road4_desert");

            desert724[0] = Resources.Load<Material>("Textures/Road/road4_desert");
            desert724[1] = Resources.Load<Material>("Textures/Road/edge4_desert");

            Renderer[] r = level.transform.GetComponentsInChildren<Renderer>();

            for (int c = 0; c < r.Length; c++)
            {
                // Same renderer pass as the stone bands, with the desert pair.
                r[c].materials = desert;

                if (r[c].gameObject.name.Contains("_7_") || r[c].gameObject.name.Contains("_24_") || r[c].gameObject.name.Contains("_62_") || r[c].gameObject.name.Contains("_45_") || r[c].gameObject.name.Contains("_59_") ||
                    r[c].gameObject.name.Contains("_43_") || r[c].gameObject.name.Contains("_46_") || r[c].gameObject.name.Contains("_61_") || r[c].gameObject.name.Contains("_49_") ||
                    r[c].gameObject.name.Contains("_48_") || r[c].gameObject.name.Contains("_60_") || r[c].gameObject.name.Contains("_44_"))
                {
                    r[c].materials = desert724;
                }
            }

        }
        else if (i >= 48 && i <= 50)
        {
			// 48, 49 and 50 are caught here, so the next band's lower bound of 50 leaves it only
			// 51 to 60.
			Instantiate(Resources.Load<GameObject>("Env/Forest"), Vector3.zero, Quaternion.identity);

            dirt[0] = Resources.Load<Material>("Textures/Road/edge1_dirt");
            dirt[1] = Resources.Load<Material>("Textures/Road/road1_dirt");

            dirt724[0] = Resources.Load<Material>("Textures/Road/road1_dirt");
            dirt724[1] = Resources.Load<Material>("Textures/Road/edge1_dirt");

            Renderer[] r = level.transform.GetComponentsInChildren<Renderer>();

            for (int c = 0; c < r.Length; c++)
            {
                // Same renderer pass as the stone bands, with the dirt pair.
                r[c].materials = dirt;

                if (r[c].gameObject.name.Contains("_7_") || r[c].gameObject.name.Contains("_24_") || r[c].gameObject.name.Contains("_62_") || r[c].gameObject.name.Contains("_45_") || r[c].gameObject.name.Contains("_59_") ||
                    r[c].gameObject.name.Contains("_43_") || r[c].gameObject.name.Contains("_46_") || r[c].gameObject.name.Contains("_61_") || r[c].gameObject.name.Contains("_49_") ||
                    r[c].gameObject.name.Contains("_48_") || r[c].gameObject.name.Contains("_60_") || r[c].gameObject.name.Contains("_44_"))
                {
                    r[c].materials = dirt724;
                }
            }

        }
        else if (i >= 50 && i <= 60)
        {
			Instantiate(Resources.Load<GameObject>("Env/Forest"), Vector3.zero, Quaternion.identity);

        }
        else
        {
			// Reached only for LevelToOpen above 60, since everything below 8 went to the first
			// band.
			Instantiate(Resources.Load<GameObject>("Env/Forest"), Vector3.zero, Quaternion.identity);

            dirt[0] = Resources.Load<Material>("Textures/Road/edge1_dirt");
            dirt[1] = Resources.Load<Material>("Textures/Road/road1_dirt");

            dirt724[0] = Resources.Load<Material>("Textures/Road/road1_dirt");
            dirt724[1] = Resources.Load<Material>("Textures/Road/edge1_dirt");

            Renderer[] r = level.transform.GetComponentsInChildren<Renderer>();

            for (int c = 0; c < r.Length; c++)
            {
                r[c].materials = dirt;

                if (r[c].gameObject.name.Contains("_7_") || r[c].gameObject.name.Contains("_24_") || r[c].gameObject.name.Contains("_62_") || r[c].gameObject.name.Contains("_45_") || r[c].gameObject.name.Contains("_59_") ||
                    r[c].gameObject.name.Contains("_43_") || r[c].gameObject.name.Contains("_46_") || r[c].gameObject.name.Contains("_61_") || r[c].gameObject.name.Contains("_49_") ||
                    r[c].gameObject.name.Contains("_48_") || r[c].gameObject.name.Contains("_60_") || r[c].gameObject.name.Contains("_44_"))
                {
                    r[c].materials = dirt724;
                }
            }
        }

    }

    /// <summary>
    /// Caches the car's tail-light flares by child name under "Lights"; must run after
    /// InstantiateCar, and Update toggles these arrays every frame.
    /// </summary>
    private void InitLights()
    {
        reverses = new LensFlare[2];
        reverses[0] = car.transform.FindChild("Lights").FindChild("white1").GetComponent<LensFlare>();
        reverses[1] = car.transform.FindChild("Lights").FindChild("white2").GetComponent<LensFlare>();

        // Cars 1, 2 and 4 have four red flares, 3 and 5 two; the order within the array has no
        // effect because Update switches them all together.
        switch (PlayerPrefs.GetInt("ChosenCar"))
        {
            case 1:
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;
            case 2:
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;
            case 3:
                brakes = new LensFlare[2];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;
            case 4:
                brakes = new LensFlare[4];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red4").GetComponent<LensFlare>();
                brakes[2] = car.transform.FindChild("Lights").FindChild("red3").GetComponent<LensFlare>();
                brakes[3] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;
            case 5:
                brakes = new LensFlare[2];
                brakes[0] = car.transform.FindChild("Lights").FindChild("red1").GetComponent<LensFlare>();
                brakes[1] = car.transform.FindChild("Lights").FindChild("red2").GetComponent<LensFlare>();
                break;
        }

    }

    /// <summary>
    /// Runs after every Update in the frame, so an oil or durability value pushed below zero, such
    /// as the drip taking Oil from 0 to -1, is written back as 0 before the next frame.
    /// </summary>
    void LateUpdate()
    {
        if (PlayerPrefs.GetInt("Car1Duration") < 0)
        {
            PlayerPrefs.SetInt("Car1Duration", 0);
        }
        if (PlayerPrefs.GetInt("Car2Duration") < 0)
        {
            PlayerPrefs.SetInt("Car2Duration", 0);
        }
        if (PlayerPrefs.GetInt("Car3Duration") < 0)
        {
            PlayerPrefs.SetInt("Car3Duration", 0);
        }
        if (PlayerPrefs.GetInt("Car4Duration") < 0)
        {
            PlayerPrefs.SetInt("Car4Duration", 0);
        }
        if (PlayerPrefs.GetInt("Car5Duration") < 0)
        {
            PlayerPrefs.SetInt("Car5Duration", 0);
        }
        if (PlayerPrefs.GetInt("Oil") < 0)
        {
            PlayerPrefs.SetInt("Oil", 0);
        }

    }

    /// <summary>
    /// Shows the big level title and hides the small one; CloseBigInfo then fades the big one and
    /// restores the small one, and CloseBig switches the big one off. The number is LevelToOpen+10
    /// up to 50 and LevelToOpen-50 above it, so 1 shows "Level 11" and 51 shows "Level 1".
    /// </summary>
    private void ShowLevelInfo()
    {
        // Sets full opacity before the later CrossFadeAlpha fades it out.
        levelInfo1Big.color = new Color(0, 0, 0, 1.0f);

        if (PlayerPrefs.GetInt("LevelToOpen") <= 50)
        {
            levelInfo1Big.text = "Level " + (PlayerPrefs.GetInt("LevelToOpen") + 10).ToString();
            levelInfo2Small.text = "Level " + (PlayerPrefs.GetInt("LevelToOpen") + 10).ToString();
        }
	    if (PlayerPrefs.GetInt("LevelToOpen") > 50)
		{
			levelInfo1Big.text = "Level "+(PlayerPrefs.GetInt("LevelToOpen")-50).ToString();
			levelInfo2Small.text = "Level "+(PlayerPrefs.GetInt("LevelToOpen")-50).ToString();
		}

        levelInfo2Small.gameObject.SetActive(false);
        // Invoke delays use scaled time, so pausing within this second stretches it.
        Invoke("CloseBigInfo", 1.0f);
    }

    private void CloseBigInfo()
    {
        // With ignoreTimeScale false the 0.8 s fade follows Time.timeScale, matching the 0.8 s
        // Invoke that disables the object.
        levelInfo1Big.CrossFadeAlpha(0f, 0.8f, false);
        levelInfo2Small.gameObject.SetActive(true);

        Invoke("CloseBig", 0.8f);
    }

    private void CloseBig()
    {
        levelInfo1Big.gameObject.SetActive(false);
    }

    /// <summary>
    /// Applies the saved paint of the chosen car. Renderer.materials returns a copy of the array,
    /// so each case edits that copy and assigns it back; a replaced slot would not show without the
    /// assignment. Car 1 sets the _MainTex of slot 0 on BodyMesh and its parts child; cars 2 to 5
    /// replace a whole material at slot 5, 0, 4 and 3, car 4 also slot 1 of its tail gate.
    /// </summary>
    private void UpdateCarTexture()
    {
        switch (PlayerPrefs.GetInt("ChosenCar"))
        {
            case 1:
                // A texture value outside 1 to 4, including 0 when the key was never saved, leaves
                // the prefab's materials as they are.
                switch (PlayerPrefs.GetInt("Car1Texture"))
                {
                    case 1:
                        Material[] mat1 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat1[0].SetTexture("_MainTex", Resources.Load<Texture>("Textures/Car1/1"));
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat1;
                        Material[] mat2 = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("parts").GetComponent<Renderer>().materials;
                        mat2[0].SetTexture("_MainTex", Resources.Load<Texture>("Textures/Car1/1"));
                        car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("parts").GetComponent<Renderer>().materials = mat2;
                        break;
                    case 2:
                        Material[] mats1 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mats1[0].SetTexture("_MainTex", Resources.Load<Texture>("Textures/Car1/2"));
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mats1;
                        Material[] mats2 = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("parts").GetComponent<Renderer>().materials;
                        mats2[0].SetTexture("_MainTex", Resources.Load<Texture>("Textures/Car1/2"));
                        car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("parts").GetComponent<Renderer>().materials = mats2;
                        break;
                    case 3:
                        Material[] matse1 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        matse1[0].SetTexture("_MainTex", Resources.Load<Texture>("Textures/Car1/3"));
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = matse1;
                        Material[] matse2 = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("parts").GetComponent<Renderer>().materials;
                        matse2[0].SetTexture("_MainTex", Resources.Load<Texture>("Textures/Car1/3"));
                        car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("parts").GetComponent<Renderer>().materials = matse2;
                        break;
                    case 4:
                        Material[] matss1 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        matss1[0].SetTexture("_MainTex", Resources.Load<Texture>("Textures/Car1/4"));
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = matss1;
                        Material[] matss2 = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("parts").GetComponent<Renderer>().materials;
                        matss2[0].SetTexture("_MainTex", Resources.Load<Texture>("Textures/Car1/4"));
                        car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("parts").GetComponent<Renderer>().materials = matss2;
                        break;
                }
                break;
            case 2:
                switch (PlayerPrefs.GetInt("Car2Texture"))
                {
                    case 1:
                        Material[] mat11 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        // Slot 5 must exist on car 2's body renderer; the slot index differs per
                        // car because each body mesh orders its materials differently.
                        mat11[5] = Resources.Load<Material>("Textures/Car2/1");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat11;
                        break;
                    case 2:
                        Material[] mat12 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat12[5] = Resources.Load<Material>("Textures/Car2/2");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat12;
                        break;
                    case 3:
                        Material[] mat13 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat13[5] = Resources.Load<Material>("Textures/Car2/3");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat13;
                        break;
                    case 4:
                        Material[] mat14 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat14[5] = Resources.Load<Material>("Textures/Car2/4");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat14;
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("Car3Texture"))
                {
                    case 1:
                        Material[] mat21 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat21[0] = Resources.Load<Material>("Textures/Car3/1");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat21;
                        break;
                    case 2:
                        Material[] mat22 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat22[0] = Resources.Load<Material>("Textures/Car3/2");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat22;
                        break;
                    case 3:
                        Material[] mat23 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat23[0] = Resources.Load<Material>("Textures/Car3/3");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat23;
                        break;
                    case 4:
                        Material[] mat24 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat24[0] = Resources.Load<Material>("Textures/Car3/4");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat24;
                        break;
                }
                break;
            case 4:
                switch (PlayerPrefs.GetInt("Car4Texture"))
                {
                    case 1:
                        Material[] mat31 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat31[4] = Resources.Load<Material>("Textures/Car4/1");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat31;
                        // Car 4's tail gate is a separate renderer under BodyMesh and gets the
                        // same material at its slot 1, so the body and tail gate stay the same
                        // colour.
                        Material[] mats31 = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tail gate").GetComponent<Renderer>().materials;
                        mats31[1] = Resources.Load<Material>("Textures/Car4/1");
                        car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tail gate").GetComponent<Renderer>().materials = mats31;
                        break;
                    case 2:
                        Material[] mat32 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat32[4] = Resources.Load<Material>("Textures/Car4/2");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat32;
                        Material[] mats32 = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tail gate").GetComponent<Renderer>().materials;
                        mats32[1] = Resources.Load<Material>("Textures/Car4/2");
                        car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tail gate").GetComponent<Renderer>().materials = mats32;
                        break;
                    case 3:
                        Material[] mat33 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat33[4] = Resources.Load<Material>("Textures/Car4/3");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat33;
                        Material[] mats33 = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tail gate").GetComponent<Renderer>().materials;
                        mats33[1] = Resources.Load<Material>("Textures/Car4/3");
                        car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tail gate").GetComponent<Renderer>().materials = mats33;
                        break;
                    case 4:
                        Material[] mat34 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat34[4] = Resources.Load<Material>("Textures/Car4/4");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat34;
                        Material[] mats34 = car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tail gate").GetComponent<Renderer>().materials;
                        mats34[1] = Resources.Load<Material>("Textures/Car4/4");
                        car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("tail gate").GetComponent<Renderer>().materials = mats34;
                        break;
                }
                break;
            case 5:
                switch (PlayerPrefs.GetInt("Car5Texture"))
                {
                    case 1:
                        Material[] mat41 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat41[3] = Resources.Load<Material>("Textures/Car5/1");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat41;
                        break;
                    case 2:
                        Material[] mat42 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat42[3] = Resources.Load<Material>("Textures/Car5/2");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat42;
                        break;
                    case 3:
                        Material[] mat43 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat43[3] = Resources.Load<Material>("Textures/Car5/3");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat43;
                        break;
                    case 4:
                        Material[] mat44 = car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials;
                        mat44[3] = Resources.Load<Material>("Textures/Car5/4");
                        car.transform.FindChild("Body").FindChild("BodyMesh").GetComponent<Renderer>().materials = mat44;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Gives all four wheel meshes the material TireMaterials/N, where N is the chosen car's
    /// CarNTire value; a value outside 1 to 4 keeps the prefab material. Every car prefab needs the
    /// same WheelMeshes/FL/WheelMeshFL style paths.
    /// </summary>
    private void UpdateTireTexture()
    {
        switch (PlayerPrefs.GetInt("ChosenCar"))
        {
            case 1:
                switch (PlayerPrefs.GetInt("Car1Tire"))
                {
                    case 1:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        break;
                    case 2:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        break;
                    case 3:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        break;
                    case 4:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        break;
                }
                break;
            case 2:
                switch (PlayerPrefs.GetInt("Car2Tire"))
                {
                    case 1:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        break;
                    case 2:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        break;
                    case 3:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        break;
                    case 4:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("Car3Tire"))
                {
                    case 1:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        break;
                    case 2:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        break;
                    case 3:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        break;
                    case 4:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        break;
                }
                break;
            case 4:
                switch (PlayerPrefs.GetInt("Car4Tire"))
                {
                    case 1:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        break;
                    case 2:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        break;
                    case 3:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        break;
                    case 4:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        break;
                }
                break;
            case 5:
                switch (PlayerPrefs.GetInt("Car5Tire"))
                {
                    case 1:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/1");
                        break;
                    case 2:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/2");
                        break;
                    case 3:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/3");
                        break;
                    case 4:
                        car.transform.FindChild("WheelMeshes").FindChild("FL").FindChild("WheelMeshFL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("FR").FindChild("WheelMeshFR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RL").FindChild("WheelMeshRL").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        car.transform.FindChild("WheelMeshes").FindChild("RR").FindChild("WheelMeshRR").GetComponent<Renderer>().material = Resources.Load<Material>("TireMaterials/4");
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Shows the panels for gameState. The won and lost branches do more: won runs WinPhase1 before
    /// turning winMenu on, so its children are already hidden when it appears; lost may show an ad
    /// and then calls RetryButton at once, so the lose menu stays hidden.
    /// </summary>
    private void CheckGameState()
    {
        switch (gameState)
        {
            case GameState.playing:
                // currentControl must be set by UpdateControl before the first call here.
                currentControl.SetActive(true);
                hudMenu.SetActive(true);
                pauseMenu.SetActive(false);
                loseMenu.SetActive(false);
                winMenu.SetActive(false);
                break;
            case GameState.paused:
                currentControl.SetActive(false);
                hudMenu.SetActive(false);
                pauseMenu.SetActive(true);
                loseMenu.SetActive(false);
                winMenu.SetActive(false);
                break;
            case GameState.won:
                currentControl.SetActive(false);
                hudMenu.SetActive(false);
                pauseMenu.SetActive(false);
                loseMenu.SetActive(false);
                WinPhase1();
                winMenu.SetActive(true);
                break;
            case GameState.lost:
                // The reloading notice appears when fuel and the chosen car's durability are both at
                // least 10, the case in which RetryButton reloads the level. The Turkish variant is
                // picked from MenuManager.language.
                if (PlayerPrefs.GetInt("Oil") >= 10 && PlayerPrefs.GetInt("Car" + PlayerPrefs.GetInt("ChosenCar") + "Duration") >= 10)
                {

                    if (MenuManager.language == "tr")
                    {
                        ReloadingLevelTR.SetActive(true);
                        ReloadingLevel.SetActive(false);
                    }
                    else
                    {
                        ReloadingLevel.SetActive(true);
                        ReloadingLevelTR.SetActive(false);                        
                    }

                }
                // Everything is hidden before RetryButton decides between reloading the level and
                // going to the menu.
                currentControl.SetActive(false);
                hudMenu.SetActive(false);
                pauseMenu.SetActive(false);
                loseMenu.SetActive(false);
                winMenu.SetActive(false);
                // Runs before RetryButton starts the scene load, so a due ad is shown first.
                CheckInterstitial();
                RetryButton();
                break;
        }
    }

    void SubmitScoreIOS()
    {
    }

    void UnlockAchievementIOS()
    {  
    }

    /// <summary>
    /// Starts the win sequence; each phase schedules the next by name through Invoke, 0.3 s apart
    /// except 0.01 s before WinPhase7 and 0.1 s before WinPhase8, about 1.9 s of scaled time in
    /// all. This phase hides every win element, leaves the car braking with the gas released, shows
    /// an interstitial, and may open the rate prompt.
    /// </summary>
    private void WinPhase1()
    {

        success_w.SetActive(false);
        star_w.SetActive(false);
        coin_w.SetActive(false);
        coinText_w.SetActive(false);
        score_w.SetActive(false);
        scoreText_w.SetActive(false);
        sendToProfile_w.SetActive(false);
        rightMenus_w.SetActive(false);
        // BrakeDown also sets brakeLit, so the brake flares stay lit behind the win menu; GasUp
        // clears dripOil so no oil is taken after the finish.
        BrakeDown();
        GasUp();
        // Hides the small level label behind the win menu; ResumeButton's SetActive does not touch
        // the enabled flag.
        levelInfo2Small.enabled = false;

        Debug.Log("Google Interstitial Ads");
        GoogleMobileAd.ShowInterstitialAd();

        // With DontAsk at 1 only the win menu's own rate button is hidden; otherwise the prompt
        // opens from LevelToOpen 3 on, without changing the time scale.
        if (PlayerPrefs.GetInt("DontAsk") == 1)
        {
            WinMenuRateUsButton.SetActive(false);
        }
        else
        {
            if (PlayerPrefs.GetInt("LevelToOpen") > 2)
            {
                RateUsMenu.SetActive(true);
            }
        }
        Invoke("WinPhase2", 0.3f);
    }

    /// <summary>
    /// Shows the finish time that Update writes every frame while won under the "Level {n}Time : "
    /// key, as the raw float with no rounding.
    /// </summary>
    private void WinPhase2()
    {
        success_w.SetActive(true);
        WinTime.text = "Finish Time : " + PlayerPrefs.GetFloat("Level " + levelIndex + "Time : ").ToString() + " sec";
        Invoke("WinPhase3", 0.3f);
    }

    /// <summary>
    /// Submits the score when online and connected, then sets the star sprite, the
    /// "Star{LevelToOpen}" pref and starCoin from GetStar: 0, 25, 50 or 100 coins for 0 to 3 stars.
    /// Example: hitCount 1 gives 2 stars and 50 coins.
    /// </summary>
    private void WinPhase3()
    {

        if (Application.internetReachability != NetworkReachability.NotReachable && PlayerPrefs.GetInt("Connected") == 1)
        {
            GameCenterManager.init();

            SubmitScoreIOS();
            Debug.Log("Submitted IOS Score");
        }

        switch (GetStar())
        {
            case 0:
                star_w.GetComponent<Image>().sprite = Resources.Load<Sprite>("Hud/nostar");
                PlayerPrefs.SetInt("Star" + PlayerPrefs.GetInt("LevelToOpen"), 0);
                starCoin = 0;
                break;
            case 1:
                star_w.GetComponent<Image>().sprite = Resources.Load<Sprite>("Hud/1star");
                PlayerPrefs.SetInt("Star" + PlayerPrefs.GetInt("LevelToOpen"), 1);
                starCoin = 25;
                break;
            case 2:
                star_w.GetComponent<Image>().sprite = Resources.Load<Sprite>("Hud/2star");
                PlayerPrefs.SetInt("Star" + PlayerPrefs.GetInt("LevelToOpen"), 2);
                starCoin = 50;
                break;
            case 3:
                star_w.GetComponent<Image>().sprite = Resources.Load<Sprite>("Hud/3star");
                PlayerPrefs.SetInt("Star" + PlayerPrefs.GetInt("LevelToOpen"), 3);
                starCoin = 100;
          
            // Three stars online and connected also start the achievement path, with the same
            // remove-then-add subscription as SendToProfileButton.
            if (Application.internetReachability != NetworkReachability.NotReachable 
                && PlayerPrefs.GetInt("Connected") == 1)
            {
                GameCenterManager.OnAuthFinished -= HandleOnAuthFinished;
                GameCenterManager.OnAuthFinished += HandleOnAuthFinished;

                GameCenterManager.init();


                Invoke("InvokedAch", 0.5f);
            }
                break;
        }
        // Turned on only after the sprite is set, so the old sprite never shows.
        star_w.SetActive(true);
        Invoke("WinPhase4", 0.3f);
    }

    /// <summary>
    /// Shows in-level coins plus the star bonus and adds the same sum to the saved Coin total.
    /// Example: 7 coins and 2 stars show 57 and raise Coin by 57.
    /// </summary>
    private void WinPhase4()
    {
        coinText_w.GetComponent<Text>().text = (inLevelCoin + starCoin).ToString();
        int totalCoin = PlayerPrefs.GetInt("Coin");
        int tCoin = inLevelCoin + starCoin + totalCoin;
        PlayerPrefs.SetInt("Coin", tCoin);
        coin_w.SetActive(true);
        coinText_w.SetActive(true);
        Invoke("WinPhase5", 0.3f);
    }

    /// <summary>
    /// Shows CalculatePoint's score for this run.
    /// </summary>
    private void WinPhase5()
    {
        scoreText_w.GetComponent<Text>().text = CalculatePoint().ToString();
        score_w.SetActive(true);
        scoreText_w.SetActive(true);
        Invoke("WinPhase6", 0.3f);
    }

    /// <summary>
    /// UpdateWinDamage has no visible output here; the chain just moves on to WinPhase7 after 0.01
    /// s.
    /// </summary>
    private void WinPhase6()
    {
        UpdateWinDamage();
        Invoke("WinPhase7", 0.01f);
    }

    /// <summary>
    /// Reads Coin after WinPhase4 saved the new total, so the text includes this run's coins.
    /// </summary>
    private void WinPhase7()
    {
        totalCoinText.text = "TOTAL COIN :" + PlayerPrefs.GetInt("Coin");
        AdvertiseWinPage.SetActive(true);
        Invoke("WinPhase8", 0.1f);
    }

    /// <summary>
    /// Online and connected sends the score automatically through SendToProfileButton; in every
    /// branch the manual send button stays hidden.
    /// </summary>
    private void WinPhase8()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {

            if (PlayerPrefs.GetInt("Connected") == 1)
            {
                sendToProfile_w.SetActive(false);
                SendToProfileButton();
            }
            else if (PlayerPrefs.GetInt("Connected") == 0)
            {
                sendToProfile_w.SetActive(false);
            }

        }
        else
        {
            sendToProfile_w.SetActive(false);
        }
        Invoke("WinPhase9", 0.3f);
    }

    /// <summary>
    /// Last phase: shows the right-hand buttons and slows time to 0.001, keeping the scene nearly
    /// still behind the win menu until a button reloads a scene.
    /// </summary>
    private void WinPhase9()
    {
        rightMenus_w.SetActive(true);
        Time.timeScale = 0.001f;
    }

    /// <summary>
    /// Looks up the durability key by chosenCar, with 0 for a value outside 1 to 5.
    /// </summary>
    private void UpdateWinDamage()
    {
        int i;
        switch (chosenCar)
        {
            case 1:
                i = PlayerPrefs.GetInt("Car1Duration");
                break;
            case 2:
                i = PlayerPrefs.GetInt("Car2Duration");
                break;
            case 3:
                i = PlayerPrefs.GetInt("Car3Duration");
                break;
            case 4:
                i = PlayerPrefs.GetInt("Car4Duration");
                break;
            case 5:
                i = PlayerPrefs.GetInt("Car5Duration");
                break;
            default:
                i = 0;
                break;
        }

    }

    /// <summary>
    /// Points fall with hits, from 4000 at none through 3000, 2000, 1500 and 1000 to 500 at five,
    /// plus 100 per in-level coin. Example: 1 hit and 7 coins give 3700. Six or more hits give 0,
    /// coins included.
    /// </summary>
    private int CalculatePoint()
    {
        switch (hitCount)
        {
            case 0:
                return 4000 + (inLevelCoin * 100);
            case 1:
                return 3000 + (inLevelCoin * 100);
            case 2:
                return 2000 + (inLevelCoin * 100);
            case 3:
                return 1500 + (inLevelCoin * 100);
            case 4:
                return 1000 + (inLevelCoin * 100);
            case 5:
                return 500 + (inLevelCoin * 100);
            default:
                return 0;
        }
    }

    /// <summary>
    /// Shows an interstitial only once adTime has reached 60 s, then requests the next one and
    /// restarts the count; called on pause and on loss.
    /// </summary>
    private void CheckInterstitial()
    {
        if (adTime >= 60)
        {
            GoogleMobileAd.ShowInterstitialAd();
            GoogleMobileAd.LoadInterstitialAd();
            adTime = 0f;
        }
        Debug.Log("Reklam Kontrol Edildi" + adTime + "saniye var.");
    }

    /// <summary>
    /// Empties oil outright, so the next RetryButton or NextLevelButton sends the player to the
    /// menu with the oil modal.
    /// </summary>
    public void ZeroOil()
    {
        PlayerPrefs.SetInt("Oil", 0);
    }

    /// <summary>
    /// Per-frame order: slider settings, timer and best time, keyboard keys, stuck check, ad timer,
    /// light flares, wheel, steering and oil. The wheel's snap-to-centre step returns early,
    /// skipping the rest of the method for that frame.
    /// </summary>
    void Update()
    {

        // The labels are written before the slider reads below them, so they show the values from
        // the previous frame.
        sensitivityText.text = maxAngle.ToString();
        wheelSpeedText.text = wheelFreeSpeed.ToString();
        maxAngle = sensitivitySlider.value;
        wheelFreeSpeed = wheelSpeedSlider.value;

        // While won, the finish time is written to PlayerPrefs every frame, and under the best-time
        // key only when there is no earlier best or this finish beats it.
        if (gameState == GameState.won)
        {
            // A stored best of 0 means none yet, so the first finish always becomes the best;
            // after that only a shorter finish replaces it.
            if (newBestTime == 0f || levelFinishTime < newBestTime)
                newBestTime = levelFinishTime;
            oldBestTime[levelIndex] = newBestTime;
            // Keeps two keys: "Level {n}Time : " holds this run's finish time for WinPhase2,
            // "Level{n}Time" holds the best.
            PlayerPrefs.SetFloat("Level " + levelIndex + "Time : ", levelFinishTime);
            PlayerPrefs.SetFloat("Level" + levelIndex + "Time", newBestTime);
        }
        else
        {
            // Returns 0 when no best is saved for this level.
            newBestTime = PlayerPrefs.GetFloat("Level" + levelIndex + "Time");
            // Runs in every state but won, paused included, at the reduced time scale.
            levelFinishTime += Time.deltaTime;
            timeText.text = "Best Time : " + newBestTime.ToString("0.0") + " s";
            // levelIndex is refreshed here each frame before the limit checks below use it.
            if (PlayerPrefs.GetInt("LevelToOpen") > 50)
            {
                levelIndex = PlayerPrefs.GetInt("LevelToOpen") - 50;
            }
            if (PlayerPrefs.GetInt("LevelToOpen") <= 50)
            {
                levelIndex = PlayerPrefs.GetInt("LevelToOpen") + 10;
            }
            // Over the limit loses; at exactly the limit neither check runs for that frame.
            if (levelFinishTime > levelFinishTimeLimit[levelIndex])
            {
                LostGame();
            }
            if (levelFinishTime < levelFinishTimeLimit[levelIndex])
            {
                timeLeftText.text = "Time Left : " + (levelFinishTimeLimit[levelIndex] - levelFinishTime).ToString("0.0") + " s";
            }
        }
        if (Input.GetKeyDown(KeyCode.N))
        {
            //Bolumu bitir.
            WinGame();
        }
        // Keyboard keys mirror the on-screen buttons: W for gas and S for brake, pressed on key
        // down and released on key up; N above wins at once and O below empties oil.
        if (Input.GetKeyDown(KeyCode.W))
        {
            GasDown();
        }
        if (Input.GetKeyUp(KeyCode.W))
        {
            GasUp();
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            BrakeDown();
        }
        if (Input.GetKeyUp(KeyCode.S))
        {
            BrakeUp();
        }
        // While A or D is held, wheelAngle is pinned to full lock, and the release branch below is
        // skipped so it is not pulled back.
        if (Input.GetKey(KeyCode.D))
        {
            wheelAngle = maxAngle;
        }
        if (Input.GetKey(KeyCode.A))
        {
            wheelAngle = -maxAngle;
        }
        if (Input.GetKeyUp(KeyCode.O))
        {
            PlayerPrefs.SetInt("Oil", 0);
            Debug.Log(PlayerPrefs.GetInt("Oil"));
        }

        // Index 0 to 3 of wheelsState is read as one wheel each; a wheel counts as lifted on any
        // frame it is not grounded.
        if (!carController.wheelsState[0].grounded)
        {
            wheel0Lifted = true;
        }
        else
        {
            wheel0Lifted = false;
        }
        if (!carController.wheelsState[1].grounded)
        {
            wheel1Lifted = true;
        }
        else
        {
            wheel1Lifted = false;
        }
        if (!carController.wheelsState[2].grounded)
        {
            wheel2Lifted = true;
        }
        else
        {
            wheel2Lifted = false;
        }
        if (!carController.wheelsState[3].grounded)
        {
            wheel3Lifted = true;
        }
        else
        {
            wheel3Lifted = false;
        }

        // Only the pairs (0,1), (0,2), (1,3) and (2,3) count. A diagonal pair alone, (0,3) or
        // (1,2), does not, and because those checks come last, any three lifted wheels always
        // include a counting pair.
        if (wheel0Lifted == true && wheel1Lifted == true)
        {
            adjacentWheelsLifted = true;
        }
        else if (wheel0Lifted == true && wheel2Lifted == true)
        {
            adjacentWheelsLifted = true;
        }
        else if (wheel1Lifted == true && wheel3Lifted == true)
        {
            adjacentWheelsLifted = true;
        }
        else if (wheel2Lifted == true && wheel3Lifted == true)
        {
            adjacentWheelsLifted = true;
        }
        else if (wheel0Lifted == true && wheel3Lifted == true)
        {
            adjacentWheelsLifted = false;
        }
        else if (wheel1Lifted == true && wheel2Lifted == true)
        {
            adjacentWheelsLifted = false;
        }
        else
        {
            adjacentWheelsLifted = false;
        }

        // Any frame without a counting pair restarts the count. Example: a car lying on its side
        // for 4 s of scaled time loses, unless the win menu is already showing.
        if (adjacentWheelsLifted == true)
        {
            stuckTime += Time.deltaTime;
        }
        else
        {
            stuckTime = 0f;
        }

        if (stuckTime >= 4f && !winMenu.activeSelf)
        {
            LostGame();
        }

         // Stops growing at 60, the threshold CheckInterstitial tests.
         if (adTime < 60f)
        {
            adTime += Time.deltaTime;
        }

		
		// brakes and reverses are filled by InitLights; the flares follow brakeLit and reverseLit
		// every frame.
		if (brakeLit)
		{
			for (int i = 0; i < brakes.Length; i++)
			{
				brakes[i].enabled = true;
			}
		}
		else if (!brakeLit)
		{
			for (int i = 0; i < brakes.Length; i++)
			{
				brakes[i].enabled = false;
			}
		}
		
		if (reverseLit)
		{
			for (int i = 0; i < reverses.Length; i++)
			{
				reverses[i].enabled = true;
			}
		}
		else if (!reverseLit)
		{
			for (int i = 0; i < reverses.Length; i++)
			{
				reverses[i].enabled = false;
			}
		}

        // While held, the wheel turns by the change in the touch's angle from straight up around
        // wheelCenter. Vector2.Angle is unsigned (0 to 180), so the side of the touch sets the
        // sign: on the right a rise from 30 to 50 degrees adds 20, on the left the same rise takes
        // 20 away.
        if (isHold)
        {
            if (Interactable)
            {
                canvasGroup.alpha = activeAlpha;

                wheelNewAngle = Vector2.Angle(Vector2.up, touchPos - wheelCenter);

                // Inside the dead zone the change is dropped, but wheelTempAngle is still updated
                // below, so the wheel does not jump when the touch leaves the zone.
                if (Vector2.Distance(touchPos, wheelCenter) > centerDeadZoneRadius)
                {
                    if (touchPos.x > wheelCenter.x)
                        wheelAngle += wheelNewAngle - wheelTempAngle;
                    else
                        wheelAngle -= wheelNewAngle - wheelTempAngle;
                }

                // Clamped so GetInput stays within -1 to 1.
                if (wheelAngle > maxAngle)
                    wheelAngle = maxAngle;
                else if (wheelAngle < -maxAngle)
                    wheelAngle = -maxAngle;

                wheelTempAngle = wheelNewAngle;
            }
        }
        // A held A or D key keeps the wheel at full lock instead of centring it.
        else if ((PlayerPrefs.GetInt("Control") == 1 || PlayerPrefs.GetInt("Control") == 2) && !Input.GetKey(KeyCode.A) && !Input.GetKey(KeyCode.D))
        {
            // The wheel only recentres in control modes 1 and 2 and when neither A nor D is held;
            // wheelFreeSpeed is a per-frame step, not scaled by time.
            canvasGroup.alpha = defaultAlpha;

            if (!Mathf.Approximately(0, wheelAngle))
            {
                // Example: wheelAngle 120 with speed 50 goes to 70, then 20, then snaps to 0
                // because 50 exceeds 20. The snap returns from Update at once, so that frame skips
                // the wheel rotation, the steer call and the oil drip.
                float deltaAngle = wheelFreeSpeed;

                if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
                {
                    wheelAngle = 0;
                    return;
                }
                else if (wheelAngle > 0)
                    wheelAngle -= deltaAngle;
                else
                    wheelAngle += deltaAngle;
            }
        }

        // The rect turns by the negative angle, so positive wheelAngle shows as clockwise.
        if (PlayerPrefs.GetInt("Control") == 1 || PlayerPrefs.GetInt("Control") == 2)
        {
            wheelRect.eulerAngles = new Vector3(0, 0, -wheelAngle);
        }

        // Modes 1 and 2 send wheelAngle/maxAngle; other modes send device tilt, acceleration.x
        // doubled and clamped, so 0.3 gives 0.6 and 0.7 gives 1.
        if (chosenControl == 1 || chosenControl == 2)
        {
			inputScript.Steer(GetInput());
        }
        else
        {
            inputScript.Steer(Mathf.Clamp(Input.acceleration.x * 2f, -1f, 1f));
        }

        // One unit of oil is taken when dripTime passes dripRate, and dripRate then moves 6 s past
        // it, so held gas costs one unit per 6 s. dripTime only runs while gas is held and is not
        // reset, and dripRate starts at 0, so the first frame of gas in a level takes a unit right
        // away.
        if (dripOil == true)
        {
            dripTime += Time.deltaTime;
            if (dripTime>dripRate)
            {
                PlayerPrefs.SetInt("Oil", PlayerPrefs.GetInt("Oil") - 1);
                UpdateInGameOilBar();
                dripRate = dripTime + 6;
            }
        }

    }

    /// <summary>
    /// The next level is unlocked before the state changes, so the unlock is saved as soon as the
    /// level is won.
    /// </summary>
    public void WinGame()
    {
        UnlockLevel();
        gameState = GameState.won;
        CheckGameState();
    }

    /// <summary>
    /// Called from Update on a timeout or after being stuck 4 s. CheckGameState's lost branch
    /// already calls RetryButton; the time scale of 0.01 set afterwards lasts until a reloaded
    /// scene's Awake sets it back to 1.
    /// </summary>
    public void LostGame()
    {
        gameState = GameState.lost;
        CheckGameState();
        levelInfo2Small.enabled = false;
        Time.timeScale = 0.01f;
    }

    /// <summary>
    /// Scales the bar's x by Oil over 100, so Oil 45 gives 0.45 and 100 fills it.
    /// </summary>
    private void UpdateInGameOilBar()
    {
        inGameOilBar.transform.localScale = new Vector3(PlayerPrefs.GetInt("Oil") / 100f, 1f, 1f);
    }

    /// <summary>
    /// Scales the bar's x by the chosen car's durability over 100, e.g. 80 gives 0.8; a ChosenCar
    /// outside 1 to 5 shows an empty bar.
    /// </summary>
    public void UpdateInGameDamageBar()
    {
        int i;
        switch (PlayerPrefs.GetInt("ChosenCar"))
        {
            case 1:
                i = PlayerPrefs.GetInt("Car1Duration");
                break;
            case 2:
                i = PlayerPrefs.GetInt("Car2Duration");
                break;
            case 3:
                i = PlayerPrefs.GetInt("Car3Duration");
                break;
            case 4:
                i = PlayerPrefs.GetInt("Car4Duration");
                break;
            case 5:
                i = PlayerPrefs.GetInt("Car5Duration");
                break;
            default:
                i = 0;
                break;
        }
        inGameDamageBar.transform.localScale = new Vector3(i / 100f, 1f, 1f);
    }

    /// <summary>
    /// Cycles views: 1 to camera2, 2 to camera5, 3 back to camera1; a 4 also returns to camera1.
    /// Cameras 3 and 4 stay off in every step.
    /// </summary>
    public void CameraButton()
    {
        switch (chosenCamera)
        {
            case 1:
                chosenCamera = 2;
                camera1.SetActive(false);
                camera2.SetActive(true);
                camera3.SetActive(false);
                camera4.SetActive(false);
                camera5.SetActive(false);
                break;
            case 2:
                chosenCamera = 3;
                camera1.SetActive(false);
                camera2.SetActive(false);
                camera3.SetActive(false);
                camera4.SetActive(false);
                camera5.SetActive(true);
                break;
            case 3:
                chosenCamera = 1;
                camera1.SetActive(true);
                camera2.SetActive(false);
                camera3.SetActive(false);
                camera4.SetActive(false);
                camera5.SetActive(false);
                break;
            case 4:
                chosenCamera = 1;
                camera1.SetActive(true);
                camera2.SetActive(false);
                camera3.SetActive(false);
                camera4.SetActive(false);
                camera5.SetActive(false);
                break;
        }

    }

    /// <summary>
    /// Shows the static inLevelCoin on the HUD; Awake calls it once after zeroing the count.
    /// </summary>
    public void UpdateCoinText()
    {
        coinText.text = inLevelCoin.ToString();
    }

    /// <summary>
    /// GameObject.FindGameObjectWithTag finds only active objects, so all four control roots must
    /// be active when Awake runs; UpdateControl then hides all but one. Only modes 1 and 2 have a
    /// Steer wheel image; every mode has its own gear, handbrake, gas and brake images, which the
    /// button handlers keep in step.
    /// </summary>
    private void InitControls()
    {
        control1 = GameObject.FindGameObjectWithTag("Control1");
		wheel1 = control1.transform.FindChild("Steer").GetComponent<Image>();
        gearImage1 = control1.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage1 = control1.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage1 = control1.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage1 = control1.transform.FindChild("Brake").GetComponent<Image>();

        control2 = GameObject.FindGameObjectWithTag("Control2");
		wheel2 = control2.transform.FindChild("Steer").GetComponent<Image>();
        gearImage2 = control2.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage2 = control2.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage2 = control2.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage2 = control2.transform.FindChild("Brake").GetComponent<Image>();

        control3 = GameObject.FindGameObjectWithTag("Control3");
        gearImage3 = control3.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage3 = control3.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage3 = control3.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage3 = control3.transform.FindChild("Brake").GetComponent<Image>();

        control4 = GameObject.FindGameObjectWithTag("Control4");
        gearImage4 = control4.transform.FindChild("Gear").GetComponent<Image>();
        handbrakeImage4 = control4.transform.FindChild("Handbrake").GetComponent<Image>();
        gasImage4 = control4.transform.FindChild("Gas").GetComponent<Image>();
        brakeImage4 = control4.transform.FindChild("Brake").GetComponent<Image>();

    }

    /// <summary>
    /// Both wheel images are enabled first because CheckControl disables them in modes 3 and 4; a
    /// later switch back to 1 or 2 would otherwise leave them hidden. A Control value outside 1 to
    /// 4 changes no root and leaves currentControl as it was.
    /// </summary>
    private void UpdateControl()
    {
		wheel1.enabled = true;
		wheel2.enabled = true;
        switch (PlayerPrefs.GetInt("Control"))
        {
            case 1:
                control1.SetActive(true);
                control2.SetActive(false);
                control3.SetActive(false);
                control4.SetActive(false);
                currentControl = control1;
                chosenControl = 1;
                CheckControl();
                break;
            case 2:
                control1.SetActive(false);
                control2.SetActive(true);
                control3.SetActive(false);
                control4.SetActive(false);
                currentControl = control2;
                chosenControl = 2;
                CheckControl();
                break;
            case 3:
                currentControl = control3;
                control1.SetActive(false);
                control2.SetActive(false);
                control3.SetActive(true);
                control4.SetActive(false);
                chosenControl = 3;
                CheckControl();
                break;
            case 4:
                control1.SetActive(false);
                control2.SetActive(false);
                control3.SetActive(false);
                control4.SetActive(true);
                currentControl = control4;
                chosenControl = 4;
                CheckControl();
                break;
        }
        Debug.Log("CONTROL: " + chosenControl);
    }

    /// <summary>
    /// Cameras 1 and 2 are scene objects found by tag, active ones only; 3 and 4 are children of
    /// the car, so this must follow InstantiateCar.
    /// </summary>
    private void InitCamerasGO()
    {
        camera1 = GameObject.FindGameObjectWithTag("MainCamera");
        camera2 = GameObject.FindGameObjectWithTag("Camera2");
        camera3 = car.transform.FindChild("Camera3Pos").gameObject;
        camera4 = car.transform.FindChild("Camera4Pos").gameObject;
    }

    /// <summary>
    /// Points every follow script at the spawned car; camera4 also carries a child named Camera3
    /// with the Camera3 component.
    /// </summary>
    private void InitCameraTargets()
    {
        camera1.GetComponent<CamSmoothFollowJS>().target = car.transform;
        camera2.GetComponent<CamSmoothFollowJS>().target = car.transform;
        camera2.GetComponent<Camera2>().target = car.transform;
        camera3.transform.FindChild("Camera3").GetComponent<Camera3>().target = car.transform;
        camera4.transform.FindChild("Camera3").GetComponent<Camera3>().target = car.transform;
        camera5.GetComponent<CamSmoothFollowJS>().target = car.transform;
    }

    /// <summary>
    /// Only cameras 1 to 4 are set; camera5 stays as the scene has it. Awake calls this with
    /// chosenCamera 1.
    /// </summary>
    private void UpdateCurrentCam()
    {
        switch (chosenCamera)
        {
            case 1:
                camera1.SetActive(true);
                camera2.SetActive(false);
                camera3.SetActive(false);
                camera4.SetActive(false);
                break;
            case 2:
                camera1.SetActive(false);
                camera2.SetActive(true);
                camera3.SetActive(false);
                camera4.SetActive(false);
                break;
            case 3:
                camera1.SetActive(true);
                camera2.SetActive(false);
                camera3.SetActive(false);
                camera4.SetActive(false);
                break;
            case 4:
                camera1.SetActive(false);
                camera2.SetActive(true);
                camera3.SetActive(false);
                camera4.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Spawns VPGravity and the chosen car prefab at StartPosition, keeping the start's x and y
    /// rotation and dropping z so the car starts without roll; ConfigureRigidbodies runs once the
    /// car exists. A ChosenCar outside 1 to 5 spawns no car. The upgrade methods then need
    /// carController and the four wheel colliders found below.
    /// </summary>
    private void InstantiateCar()
    {
        Vector3 carEulerAngles = carPos.localEulerAngles;

        Instantiate(Resources.Load<GameObject>("VPGravity"), Vector3.zero, Quaternion.identity);

        switch (PlayerPrefs.GetInt("ChosenCar"))
        {
            case 1:
                chosenCar = 1;
                car = Instantiate(Resources.Load<GameObject>("Cars/Car1"), carPos.position, Quaternion.Euler(new Vector3(carEulerAngles.x, carEulerAngles.y, 0))) as GameObject;
                VPGravity.ConfigureRigidbodies();
                break;
            case 2:
                chosenCar = 2;
                car = Instantiate(Resources.Load<GameObject>("Cars/Car2"), carPos.position, Quaternion.Euler(new Vector3(carEulerAngles.x, carEulerAngles.y, 0))) as GameObject;
                VPGravity.ConfigureRigidbodies();
                break;
            case 3:
                chosenCar = 3;
                car = Instantiate(Resources.Load<GameObject>("Cars/Car3"), carPos.position, Quaternion.Euler(new Vector3(carEulerAngles.x, carEulerAngles.y, 0))) as GameObject;
                VPGravity.ConfigureRigidbodies();
                break;
            case 4:
                chosenCar = 4;
                car = Instantiate(Resources.Load<GameObject>("Cars/Car4"), carPos.position, Quaternion.Euler(new Vector3(carEulerAngles.x, carEulerAngles.y, 0))) as GameObject;
                VPGravity.ConfigureRigidbodies();
                break;
            case 5:
                chosenCar = 5;
                car = Instantiate(Resources.Load<GameObject>("Cars/Car5"), carPos.position, Quaternion.Euler(new Vector3(carEulerAngles.x, carEulerAngles.y, 0))) as GameObject;
                VPGravity.ConfigureRigidbodies();
                break;
        }

        // Each car prefab needs a VPVehicleController and WheelColliders children named WheelFL,
        // WheelFR, WheelRL and WheelRR.
        carController = car.GetComponent<VPVehicleController>();
        wheel_fl = car.transform.FindChild("WheelColliders").FindChild("WheelFL").GetComponent<VPWheelCollider>();
        wheel_fr = car.transform.FindChild("WheelColliders").FindChild("WheelFR").GetComponent<VPWheelCollider>();
        wheel_rl = car.transform.FindChild("WheelColliders").FindChild("WheelRL").GetComponent<VPWheelCollider>();
        wheel_rr = car.transform.FindChild("WheelColliders").FindChild("WheelRR").GetComponent<VPWheelCollider>();
        // Upgrades are applied after the lookups above, since each writes to carController or the
        // wheel colliders.
        ApplyBrakeUpgrade();
        ApplySteerUpgrade();
        ApplySuspensionUpgrade();
    }

    /// <summary>
    /// The CarNEngine level 0 to 3 sets maxBrakeTorque to 2000, 2200, 2600 or 3000; any other level
    /// keeps the prefab's value.
    /// </summary>
    private void ApplyBrakeUpgrade()
    {
        switch (PlayerPrefs.GetInt("ChosenCar"))
        {
            case 1:
                switch (PlayerPrefs.GetInt("Car1Engine"))
                {
                    case 0:
                        carController.brakes.maxBrakeTorque = 2000f;
                        break;
                    case 1:
                        carController.brakes.maxBrakeTorque = 2200f;
                        break;
                    case 2:
                        carController.brakes.maxBrakeTorque = 2600f;
                        break;
                    case 3:
                        carController.brakes.maxBrakeTorque = 3000f;
                        break;
                }
                break;
            case 2:
                switch (PlayerPrefs.GetInt("Car2Engine"))
                {
                    case 0:
                        carController.brakes.maxBrakeTorque = 2000f;
                        break;
                    case 1:
                        carController.brakes.maxBrakeTorque = 2200f;
                        break;
                    case 2:
                        carController.brakes.maxBrakeTorque = 2600f;
                        break;
                    case 3:
                        carController.brakes.maxBrakeTorque = 3000f;
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("Car3Engine"))
                {
                    case 0:
                        carController.brakes.maxBrakeTorque = 2000f;
                        break;
                    case 1:
                        carController.brakes.maxBrakeTorque = 2200f;
                        break;
                    case 2:
                        carController.brakes.maxBrakeTorque = 2600f;
                        break;
                    case 3:
                        carController.brakes.maxBrakeTorque = 3000f;
                        break;
                }
                break;
            case 4:
                switch (PlayerPrefs.GetInt("Car4Engine"))
                {
                    case 0:
                        carController.brakes.maxBrakeTorque = 2000f;
                        break;
                    case 1:
                        carController.brakes.maxBrakeTorque = 2200f;
                        break;
                    case 2:
                        carController.brakes.maxBrakeTorque = 2600f;
                        break;
                    case 3:
                        carController.brakes.maxBrakeTorque = 3000f;
                        break;
                }
                break;
            case 5:
                switch (PlayerPrefs.GetInt("Car5Engine"))
                {
                    case 0:
                        carController.brakes.maxBrakeTorque = 2000f;
                        break;
                    case 1:
                        carController.brakes.maxBrakeTorque = 2200f;
                        break;
                    case 2:
                        carController.brakes.maxBrakeTorque = 2600f;
                        break;
                    case 3:
                        carController.brakes.maxBrakeTorque = 3000f;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// The CarNManouvre level 0 to 3 sets maxSteerAngle to 36, 39, 42 or 45 degrees; any other
    /// level keeps the prefab's value.
    /// </summary>
    private void ApplySteerUpgrade()
    {
        switch (PlayerPrefs.GetInt("ChosenCar"))
        {
            case 1:
                switch (PlayerPrefs.GetInt("Car1Manouvre"))
                {
                    case 0:
                        carController.steering.maxSteerAngle = 36f;
                        break;
                    case 1:
                        carController.steering.maxSteerAngle = 39f;
                        break;
                    case 2:
                        carController.steering.maxSteerAngle = 42f;
                        break;
                    case 3:
                        carController.steering.maxSteerAngle = 45f;
                        break;
                }
                break;
            case 2:
                switch (PlayerPrefs.GetInt("Car2Manouvre"))
                {
                    case 0:
                        carController.steering.maxSteerAngle = 36f;
                        break;
                    case 1:
                        carController.steering.maxSteerAngle = 39f;
                        break;
                    case 2:
                        carController.steering.maxSteerAngle = 42f;
                        break;
                    case 3:
                        carController.steering.maxSteerAngle = 45f;
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("Car3Manouvre"))
                {
                    case 0:
                        carController.steering.maxSteerAngle = 36f;
                        break;
                    case 1:
                        carController.steering.maxSteerAngle = 39f;
                        break;
                    case 2:
                        carController.steering.maxSteerAngle = 42f;
                        break;
                    case 3:
                        carController.steering.maxSteerAngle = 45f;
                        break;
                }
                break;
            case 4:
                switch (PlayerPrefs.GetInt("Car4Manouvre"))
                {
                    case 0:
                        carController.steering.maxSteerAngle = 36f;
                        break;
                    case 1:
                        carController.steering.maxSteerAngle = 39f;
                        break;
                    case 2:
                        carController.steering.maxSteerAngle = 42f;
                        break;
                    case 3:
                        carController.steering.maxSteerAngle = 45f;
                        break;
                }
                break;
            case 5:
                switch (PlayerPrefs.GetInt("Car5Manouvre"))
                {
                    case 0:
                        carController.steering.maxSteerAngle = 36f;
                        break;
                    case 1:
                        carController.steering.maxSteerAngle = 39f;
                        break;
                    case 2:
                        carController.steering.maxSteerAngle = 42f;
                        break;
                    case 3:
                        carController.steering.maxSteerAngle = 45f;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// The CarNSuspension level 0 to 3 sets suspensionDistance on all four wheels to 0.22, 0.27,
    /// 0.32 or 0.35; any other level keeps the prefab's values.
    /// </summary>
    private void ApplySuspensionUpgrade()
    {
        switch (PlayerPrefs.GetInt("ChosenCar"))
        {
            case 1:
                switch (PlayerPrefs.GetInt("Car1Suspension"))
                {
                    case 0:
                        wheel_fl.suspensionDistance = 0.22f;
                        wheel_fr.suspensionDistance = 0.22f;
                        wheel_rl.suspensionDistance = 0.22f;
                        wheel_rr.suspensionDistance = 0.22f;
                        break;
                    case 1:
                        wheel_fl.suspensionDistance = 0.27f;
                        wheel_fr.suspensionDistance = 0.27f;
                        wheel_rl.suspensionDistance = 0.27f;
                        wheel_rr.suspensionDistance = 0.27f;
                        break;
                    case 2:
                        wheel_fl.suspensionDistance = 0.32f;
                        wheel_fr.suspensionDistance = 0.32f;
                        wheel_rl.suspensionDistance = 0.32f;
                        wheel_rr.suspensionDistance = 0.32f;
                        break;
                    case 3:
                        wheel_fl.suspensionDistance = 0.35f;
                        wheel_fr.suspensionDistance = 0.35f;
                        wheel_rl.suspensionDistance = 0.35f;
                        wheel_rr.suspensionDistance = 0.35f;
                        break;
                }
                break;
            case 2:
                switch (PlayerPrefs.GetInt("Car2Suspension"))
                {
                    case 0:
                        wheel_fl.suspensionDistance = 0.22f;
                        wheel_fr.suspensionDistance = 0.22f;
                        wheel_rl.suspensionDistance = 0.22f;
                        wheel_rr.suspensionDistance = 0.22f;
                        break;
                    case 1:
                        wheel_fl.suspensionDistance = 0.27f;
                        wheel_fr.suspensionDistance = 0.27f;
                        wheel_rl.suspensionDistance = 0.27f;
                        wheel_rr.suspensionDistance = 0.27f;
                        break;
                    case 2:
                        wheel_fl.suspensionDistance = 0.32f;
                        wheel_fr.suspensionDistance = 0.32f;
                        wheel_rl.suspensionDistance = 0.32f;
                        wheel_rr.suspensionDistance = 0.32f;
                        break;
                    case 3:
                        wheel_fl.suspensionDistance = 0.35f;
                        wheel_fr.suspensionDistance = 0.35f;
                        wheel_rl.suspensionDistance = 0.35f;
                        wheel_rr.suspensionDistance = 0.35f;
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("Car3Suspension"))
                {
                    case 0:
                        wheel_fl.suspensionDistance = 0.22f;
                        wheel_fr.suspensionDistance = 0.22f;
                        wheel_rl.suspensionDistance = 0.22f;
                        wheel_rr.suspensionDistance = 0.22f;
                        break;
                    case 1:
                        wheel_fl.suspensionDistance = 0.27f;
                        wheel_fr.suspensionDistance = 0.27f;
                        wheel_rl.suspensionDistance = 0.27f;
                        wheel_rr.suspensionDistance = 0.27f;
                        break;
                    case 2:
                        wheel_fl.suspensionDistance = 0.32f;
                        wheel_fr.suspensionDistance = 0.32f;
                        wheel_rl.suspensionDistance = 0.32f;
                        wheel_rr.suspensionDistance = 0.32f;
                        break;
                    case 3:
                        wheel_fl.suspensionDistance = 0.35f;
                        wheel_fr.suspensionDistance = 0.35f;
                        wheel_rl.suspensionDistance = 0.35f;
                        wheel_rr.suspensionDistance = 0.35f;
                        break;
                }
                break;
            case 4:
                switch (PlayerPrefs.GetInt("Car4Suspension"))
                {
                    case 0:
                        wheel_fl.suspensionDistance = 0.22f;
                        wheel_fr.suspensionDistance = 0.22f;
                        wheel_rl.suspensionDistance = 0.22f;
                        wheel_rr.suspensionDistance = 0.22f;
                        break;
                    case 1:
                        wheel_fl.suspensionDistance = 0.27f;
                        wheel_fr.suspensionDistance = 0.27f;
                        wheel_rl.suspensionDistance = 0.27f;
                        wheel_rr.suspensionDistance = 0.27f;
                        break;
                    case 2:
                        wheel_fl.suspensionDistance = 0.32f;
                        wheel_fr.suspensionDistance = 0.32f;
                        wheel_rl.suspensionDistance = 0.32f;
                        wheel_rr.suspensionDistance = 0.32f;
                        break;
                    case 3:
                        wheel_fl.suspensionDistance = 0.35f;
                        wheel_fr.suspensionDistance = 0.35f;
                        wheel_rl.suspensionDistance = 0.35f;
                        wheel_rr.suspensionDistance = 0.35f;
                        break;
                }
                break;
            case 5:
                switch (PlayerPrefs.GetInt("Car5Suspension"))
                {
                    case 0:
                        wheel_fl.suspensionDistance = 0.22f;
                        wheel_fr.suspensionDistance = 0.22f;
                        wheel_rl.suspensionDistance = 0.22f;
                        wheel_rr.suspensionDistance = 0.22f;
                        break;
                    case 1:
                        wheel_fl.suspensionDistance = 0.27f;
                        wheel_fr.suspensionDistance = 0.27f;
                        wheel_rl.suspensionDistance = 0.27f;
                        wheel_rr.suspensionDistance = 0.27f;
                        break;
                    case 2:
                        wheel_fl.suspensionDistance = 0.32f;
                        wheel_fr.suspensionDistance = 0.32f;
                        wheel_rl.suspensionDistance = 0.32f;
                        wheel_rr.suspensionDistance = 0.32f;
                        break;
                    case 3:
                        wheel_fl.suspensionDistance = 0.35f;
                        wheel_fr.suspensionDistance = 0.35f;
                        wheel_rl.suspensionDistance = 0.35f;
                        wheel_rr.suspensionDistance = 0.35f;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Stars from hits: 0 hits give 3, 1 gives 2, 2 gives 1, and 3 or more give none.
    /// </summary>
    private int GetStar()
    {
        switch (hitCount)
        {
            case 0:
                return 3;
            case 1:
                return 2;
            case 2:
                return 1;
            case 3:
                 return 0;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Hides the next button only when LevelToOpen is 19 and shows it for every other level.
    /// </summary>
    public void CheckIfFinished()
    {
        if(PlayerPrefs.GetInt("LevelToOpen") == 19)
        {
            nextButton.SetActive(false);
        }
        else
        {
            nextButton.SetActive(true);
        }
    }

    /// <summary>
    /// Restores playing, reapplies the control mode and rebinds the wheel through ChangeWheel, then
    /// returns the time scale from PauseButton's 0.01 to 1.
    /// </summary>
    public void ResumeButton()
    {
   
        levelInfo2Small.gameObject.SetActive(true);
        gameState = GameState.playing;
        CheckGameState();
        UpdateControl();
        CheckControl();
        ChangeWheel();
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Hides the small label, shows the pause menu, may show a due ad, and slows time to 0.01
    /// rather than 0.
    /// </summary>
    public void PauseButton()
    {
        levelInfo2Small.gameObject.SetActive(false);
        gameState = GameState.paused;
        CheckGameState();
        CheckInterstitial();
        Time.timeScale = 0.01f;
    }

    /// <summary>
    /// LevelToOpen 20 goes to the menu unchanged; 60 wraps to 1; any other value advances by one.
    /// Example: 55 becomes 56, shown as Level 6, and 60 becomes 1, shown as Level 11. The advanced
    /// value is saved even when oil or durability below 10 sends the player to the menu with the
    /// oil or repair modal instead of the next level.
    /// </summary>
    public void NextLevelButton()
    {
        Debug.Log("Level To Open = " + PlayerPrefs.GetInt("LevelToOpen"));
        if (PlayerPrefs.GetInt("LevelToOpen") == 20)
        {
            Application.LoadLevel("Menu");
        }
        else
        {
            if (PlayerPrefs.GetInt("LevelToOpen") == 60)
            {
                Debug.Log("İlk 10 bölüm tamamlandı");
                PlayerPrefs.SetInt("LevelToOpen", 1);
            }
            else
            {
                if (PlayerPrefs.GetInt("LevelToOpen") != 20)
                {
                    PlayerPrefs.SetInt("LevelToOpen", PlayerPrefs.GetInt("LevelToOpen") + 1);                    
                }
            }
            
            // Oil is checked before durability, so with both low only the oil modal opens.
            if (PlayerPrefs.GetInt("Oil") < 10)
            {
                MenuManager.openModalFromGame = true;
                MenuManager.upgradeType = "oil";
                Application.LoadLevel("Menu");
            }
            else
            {
                switch (PlayerPrefs.GetInt("ChosenCar"))
                {
                    case 1:
                        if (PlayerPrefs.GetInt("Car1Duration") < 10)
                        {
                            MenuManager.openModalFromGame = true;
                            MenuManager.upgradeType = "repair";
                            Application.LoadLevel("Menu");
                        }
                        else
                        {
                            Application.LoadLevel("Game");
                        }
                        break;

                    case 2:
                        if (PlayerPrefs.GetInt("Car2Duration") < 10)
                        {
                            MenuManager.openModalFromGame = true;
                            MenuManager.upgradeType = "repair";
                            Application.LoadLevel("Menu");
                        }
                        else
                        {
                            Application.LoadLevel("Game");
                        }
                        break;
                    case 3:
                        if (PlayerPrefs.GetInt("Car3Duration") < 10)
                        {
                            MenuManager.openModalFromGame = true;
                            MenuManager.upgradeType = "repair";
                            Application.LoadLevel("Menu");
                        }
                        else
                        {
                            Application.LoadLevel("Game");
                        }
                        break;
                    case 4:
                        if (PlayerPrefs.GetInt("Car4Duration") < 10)
                        {
                            MenuManager.openModalFromGame = true;
                            MenuManager.upgradeType = "repair";
                            Application.LoadLevel("Menu");
                        }
                        else
                        {
                            Application.LoadLevel("Game");
                        }
                        break;
                    case 5:
                        if (PlayerPrefs.GetInt("Car5Duration") < 10)
                        {
                            MenuManager.openModalFromGame = true;
                            MenuManager.upgradeType = "repair";
                            Application.LoadLevel("Menu");
                        }
                        else
                        {
                            Application.LoadLevel("Game");
                        }
                        break;
                }
            }
        }

    }

    /// <summary>
    /// The unlock flag is stored under "Level&lt;LevelToOpen+1&gt;" with the raw LevelToOpen and
    /// not the displayed number; after level 60 it is Level1, where NextLevelButton goes.
    /// </summary>
    private void UnlockLevel()
    {
        if (PlayerPrefs.GetInt("LevelToOpen") == 60)
        {
            PlayerPrefs.SetInt("Level1", 1);
        }
        else
        {
            PlayerPrefs.SetInt("Level" + (PlayerPrefs.GetInt("LevelToOpen") + 1), 1);
        }
    }

    /// <summary>
    /// Sets the time scale to 1 before loading. Oil under 10 goes to the menu with the oil modal
    /// and the loading screen; otherwise durability under 10 goes with the repair modal; otherwise
    /// the Game scene reloads with the same LevelToOpen. CheckGameState also calls it directly on a
    /// loss.
    /// </summary>
    public void RetryButton()
    {
        Time.timeScale = 1f;
        if (PlayerPrefs.GetInt("Oil") < 10)
        {   
            MenuManager.openModalFromGame = true;
            MenuManager.upgradeType = "oil";
            LoadingScreen.SetActive(true);
            Application.LoadLevel("Menu");
        }
        else
        {
            switch (PlayerPrefs.GetInt("ChosenCar"))
            {
                case 1:
                    if (PlayerPrefs.GetInt("Car1Duration") < 10)
                    {
                        MenuManager.openModalFromGame = true;
                        MenuManager.upgradeType = "repair";
                        Application.LoadLevel("Menu");
                    }
                    else
                    {
                        Application.LoadLevel("Game");
                    }
                    break;

                case 2:
                    if (PlayerPrefs.GetInt("Car2Duration") < 10)
                    {
                        MenuManager.openModalFromGame = true;
                        MenuManager.upgradeType = "repair";
                        Application.LoadLevel("Menu");
                    }
                    else
                    {
                        Application.LoadLevel("Game");
                    }
                    break;
                case 3:
                    if (PlayerPrefs.GetInt("Car3Duration") < 10)
                    {
                        MenuManager.openModalFromGame = true;
                        MenuManager.upgradeType = "repair";
                        Application.LoadLevel("Menu");
                    }
                    else
                    {
                        Application.LoadLevel("Game");
                    }
                    break;
                case 4:
                    if (PlayerPrefs.GetInt("Car4Duration") < 10)
                    {
                        MenuManager.openModalFromGame = true;
                        MenuManager.upgradeType = "repair";
                        Application.LoadLevel("Menu");
                    }
                    else
                    {
                        Application.LoadLevel("Game");
                    }
                    break;
                case 5:
                    if (PlayerPrefs.GetInt("Car5Duration") < 10)
                    {
                        MenuManager.openModalFromGame = true;
                        MenuManager.upgradeType = "repair";
                        Application.LoadLevel("Menu");
                    }
                    else
                    {
                        Application.LoadLevel("Game");
                    }
                    break;
            }
        }
        
    }

    /// <summary>
    /// Shows the loading screen and restores normal time before leaving, since the time scale
    /// carries over into the menu scene.
    /// </summary>
    public void MainMenuButton()
    {
        this.LoadingScreen.SetActive(true);
        Time.timeScale = 1f;
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// All four control sets exist even when hidden, so each gets the pressed sprite; dripOil
    /// starts the oil drain in Update.
    /// </summary>
    public void GasDown()
    {
        dripOil = true;
        gasImage1.sprite = Resources.Load<Sprite>("Hud/gasDown");
        gasImage2.sprite = Resources.Load<Sprite>("Hud/gasDown");
        gasImage3.sprite = Resources.Load<Sprite>("Hud/gasDown");
        gasImage4.sprite = Resources.Load<Sprite>("Hud/gasDown");
        inputScript.GasDown();
    }

    /// <summary>
    /// Clearing dripOil stops the drain, but dripTime and dripRate keep their values for the next
    /// press.
    /// </summary>
    public void GasUp()
    {
        dripOil = false;
        gasImage1.sprite = Resources.Load<Sprite>("Hud/gas");
        gasImage2.sprite = Resources.Load<Sprite>("Hud/gas");
        gasImage3.sprite = Resources.Load<Sprite>("Hud/gas");
        gasImage4.sprite = Resources.Load<Sprite>("Hud/gas");
        inputScript.GasUp();
    }

    /// <summary>
    /// brakeLit lights the brake flares from the next Update on.
    /// </summary>
    public void BrakeDown()
    {
        brakeImage1.sprite = Resources.Load<Sprite>("Hud/brakeDown");
        brakeImage2.sprite = Resources.Load<Sprite>("Hud/brakeDown");
        brakeImage3.sprite = Resources.Load<Sprite>("Hud/brakeDown");
        brakeImage4.sprite = Resources.Load<Sprite>("Hud/brakeDown");
        brakeLit = true;
        inputScript.BrakeDown();
    }

    public void BrakeUp()
    {
        brakeImage1.sprite = Resources.Load<Sprite>("Hud/brake");
        brakeImage2.sprite = Resources.Load<Sprite>("Hud/brake");
        brakeImage3.sprite = Resources.Load<Sprite>("Hud/brake");
        brakeImage4.sprite = Resources.Load<Sprite>("Hud/brake");
        brakeLit = false;
        inputScript.BrakeUp();
    }

    /// <summary>
    /// inputScript.Gear() runs first, so the sprite follows the gear after the change: 0 shows D,
    /// calls IleriVites and turns the reverse lights off; -1 shows R, calls GeriVites and lights
    /// them; any other gear shows D and calls IleriVites but leaves reverseLit as it was.
    /// </summary>
    public void Gear()
    {
        inputScript.Gear();
        switch (inputScript.gear)
        {
            case 0:
                gearImage1.sprite = Resources.Load<Sprite>("Hud/gearD");
                gearImage2.sprite = Resources.Load<Sprite>("Hud/gearD");
                gearImage3.sprite = Resources.Load<Sprite>("Hud/gearD");
                gearImage4.sprite = Resources.Load<Sprite>("Hud/gearD");
                inputScript.IleriVites();
                reverseLit = false;
                break;
            case -1:
                gearImage1.sprite = Resources.Load<Sprite>("Hud/gearR");
                gearImage2.sprite = Resources.Load<Sprite>("Hud/gearR");
                gearImage3.sprite = Resources.Load<Sprite>("Hud/gearR");
                gearImage4.sprite = Resources.Load<Sprite>("Hud/gearR");
                inputScript.GeriVites();
                reverseLit = true;
                break;
            default:
                gearImage1.sprite = Resources.Load<Sprite>("Hud/gearD");
                gearImage2.sprite = Resources.Load<Sprite>("Hud/gearD");
                gearImage3.sprite = Resources.Load<Sprite>("Hud/gearD");
                gearImage4.sprite = Resources.Load<Sprite>("Hud/gearD");
                inputScript.IleriVites();
                break;
        }
    }

    /// <summary>
    /// The sprite is picked from handBrake before inputScript.Handbrake() runs: 0 shows
    /// handbrakeOn, 1 shows handbrakeOff and any other value shows handbrakeOn.
    /// </summary>
    public void Handbrake()
    {
        switch (inputScript.handBrake)
        {
            case 0:
                handbrakeImage1.sprite = Resources.Load<Sprite>("Hud/handbrakeOn");
                handbrakeImage2.sprite = Resources.Load<Sprite>("Hud/handbrakeOn");
                handbrakeImage3.sprite = Resources.Load<Sprite>("Hud/handbrakeOn");
                handbrakeImage4.sprite = Resources.Load<Sprite>("Hud/handbrakeOn");
                break;
            case 1:
                handbrakeImage1.sprite = Resources.Load<Sprite>("Hud/handbrakeOff");
                handbrakeImage2.sprite = Resources.Load<Sprite>("Hud/handbrakeOff");
                handbrakeImage3.sprite = Resources.Load<Sprite>("Hud/handbrakeOff");
                handbrakeImage4.sprite = Resources.Load<Sprite>("Hud/handbrakeOff");
                break;
            default:
                handbrakeImage1.sprite = Resources.Load<Sprite>("Hud/handbrakeOn");
                handbrakeImage2.sprite = Resources.Load<Sprite>("Hud/handbrakeOn");
                handbrakeImage3.sprite = Resources.Load<Sprite>("Hud/handbrakeOn");
                handbrakeImage4.sprite = Resources.Load<Sprite>("Hud/handbrakeOn");
                break;
        }
        inputScript.Handbrake();
    }

    /// <summary>
    /// In modes 1 and 2 steeringWheel becomes that mode's wheel image; in 3 and 4 both wheel images
    /// are disabled and steeringWheel keeps what it held. Start and ChangeWheel read steeringWheel,
    /// so this runs first, from UpdateControl in Awake and in ResumeButton.
    /// </summary>
    public void CheckControl()
    {
        switch (PlayerPrefs.GetInt("Control"))
        {
            case 1:
                steeringWheel = wheel1;
                break;
            case 2:
                steeringWheel = wheel2;
                break;
            case 3:
                //MAKE DEFAULT WHEEL INVISIBLE
                wheel1.enabled = false;
                wheel2.enabled = false;
                break;
            case 4:
                //MAKE DEFAULT WHEEL INVISIBLE
                wheel1.enabled = false;
                wheel2.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Between -1 and 1 while wheelAngle stays within plus or minus maxAngle; e.g. 150 with
    /// maxAngle 300 gives 0.5, and A or D give plus or minus 1.
    /// </summary>
    public float GetInput()
    {
        return wheelAngle / maxAngle;
    }

    void DireksiyonAcisiHesapla()
    {

    }

    /// <summary>
    /// Opens the panel holding the sensitivity and wheel-speed sliders; Update applies slider
    /// changes at once, before anything is saved.
    /// </summary>
    public void OpenControlSettingsWindow()
    {
        controlSettingsMenu.SetActive(true);
    }

    /// <summary>
    /// Saves both sliders before closing; Start reads these keys on the next load.
    /// </summary>
    public void CloseControlSettingsWindow()
    {
        PlayerPrefs.SetFloat("Sensitivity", sensitivitySlider.value);
        PlayerPrefs.SetFloat("SteerSpeed", wheelSpeedSlider.value);
        controlSettingsMenu.SetActive(false);
    }
    public void SaveSettings()
    {
        PlayerPrefs.SetFloat("Sensitivity", sensitivitySlider.value);
        PlayerPrefs.SetFloat("SteerSpeed", wheelSpeedSlider.value);
    }
    /// <summary>
    /// Resets the sliders to 400 and 50 and saves them at once.
    /// </summary>
    public void DefaultSettings()
    {
        sensitivitySlider.value = 400;
        wheelSpeedSlider.value = 50;
        PlayerPrefs.SetFloat("Sensitivity", sensitivitySlider.value);
        PlayerPrefs.SetFloat("SteerSpeed", wheelSpeedSlider.value);
    }

    /// <summary>
    /// Opens the store page and sets DontAsk so WinPhase1 and OpenRateUsMenu stop offering the
    /// prompt.
    /// </summary>
    public void RateUsPage()
    {
        Application.OpenURL("market://details?id=com.example.offroadgame");
        PlayerPrefs.SetInt("DontAsk", 1);
    }

    /// <summary>
    /// Same as RateUsPage, and also closes the prompt and hides the win menu's rate button.
    /// </summary>
    public void InGameRateUs()
    {
        Application.OpenURL("market://details?id=com.example.offroadgame");
        PlayerPrefs.SetInt("DontAsk", 1);
        RateUsMenu.SetActive(false);
        WinMenuRateUsButton.SetActive(false);
    }

    public void OpenPlayStorePage()
    {
        Application.OpenURL("market://details?id=com.example.climbgame");
    }

    /// <summary>
    /// Opens the prompt and stops time completely; DontAskAgain and MaybeLater set the time scale
    /// back to 1.
    /// </summary>
    public void OpenRateUsMenu()
    {
        if (PlayerPrefs.GetInt("DontAsk") != 1)
        {
            RateUsMenu.SetActive(true);
            Time.timeScale = 0f;
        }
    }

    /// <summary>
    /// Stores 1 under DontAsk, closes the prompt and restores normal time.
    /// </summary>
    public void DontAskAgain()
    {
        DontAsk = 1;
        PlayerPrefs.SetInt("DontAsk", DontAsk);
        Time.timeScale = 1f;
        RateUsMenu.SetActive(false);
    }

    /// <summary>
    /// Stores month numbers only, from DateTime.Now: SaveDate is this month and Tomorrow the month
    /// of the next day, so the two differ only on a month's last day.
    /// </summary>
    public void MaybeLater()
    {
        RateUsMenu.SetActive(false);
        Time.timeScale = 1f;
        maybeLater = true;
        PlayerPrefs.SetInt("SaveDate", System.DateTime.Now.Month);
        PlayerPrefs.SetInt("Tomorrow", System.DateTime.Now.AddDays(1).Month);
        Debug.Log(PlayerPrefs.GetInt("SaveDate"));
    }

    private void EngineConverter()
    {
        PlayerPrefs.SetInt("EngineValue", 1);
    }

	/// <summary>
	/// The slider ranges are set before their values, so that the saved settings (300 and 50 when
	/// none is saved) are not clamped by older limits. The tilt modes leave early and never bind
	/// wheelRect or canvasGroup. Update only touches those in modes 1 and 2.
	/// </summary>
	private void Start()
    {
        // The timer starts here, after Awake has built the level.
        levelFinishTime = 0;
        sensitivitySlider.maxValue = 500f;
		sensitivitySlider.minValue = 200;
        wheelSpeedSlider.maxValue = 100;
		wheelSpeedSlider.minValue = 10;
		sensitivitySlider.value = PlayerPrefs.GetFloat("Sensitivity", 300);
		wheelSpeedSlider.value = PlayerPrefs.GetFloat("SteerSpeed", 50);
		// Control modes 3 and 4 steer by tilt, so no wheel is bound.
		if (PlayerPrefs.GetInt("Control") == 3 || PlayerPrefs.GetInt("Control") == 4)
		{
			return;
		}
		wheelRect = steeringWheel.rectTransform;
		canvasGroup = steeringWheel.GetComponent<CanvasGroup>();
		// Taken once at binding time; the angle math in Update measures against this point.
		wheelCenter = wheelRect.position;
		canvasGroup.alpha = defaultAlpha;
		SetupListeners();

    }

	/// <summary>
	/// The same binding as the end of Start, run by ResumeButton so a changed Control mode gets the
	/// new wheel's rect, group and listeners; tilt modes return before touching them.
	/// </summary>
	private void ChangeWheel()
	{
		if (PlayerPrefs.GetInt("Control") == 3 || PlayerPrefs.GetInt("Control") == 4)
		{
			return;
		}
		wheelRect = steeringWheel.rectTransform;
		canvasGroup = steeringWheel.GetComponent<CanvasGroup>();
		wheelCenter = wheelRect.position;
		canvasGroup.alpha = defaultAlpha;
		SetupListeners();

	}

	/// <summary>
	/// Adds three entries to the wheel's EventTrigger, which must exist on the steeringWheel
	/// object. Pointer down marks the wheel held and stores the start angle in wheelTempAngle, so
	/// Update's first change is zero and the wheel does not jump; drag only updates touchPos;
	/// pointer up clears isHold so Update recentres the wheel.
	/// </summary>
	void SetupListeners()
	{
		eventTrigger = steeringWheel.gameObject.GetComponent<EventTrigger>();

		EventTrigger.TriggerEvent PointerDown = new EventTrigger.TriggerEvent();
		// data.Use() marks the event as used, and the starting angle is measured against
		// wheelCenter exactly as Update does.
		PointerDown.AddListener((data) => { PointerEventData d = (PointerEventData)data; data.Use(); isHold = true; touchPos = d.position; wheelTempAngle = Vector2.Angle(Vector2.up, d.position - wheelCenter); });
		eventTrigger.delegates.Add(new EventTrigger.Entry() { callback = PointerDown, eventID = EventTriggerType.PointerDown });

		EventTrigger.TriggerEvent Drag = new EventTrigger.TriggerEvent();
		// Only the touch position changes here; Update turns it into rotation each frame.
		Drag.AddListener((data) => { PointerEventData d = (PointerEventData)data; data.Use(); touchPos = d.position;});
		eventTrigger.delegates.Add(new EventTrigger.Entry() { callback = Drag, eventID = EventTriggerType.Drag });

		EventTrigger.TriggerEvent PointerUp = new EventTrigger.TriggerEvent();
		// Releasing anywhere ends the hold, and Update's release branch takes over from the next
		// frame.
		PointerUp.AddListener((data) => { isHold = false; });
		eventTrigger.delegates.Add(new EventTrigger.Entry() { callback = PointerUp, eventID = EventTriggerType.PointerUp });
	}

}
