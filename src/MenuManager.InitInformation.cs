/*
 * Resets the saved game profile by writing a fixed set of default integers into PlayerPrefs,
 * covering car flags, the equipped car, car durations and upgrades, oil, audio, control, coins,
 * progress and stars for 50 levels, and tire and texture values per car. Each SetInt overwrites
 * any value already stored under its key, so calling InitInformation wipes existing progress
 * rather than only filling in missing keys. The partial class also declares the MenuStates enum of
 * menu screens, with the level screens grouped in tens.
 */
using UnityEngine;

public partial class MenuManager : MonoBehaviour {

    /// <summary>
    /// Writes every default unconditionally; PlayerPrefs holds the values in memory until Unity
    /// saves them to disk on PlayerPrefs.Save or a normal quit, so a crash right after this call
    /// can lose them.
    /// </summary>
    private void InitInformation()
    {
        PlayerPrefs.SetInt("Connected", 0);
        // Car1 is set to 1 and Car2 to Car5 to 0, so car 1 is the only one of the five marked.
        PlayerPrefs.SetInt("Car1", 1);
        PlayerPrefs.SetInt("Car2", 0);
        PlayerPrefs.SetInt("Car3", 0);
        PlayerPrefs.SetInt("Car4", 0);
        PlayerPrefs.SetInt("Car5", 0);

        //Equipped values
        PlayerPrefs.SetInt("CarToShow", 1);   
        // ChosenCar matches CarToShow and the Car1 flag above, so all three start on car 1.
        PlayerPrefs.SetInt("ChosenCar", 1);
        //Durations
        PlayerPrefs.SetInt("Car1Duration", 100);
        PlayerPrefs.SetInt("Car2Duration", 100);
        PlayerPrefs.SetInt("Car3Duration", 100);
        PlayerPrefs.SetInt("Car4Duration", 100);
        PlayerPrefs.SetInt("Car5Duration", 100);
        // Oil and every CarNDuration start at 100, the same value UnityAdsHelper.HandleShowResult
        // restores for them after a finished video.
        PlayerPrefs.SetInt("Oil", 100);
        //Engine upgrades
        PlayerPrefs.SetInt("Car1Engine", 0);
        // Engine, Suspension and Manouvre values start at 0 for all five cars; PlayerPrefs keys
        // must match their readers character for character, so the spelling here cannot change on
        // its own.
        PlayerPrefs.SetInt("Car1Suspension", 0);
        PlayerPrefs.SetInt("Car1Manouvre", 0);
        PlayerPrefs.SetInt("Car2Engine", 0);
        PlayerPrefs.SetInt("Car2Suspension", 0);
        PlayerPrefs.SetInt("Car2Manouvre", 0);
        PlayerPrefs.SetInt("Car3Engine", 0);
        PlayerPrefs.SetInt("Car3Suspension", 0);
        PlayerPrefs.SetInt("Car3Manouvre", 0);
        PlayerPrefs.SetInt("Car4Engine", 0);
        PlayerPrefs.SetInt("Car4Suspension", 0);
        PlayerPrefs.SetInt("Car4Manouvre", 0);
        PlayerPrefs.SetInt("Car5Engine", 0);
        PlayerPrefs.SetInt("Car5Suspension", 0);
        PlayerPrefs.SetInt("Car5Manouvre", 0);
        PlayerPrefs.SetInt("Audio", 5);
        PlayerPrefs.SetInt("Control", 1);
        // Coin starts at 100; HandleShowResult adds 100 to this key after a finished video when
        // neither videoOil nor videoRepair is set, so a fresh profile reaches 200 after one such
        // video.
        PlayerPrefs.SetInt("Coin", 100);
        //Levels
        PlayerPrefs.SetInt("Level", 1);
        // Level is set to 1 while Level1 to Level50 all start at 0, one key for each of the 50
        // levels spread across the five Level_ menu screens.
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
        PlayerPrefs.SetInt("Level22", 0);
        PlayerPrefs.SetInt("Level23", 0);
        PlayerPrefs.SetInt("Level24", 0);
        PlayerPrefs.SetInt("Level25", 0);
        PlayerPrefs.SetInt("Level26", 0);
        PlayerPrefs.SetInt("Level27", 0);
        PlayerPrefs.SetInt("Level28", 0);
        PlayerPrefs.SetInt("Level29", 0);
        PlayerPrefs.SetInt("Level30", 0);

        PlayerPrefs.SetInt("Level31", 0);
        PlayerPrefs.SetInt("Level32", 0);
        PlayerPrefs.SetInt("Level33", 0);
        PlayerPrefs.SetInt("Level34", 0);
        PlayerPrefs.SetInt("Level35", 0);
        PlayerPrefs.SetInt("Level36", 0);
        PlayerPrefs.SetInt("Level37", 0);
        PlayerPrefs.SetInt("Level38", 0);
        PlayerPrefs.SetInt("Level39", 0);
        PlayerPrefs.SetInt("Level40", 0);

        PlayerPrefs.SetInt("Level41", 0);
        PlayerPrefs.SetInt("Level42", 0);
        PlayerPrefs.SetInt("Level43", 0);
        PlayerPrefs.SetInt("Level44", 0);
        PlayerPrefs.SetInt("Level45", 0);
        PlayerPrefs.SetInt("Level46", 0);
        PlayerPrefs.SetInt("Level47", 0);
        PlayerPrefs.SetInt("Level48", 0);
        PlayerPrefs.SetInt("Level49", 0);
        PlayerPrefs.SetInt("Level50", 0);
        
        //Stars
        PlayerPrefs.SetInt("Star1", 0);
        // Like Star1, Star2 to Star50 all start at 0, one key per level to match the 50 Level
        // keys.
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
        //Car Stats
        PlayerPrefs.SetInt("Car1Tire", 3);
        // Like Car1Tire, every car's tire value starts at 3.
        PlayerPrefs.SetInt("Car2Tire", 3);
        PlayerPrefs.SetInt("Car3Tire", 3);
        PlayerPrefs.SetInt("Car4Tire", 3);
        PlayerPrefs.SetInt("Car5Tire", 3);

        // Each of the five cars starts with texture value 1.
        PlayerPrefs.SetInt("Car1Texture", 1);
        PlayerPrefs.SetInt("Car2Texture", 1);
        PlayerPrefs.SetInt("Car3Texture", 1);
        PlayerPrefs.SetInt("Car4Texture", 1);
        PlayerPrefs.SetInt("Car5Texture", 1);
    }

    /// <summary>
    /// Menu screens the manager can show; the five Level_ entries split the 50 levels into pages of
    /// ten, so level 23 belongs to Level_21_30.
    /// </summary>
    private enum MenuStates
    {
        MainMenu,
        Profile,
        Settings,
        Level_1_10,
        Level_11_20,
        Level_21_30,
        Level_31_40,
        Level_41_50,
    }
}
