/*
 * Drives the main menu's startup and per-frame upkeep, plus keyboard shortcuts that rewrite saved
 * progress. Start refreshes each menu section from PlayerPrefs, sets the main menu state, connects
 * to Google Play when online and previously connected, and opens a pending modal. Update copies
 * the page index from the MenuControl component and polls held debug keys. It also runs the
 * post-video oil or repair handler once per raised flag, advances the shared GameManager.adTime
 * counter and toggles the watch-video button. The debug helpers write PlayerPrefs keys first and
 * then call the matching Update* refresh so the UI shows the new values.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MenuManager : MonoBehaviour {

    /// <summary>
    /// Each Update* call rebuilds one menu section from saved PlayerPrefs values, so the menu shows
    /// persisted progress before the first frame is drawn.
    /// </summary>
    void Start()
    {
        UpdateLevels();
        // menuState is assigned before CheckMenuState runs, so that check sees MainMenu.
        menuState = MenuManager.MenuStates.MainMenu;
        CheckMenuState();
        UpdateStars();
        UpdateOilSprites();
        UpdateCoinText();
        UpdateDamageBar();
        UpdateColorSprites();
        UpdateTireSprites();
        UpdateEngineSection();
        UpdateManouvreSection();
        UpdateSuspensionSection();
        UpdateAcquiredAndBuy();
       
        // Both conditions must hold: internet reachability is not NotReachable and the "Connected"
        // flag is 1. A missing key reads as 0 from PlayerPrefs.GetInt, so a fresh install does not
        // auto-connect here.
        if (Application.internetReachability != NetworkReachability.NotReachable && PlayerPrefs.GetInt("Connected") == 1)
        {
            GooglePlayConnection.instance.connect();
            GooglePlayManager.instance.LoadAchievements();
            GooglePlayManager.instance.LoadLeaderBoards();
        }
        // The flag is cleared right after opening, so the modal opens once for each time the flag
        // is set.
        if(openModalFromGame == true)
        {
            OpenModalWindow();
            openModalFromGame = false;
        }

        // This write comes after the UpdateLevels call at the top of Start, so the level grid
        // built in this Start shows Level51's earlier stored value; the 1 shows from the next
        // UpdateLevels call.
        PlayerPrefs.SetInt("Level51", 1);
    }

    void LoadIOSAchievements()
    {
    }

    /// <summary>
    /// Application.Quit is ignored in the Unity editor, so this only closes a built player.
    /// </summary>
    public void ExitGameButton()
    {
        Application.Quit();
    }

    /// <summary>
    /// Gives level1text through level50text one shared size, overwriting any per-label size set in
    /// the scene.
    /// </summary>
    void UpdateLevelSizes()
    {
        // The font size applied to all fifty level labels.
        int size = 54;
        level1text.fontSize = size;
        level2text.fontSize = size;
        level3text.fontSize = size;
        level4text.fontSize = size;
        level5text.fontSize = size;
        level6text.fontSize = size;
        level7text.fontSize = size;
        level8text.fontSize = size;
        level9text.fontSize = size;
        level10text.fontSize = size;
        level11text.fontSize = size;
        level12text.fontSize = size;
        level13text.fontSize = size;
        level14text.fontSize = size;
        level15text.fontSize = size;
        level16text.fontSize = size;
        level17text.fontSize = size;
        level18text.fontSize = size;
        level19text.fontSize = size;
        level20text.fontSize = size;
        level21text.fontSize = size;
        level22text.fontSize = size;
        level23text.fontSize = size;
        level24text.fontSize = size;
        level25text.fontSize = size;
        level26text.fontSize = size;
        level27text.fontSize = size;
        level28text.fontSize = size;
        level29text.fontSize = size;
        level30text.fontSize = size;
        level31text.fontSize = size;
        level32text.fontSize = size;
        level33text.fontSize = size;
        level34text.fontSize = size;
        level35text.fontSize = size;
        level36text.fontSize = size;
        level37text.fontSize = size;
        level38text.fontSize = size;
        level39text.fontSize = size;
        level40text.fontSize = size;
        level41text.fontSize = size;
        level42text.fontSize = size;
        level43text.fontSize = size;
        level44text.fontSize = size;
        level45text.fontSize = size;
        level46text.fontSize = size;
        level47text.fontSize = size;
        level48text.fontSize = size;
        level49text.fontSize = size;
        level50text.fontSize = size;
    }

    void UpdateCarName()
    {
        // Only 1 to 5 map to a name; any other value, including the 0 PlayerPrefs returns for a
        // missing key, leaves carNameText unchanged.
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 1:
                carNameText.text = "RAM";
                break;
            case 2:
                carNameText.text = "ROVER";
                break;
            case 3:
                carNameText.text = "WRANGLER";
                break;
            case 4:
                carNameText.text = "RAPTOR";
                break;
            case 5:
                carNameText.text = "HUMMER";
                break;
            default:
                break;
        }
    }

    void Update()
    {
        // menuControlObject must carry a MenuControl, or the next line throws. pageIndex is
        // re-read every frame, so it always mirrors that component's current value.
        MenuControl menuControlScript = menuControlObject.GetComponent<MenuControl>();
        pageIndex = menuControlScript.pageIndex;

        #region Debug Settings
        // Input.GetKey is true on every frame the key is held, so each of these actions repeats
        // every frame while held, not once per press.
        if (Input.GetKey(KeyCode.U))
        {
            UnlockAllLevelsDebug();
        }
        if (Input.GetKey(KeyCode.L))
        {
            LockAllLevelsDebug();
        }
        if (Input.GetKey(KeyCode.X))
        {
            // X sets and T clears the coin balance; UpdateCoinText at the end of Update shows the
            // change in the same frame.
            PlayerPrefs.SetInt("Coin", 9999);
        }
        if (Input.GetKey(KeyCode.T))
        {
            PlayerPrefs.SetInt("Coin", 0);
        }
        if (Input.GetKey(KeyCode.Q))
        {
            LockCars();
        }
        if (Input.GetKey(KeyCode.M))
        {
            LockUpdates();
        }
        if (Input.GetKey(KeyCode.W))
        {
            // Logs the current local time plus two days.
            Debug.Log(System.DateTime.Now.AddDays(2));
        }
        #endregion

        // The else-if handles at most one flag per frame: if both are set, oil runs this frame and
        // repair on the next. Each flag is cleared before its handler runs.
        if (oilDone)
        {
            oilDone = false;
            AfterVideoOil();
        }
        else if (repairDone)
        {
            repairDone = false;
            AfterVideoRepair();
        }
        

        // adTime grows by frame time until it reaches 120, then stops growing here. The last step
        // can overshoot: 119.99 plus a 0.02 s frame leaves 120.01.
        if (GameManager.adTime < 120f)
        {
            GameManager.adTime += Time.deltaTime;
        }

        // Re-evaluated every frame, so the button hides as soon as ads stop being ready or alert
        // becomes true, and reappears when both conditions hold again.
        if (UnityAdsHelper.isReady() && alert == false)
        {
            watchVideoButton.SetActive(true);
        }
        else
        { watchVideoButton.SetActive(false); }



        // Runs every frame, so coin changes from any source appear without a separate refresh
        // call.
        UpdateCoinText();
    }

    /// <summary>
    /// Resets the engine, suspension and manouvre upgrade values of cars 1 to 5 to 0, then redraws
    /// those three shop sections so the reset shows at once.
    /// </summary>
    void LockUpdates()
    {
        #region Engine Upgrade Locks
        PlayerPrefs.SetInt("Car1Engine", 0);
        PlayerPrefs.SetInt("Car2Engine", 0);
        PlayerPrefs.SetInt("Car3Engine", 0);
        PlayerPrefs.SetInt("Car4Engine", 0);
        PlayerPrefs.SetInt("Car5Engine", 0);
        #endregion

        #region Suspension Upgrade Locks
        PlayerPrefs.SetInt("Car1Suspension", 0);
        PlayerPrefs.SetInt("Car2Suspension", 0);
        PlayerPrefs.SetInt("Car3Suspension", 0);
        PlayerPrefs.SetInt("Car4Suspension", 0);
        PlayerPrefs.SetInt("Car5Suspension", 0);
        #endregion

        #region Manouvre Upgrade Locks
        PlayerPrefs.SetInt("Car1Manouvre", 0);
        PlayerPrefs.SetInt("Car2Manouvre", 0);
        PlayerPrefs.SetInt("Car3Manouvre", 0);
        PlayerPrefs.SetInt("Car4Manouvre", 0);
        PlayerPrefs.SetInt("Car5Manouvre", 0);
        #endregion


        UpdateEngineSection();
        UpdateSuspensionSection();
        UpdateManouvreSection();
    }
    /// <summary>
    /// Car1 keeps the value 1 while cars 2 to 5 are set to 0, so one car stays available; the
    /// acquired and buy UI is then refreshed.
    /// </summary>
    void LockCars()
    {
        #region Car Locks
        PlayerPrefs.SetInt("Car1", 1); //1
        PlayerPrefs.SetInt("Car2", 0); //0
        PlayerPrefs.SetInt("Car3", 0); //0
        PlayerPrefs.SetInt("Car4", 0); //0
        PlayerPrefs.SetInt("Car5", 0); //0
        #endregion
        UpdateAcquiredAndBuy();
    }
    /// <summary>
    /// Star1 through Star60 are set to 0 first, and UpdateStars and UpdateLevels run before any
    /// level key changes, so that first UpdateLevels still sees the old level values.
    /// </summary>
    void LockAllLevelsDebug()
    {
        #region Star Locks

        PlayerPrefs.SetInt("Star1", 0);
        PlayerPrefs.SetInt("Star2", 0);
        PlayerPrefs.SetInt("Star3", 0);
        PlayerPrefs.SetInt("Star4", 0);
        PlayerPrefs.SetInt("Star5", 0);
        PlayerPrefs.SetInt("Star6", 0);
        PlayerPrefs.SetInt("Star7", 0);
        PlayerPrefs.SetInt("Star8", 0);
        PlayerPrefs.SetInt("Star9", 0);
        PlayerPrefs.SetInt("Star10", 0);
        PlayerPrefs.SetInt("Star11", 0);
        PlayerPrefs.SetInt("Star12", 0);
        PlayerPrefs.SetInt("Star13", 0);
        PlayerPrefs.SetInt("Star14", 0);
        PlayerPrefs.SetInt("Star15", 0);
        PlayerPrefs.SetInt("Star16", 0);
        PlayerPrefs.SetInt("Star17", 0);
        PlayerPrefs.SetInt("Star18", 0);
        PlayerPrefs.SetInt("Star19", 0);
        PlayerPrefs.SetInt("Star20", 0);
        PlayerPrefs.SetInt("Star21", 0);
        PlayerPrefs.SetInt("Star22", 0);
        PlayerPrefs.SetInt("Star23", 0);
        PlayerPrefs.SetInt("Star24", 0);
        PlayerPrefs.SetInt("Star25", 0);
        PlayerPrefs.SetInt("Star26", 0);
        PlayerPrefs.SetInt("Star27", 0);
        PlayerPrefs.SetInt("Star28", 0);
        PlayerPrefs.SetInt("Star29", 0);
        PlayerPrefs.SetInt("Star30", 0);
        PlayerPrefs.SetInt("Star31", 0);
        PlayerPrefs.SetInt("Star32", 0);
        PlayerPrefs.SetInt("Star33", 0);
        PlayerPrefs.SetInt("Star34", 0);
        PlayerPrefs.SetInt("Star35", 0);
        PlayerPrefs.SetInt("Star36", 0);
        PlayerPrefs.SetInt("Star37", 0);
        PlayerPrefs.SetInt("Star38", 0);
        PlayerPrefs.SetInt("Star39", 0);
        PlayerPrefs.SetInt("Star40", 0);
        PlayerPrefs.SetInt("Star41", 0);
        PlayerPrefs.SetInt("Star42", 0);
        PlayerPrefs.SetInt("Star43", 0);
        PlayerPrefs.SetInt("Star44", 0);
        PlayerPrefs.SetInt("Star45", 0);
        PlayerPrefs.SetInt("Star46", 0);
        PlayerPrefs.SetInt("Star47", 0);
        PlayerPrefs.SetInt("Star48", 0);
        PlayerPrefs.SetInt("Star49", 0);
        PlayerPrefs.SetInt("Star50", 0);
        PlayerPrefs.SetInt("Star51", 0);
        PlayerPrefs.SetInt("Star52", 0);
        PlayerPrefs.SetInt("Star53", 0);
        PlayerPrefs.SetInt("Star54", 0);
        PlayerPrefs.SetInt("Star55", 0);
        PlayerPrefs.SetInt("Star56", 0);
        PlayerPrefs.SetInt("Star57", 0);
        PlayerPrefs.SetInt("Star58", 0);
        PlayerPrefs.SetInt("Star59", 0);
        PlayerPrefs.SetInt("Star60", 0);
        #endregion

        #region Level Locks
        UpdateStars();
        UpdateLevels();

        // Only Level1 to Level21 and Level52 to Level60 are written here; Level22 to Level51 keep
        // their stored values. The UpdateLevels call after these writes redraws the grid with the
        // reset keys.
        PlayerPrefs.SetInt("Level1", 0);
        PlayerPrefs.SetInt("Level2", 0);
        PlayerPrefs.SetInt("Level3", 0);
        PlayerPrefs.SetInt("Level4", 0);
        PlayerPrefs.SetInt("Level5", 0);
        PlayerPrefs.SetInt("Level6", 0);
        PlayerPrefs.SetInt("Level7", 0);
        PlayerPrefs.SetInt("Level8", 0);
        PlayerPrefs.SetInt("Level9", 0);
        PlayerPrefs.SetInt("Level10", 0);
        PlayerPrefs.SetInt("Level11", 0);
        PlayerPrefs.SetInt("Level12", 0);
        PlayerPrefs.SetInt("Level13", 0);
        PlayerPrefs.SetInt("Level14", 0);
        PlayerPrefs.SetInt("Level15", 0);
        PlayerPrefs.SetInt("Level16", 0);
        PlayerPrefs.SetInt("Level17", 0);
        PlayerPrefs.SetInt("Level18", 0);
        PlayerPrefs.SetInt("Level19", 0);
        PlayerPrefs.SetInt("Level20", 0);
        PlayerPrefs.SetInt("Level21", 0);
        PlayerPrefs.SetInt("Level52", 0);
        PlayerPrefs.SetInt("Level53", 0);
        PlayerPrefs.SetInt("Level54", 0);
        PlayerPrefs.SetInt("Level55", 0);
        PlayerPrefs.SetInt("Level56", 0);
        PlayerPrefs.SetInt("Level57", 0);
        PlayerPrefs.SetInt("Level58", 0);
        PlayerPrefs.SetInt("Level59", 0);
        PlayerPrefs.SetInt("Level60", 0);
        UpdateLevels();

        #endregion
    }
    /// <summary>
    /// Sets Level1 to Level20 and Level51 to Level60 to 1, leaving Level21 to Level50 as stored,
    /// then redraws the level grid once.
    /// </summary>
    void UnlockAllLevelsDebug()
    {
        #region Level Unlocks
        PlayerPrefs.SetInt("Level1", 1);
        PlayerPrefs.SetInt("Level2", 1);
        PlayerPrefs.SetInt("Level3", 1);
        PlayerPrefs.SetInt("Level4", 1);
        PlayerPrefs.SetInt("Level5", 1);
        PlayerPrefs.SetInt("Level6", 1);
        PlayerPrefs.SetInt("Level7", 1);
        PlayerPrefs.SetInt("Level8", 1);
        PlayerPrefs.SetInt("Level9", 1);
        PlayerPrefs.SetInt("Level10", 1);
        PlayerPrefs.SetInt("Level11", 1);
        PlayerPrefs.SetInt("Level12", 1);
        PlayerPrefs.SetInt("Level13", 1);
        PlayerPrefs.SetInt("Level14", 1);
        PlayerPrefs.SetInt("Level15", 1);
        PlayerPrefs.SetInt("Level16", 1);
        PlayerPrefs.SetInt("Level17", 1);
        PlayerPrefs.SetInt("Level18", 1);
        PlayerPrefs.SetInt("Level19", 1);
        PlayerPrefs.SetInt("Level20", 1);
        PlayerPrefs.SetInt("Level51", 1);
        PlayerPrefs.SetInt("Level52", 1);
        PlayerPrefs.SetInt("Level53", 1);
        PlayerPrefs.SetInt("Level54", 1);
        PlayerPrefs.SetInt("Level55", 1);
        PlayerPrefs.SetInt("Level56", 1);
        PlayerPrefs.SetInt("Level57", 1);
        PlayerPrefs.SetInt("Level58", 1);
        PlayerPrefs.SetInt("Level59", 1);
        PlayerPrefs.SetInt("Level60", 1);
        UpdateLevels();
        #endregion
    }
}
