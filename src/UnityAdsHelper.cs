using UnityEngine;
using System;
using UnityEngine.Advertisements;

public class UnityAdsHelper : MonoBehaviour
{
	#region Inspector Properties
	public GameInfo iOS;						// iOS Game Information
	public GameInfo android;					// Android Game Information
	
	public bool disableTestMode;				// Workaround to optionally disable test mode
	
	public bool showInfoLogs;					// Check to display info logs
	public bool showDebugLogs;					// Check to display debug logs
	public bool showWarningLogs = true;			// Check to display warning logs
	public bool showErrorLogs = true;			// Check to display error logs
	#endregion
	
	#region MonoBehavior Methods
	protected void Awake()
	{
        // The Android game info is used on every platform. The iOS field is not read here.
        string gameID = android.GetGameID();

        if (!Advertisement.isSupported)
        {
            Debug.LogWarning("Unity Ads is not supported on the current platform.");
        }
        else if (string.IsNullOrEmpty(gameID))
        {
            Debug.LogError("A valid game ID is required to initialize Unity Ads.");
        }
        else
        {
            // Allow Unity Ads to cache the ad content ahead of time
            Advertisement.allowPrecache = true;
			
			// Set the minimum required debug level
			Advertisement.debugLevel = Advertisement.DebugLevel.NONE;
			
			// Each flag is OR'd onto NONE, so any mix of log levels can be switched on.
			if (showInfoLogs) Advertisement.debugLevel |= Advertisement.DebugLevel.INFO;
			if (showDebugLogs) Advertisement.debugLevel |= Advertisement.DebugLevel.DEBUG;
			if (showWarningLogs) Advertisement.debugLevel |= Advertisement.DebugLevel.WARNING;
			if (showErrorLogs) Advertisement.debugLevel |= Advertisement.DebugLevel.ERROR;
			
			// Determine if we should use test mode
			bool testMode = Debug.isDebugBuild && !disableTestMode;
			
            // Initialize Unity Ads
            Debug.Log(string.Format("Initializing Unity Ads for game ID {0} with test mode {1}...", gameID, testMode ? "enabled" : "disabled"));
            Advertisement.Initialize(gameID, testMode);
        }
	}
	#endregion
	
	#region Static Methods
	/// <summary>
	/// Determines whether this instance is initialized.
	/// </summary>
	/// <returns><c>true</c> if this instance is initialized; otherwise, <c>false</c>.</returns>
	public static bool isInitialized
	{
		get { return Advertisement.isInitialized; }
	}
	
	/// <summary>
	/// Determines whether an ad placement zone is ready to show an ad.
	/// </summary>
	/// <returns><c>true</c> if an ad placement zone is ready to show an ad; otherwise, <c>false</c>.</returns>
	/// <param name="zone">Optional zone that is an zone to place the ad.</param>
	public static bool isReady(string zone = null)
	{
		// Unity Ads has difficulty dealing with empty string zones
		if (string.IsNullOrEmpty(zone)) zone = null;

		return Advertisement.isReady(zone);
	}
	
	/// <summary>
	/// Shows the ad for the specified zone, pausing the game based on the value of pauseGameDuringAd.
	/// </summary>
	/// <returns><c>true</c>, if ad was shown, <c>false</c> otherwise.</returns>
	/// <param name="zone">Optional zone that is an zone to place the ad.</param>
	/// <param name="pauseGameDuringAd">Optional value to determine if the game should pause during the ad.
	/// Default is <c>true</c>.</param>
	public static bool ShowAd(string zone = null, bool pauseGameDuringAd = true)
	{
		// Unity Ads has difficulty dealing with empty string zones
		if (string.IsNullOrEmpty(zone)) zone = null;
		
		// If no ad is ready, this returns false and no result callback ever runs. Any pending
		// MenuManager reward flag stays set.
		if (!Advertisement.isReady(zone))
		{
            Debug.LogWarning(string.Format("The ad placement zone ({0}) is not ready. Unable to show ad.", zone == null ? "default" : zone));
			return false;
		}
		
		ShowOptions options = new ShowOptions();
		options.pause = pauseGameDuringAd;
		// Rewards are granted only through this callback, after Unity Ads reports the result.
		options.resultCallback = HandleShowResult;
		
		Advertisement.Show(zone, options);
		
		return true;
	}
	#endregion

    /// <summary>
    /// Handle the result for the video
    /// </summary>
    /// <param name="result">Result.</param>
    public static void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // Only one reward is granted per finished video, checked in this order: oil, then
                // repair, then coins. Clearing the used flag keeps the next video from repeating
                // it.
                if(MenuManager.videoOil)
                {
                    PlayerPrefs.SetInt("Oil", 100);
                    MenuManager.videoOil = false;
                    MenuManager.oilDone = true;
                }
                else if(MenuManager.videoRepair)
                {
                    PlayerPrefs.SetInt("Car1Duration", 100);
                    PlayerPrefs.SetInt("Car2Duration", 100);
                    PlayerPrefs.SetInt("Car3Duration", 100);
                    PlayerPrefs.SetInt("Car4Duration", 100);
                    PlayerPrefs.SetInt("Car5Duration", 100);
                    MenuManager.videoRepair = false;
                    MenuManager.repairDone = true;
                }
                else
                {
                    // Adds 100 to the current balance, for example 250 becomes 350.
                    PlayerPrefs.SetInt("Coin", (PlayerPrefs.GetInt("Coin") + 100));
                }
                break;
            // Skipped or failed videos grant nothing and clear videoOil and videoRepair.
            case ShowResult.Skipped:
            case ShowResult.Failed:
                MenuManager.videoOil = false;
                MenuManager.videoRepair = false;
                break;
        }
    }
	
	#region Nested Types
	[Serializable]
	public struct GameInfo
	{
		[SerializeField]
		string _gameID;							// Game ID
		
		[SerializeField]
		string _testGameID;						// Test Game ID
		
		/// <summary>
		/// In debug builds the test ID is used whenever it is set. Otherwise the live ID is
		/// returned.
		/// </summary>
		public string GetGameID() { return Debug.isDebugBuild && !string.IsNullOrEmpty(_testGameID) ? _testGameID : _gameID; }
	}
	#endregion
}
