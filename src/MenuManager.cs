/*
 * Holds the state of the main menu in one component. It keeps a language code that every instance
 * shares, scene objects set in the inspector, counters for each car and each level, and the
 * widgets of the upgrade dialog. The other parts of this partial class can read and write all of
 * it. CloseModal hides the dialog and clears every flag tied to it in one step. ChangeLanguage
 * switches the static code between "en" and "tr" and then tells each Language component in
 * langList to refresh. langList must be filled before that call, because the loop dereferences it.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class MenuManager : MonoBehaviour 
{
	/// <summary>
	/// Static, so every MenuManager and any other script reads the same value without needing a
	/// reference. Only ChangeLanguage writes it here. It toggles "en" to "tr" and "tr" to "en".
	/// Null or any other code resets it to "en".
	/// </summary>
	public static string language = "en";
	private UnityAdsHelper unityAdScript;

	/// <summary>
	/// The initializer only creates three empty slots. When the component loads, Unity's serializer
	/// replaces this array with whatever the inspector holds, so the count of three is not enforced
	/// at runtime. LoadingScreenTR below works the same way.
	/// </summary>
	public GameObject [] LoadingScreen = new GameObject[3];
	public GameObject [] LoadingScreenTR = new GameObject[3];
	public GameObject menuControlObject;
	public Text modalTitle;
	public int pageIndex;
	private MenuStates menuState;
	public int firstTime;
	/// <summary>
	/// Fields marked HideInInspector stay public and serialized, so other scripts can still assign
	/// them. They just do not appear in the inspector, so they must be set in code.
	/// </summary>
	[HideInInspector]
	public GameObject mainMenuPanel;
	[HideInInspector]
	public GameObject profilePanel;
	[HideInInspector]
	public GameObject settingsPanel;
	[HideInInspector]
	public GameObject levelScroll;
	[HideInInspector]
	public GameObject level_1_10;
	[HideInInspector]
	public GameObject level_11_20;
	[HideInInspector]
	public GameObject level_21_30;
	[HideInInspector]
	public GameObject level_31_40;
	[HideInInspector]
	public GameObject level_41_50;
	[HideInInspector]
	public GameObject modalWindow;
	/// <summary>
	/// Hides the upgrade dialog and clears the alert flag together. Code that tests alert then
	/// never sees the dialog as open after it has been closed. The refill and video flags the
	/// dialog set are cleared with it.
	/// </summary>
	public void CloseModal()
	{
		// The dialog is hidden before the flags are cleared, and both happen in the same call. No
		// frame can show the dialog open while alert reads false.
		this.modalWindow.SetActive(false);
		this.alert = false;
		// These two are per-instance flags. The video flags below are static, so clearing those
		// resets them for every reader of MenuManager.videoOil and MenuManager.videoRepair, not
		// just this object.
		this.oilFromGame = false;
		this.repairFromGame = false;
		videoOil = false;
		videoRepair = false;
	}

	[HideInInspector]
	public GameObject bglowright;
	[HideInInspector]
	public GameObject modification; 

	/// <summary>
	/// Car1 to Car5 start a numbering from one to five that every per-car group below repeats. A
	/// sixth car needs a new field in each group: duration, engine, suspension, manouvre, tire and
	/// texture.
	/// </summary>
	[HideInInspector]
	public int Car1;
	[HideInInspector]
	public int Car2;
	[HideInInspector]
	public int Car3;
	[HideInInspector]
	public int Car4;
	[HideInInspector]
	public int Car5;

	/// <summary>
	/// CarToShow and ChosenCar are separate ints. The car on display and the selected car can
	/// therefore differ.
	/// </summary>
	[HideInInspector]
	public int CarToShow;
	[HideInInspector]
	public int ChosenCar;
	[HideInInspector]
	public int Car1Duration;
	[HideInInspector]
	public int Car2Duration;
	[HideInInspector]
	public int Car3Duration;
	[HideInInspector]
	public int Car4Duration;
	[HideInInspector]
	public int Car5Duration;
	[HideInInspector]
	public int Oil;
	
	/// <summary>
	/// Each car has three separate stat counters. The dialog has three indicator images for each
	/// stat (engineUpg1 to engineUpg3, and likewise for suspension and manouvre).
	/// </summary>
	[HideInInspector]
	public int Car1Engine;
	[HideInInspector]
	public int Car1Suspension;
	[HideInInspector]
	public int Car1Manouvre;
	[HideInInspector]
	public int Car2Engine;
	[HideInInspector]
	public int Car2Suspension;
	[HideInInspector]
	public int Car2Manouvre;
	[HideInInspector]
	public int Car3Engine;
	[HideInInspector]
	public int Car3Suspension;
	[HideInInspector]
	public int Car3Manouvre;
	[HideInInspector]
	public int Car4Engine;
	[HideInInspector]
	public int Car4Suspension;
	[HideInInspector]
	public int Car4Manouvre;
	[HideInInspector]
	public int Car5Engine;
	[HideInInspector]
	public int Car5Suspension;
	[HideInInspector]
	public int Car5Manouvre;
	/// <summary>
	/// Audio is an int rather than a bool, so it can hold more than on and off. There are five
	/// audioBar images further down.
	/// </summary>
	[HideInInspector]
	public int Audio;
	[HideInInspector]
	public int Control;
	[HideInInspector]
	public int Coin;
	[HideInInspector]
	public int Level;
	/// <summary>
	/// Star1 to Star50 give one int per level number, paired by index with level1 to level50 and
	/// Level1Lock to Level50Lock.
	/// </summary>
	[HideInInspector]
	public int Star1;
	[HideInInspector]
	public int Star2;
	[HideInInspector]
	public int Star3;
	[HideInInspector]
	public int Star4;
	[HideInInspector]
	public int Star5;
	[HideInInspector]
	public int Star6;
	[HideInInspector]
	public int Star7;
	[HideInInspector]
	public int Star8;
	[HideInInspector]
	public int Star9;
	[HideInInspector]
	public int Star10;
	[HideInInspector]
	public int Star11;
	[HideInInspector]
	public int Star12;
	[HideInInspector]
	public int Star13;
	[HideInInspector]
	public int Star14;
	[HideInInspector]
	public int Star15;
	[HideInInspector]
	public int Star16;
	[HideInInspector]
	public int Star17;
	[HideInInspector]
	public int Star18;
	[HideInInspector]
	public int Star19;
	[HideInInspector]
	public int Star20;
	[HideInInspector]
	public int Star21;
	[HideInInspector]
	public int Star22;
	[HideInInspector]
	public int Star23;
	[HideInInspector]
	public int Star24;
	[HideInInspector]
	public int Star25;
	[HideInInspector]
	public int Star26;
	[HideInInspector]
	public int Star27;
	[HideInInspector]
	public int Star28;
	[HideInInspector]
	public int Star29;
	[HideInInspector]
	public int Star30;
	[HideInInspector]
	public int Star31;
	[HideInInspector]
	public int Star32;
	[HideInInspector]
	public int Star33;
	[HideInInspector]
	public int Star34;
	[HideInInspector]
	public int Star35;
	[HideInInspector]
	public int Star36;
	[HideInInspector]
	public int Star37;
	[HideInInspector]
	public int Star38;
	[HideInInspector]
	public int Star39;
	[HideInInspector]
	public int Star40;
	[HideInInspector]
	public int Star41;
	[HideInInspector]
	public int Star42;
	[HideInInspector]
	public int Star43;
	[HideInInspector]
	public int Star44;
	[HideInInspector]
	public int Star45;
	[HideInInspector]
	public int Star46;
	[HideInInspector]
	public int Star47;
	[HideInInspector]
	public int Star48;
	[HideInInspector]
	public int Star49;
	[HideInInspector]
	public int Star50;
	[HideInInspector]
	public int Car1Tire;
	[HideInInspector]
	public int Car2Tire;
	[HideInInspector]
	public int Car3Tire;
	[HideInInspector]
	public int Car4Tire;
	[HideInInspector]
	public int Car5Tire;
	[HideInInspector]
	public int Car1Texture;
	[HideInInspector]
	public int Car2Texture;
	[HideInInspector]
	public int Car3Texture;
	[HideInInspector]
	public int Car4Texture;
	[HideInInspector]
	public int Car5Texture;
	/// <summary>
	/// These are Transforms in the scene, not prefabs. Moving them moves the objects that are
	/// already placed.
	/// </summary>
	[HideInInspector]
	public Transform carPosTransform;
	[HideInInspector]
	public Transform sceneTransform;
	[HideInInspector]
	public GameObject carLockSign;
	
	
	public GameObject NewGUI;
	public GameObject LastLevelObject;
	/// <summary>
	/// Stored apart from LevelPanel itself, so the vector can be set in the inspector.
	/// </summary>
	public Vector3 LevelPanelVector;
	public RectTransform LevelPanel;
	private GameObject car1;
	private GameObject car2;
	private GameObject car3;
	private GameObject car4;
	private GameObject car5;
	/// <summary>
	/// The size of wheels is fixed by whatever assigns it. No length is given here.
	/// </summary>
	private GameObject[] wheels;
	/// <summary>
	/// These level images are private and not serialized, so they stay null until code in this
	/// class looks them up.
	/// </summary>
	private Image level1;
	private Image level2;
	private Image level3;
	private Image level4;
	private Image level5;
	private Image level6;
	private Image level7;
	private Image level8;
	private Image level9;
	private Image level10;
	private Image level11;
	private Image level12;
	private Image level13;
	private Image level14;
	private Image level15;
	private Image level16;
	private Image level17;
	private Image level18;
	private Image level19;
	private Image level20;
	private Image level21;
	private Image level22;
	private Image level23;
	private Image level24;
	private Image level25;
	private Image level26;
	private Image level27;
	private Image level28;
	private Image level29;
	private Image level30;
	private Image level31;
	private Image level32;
	private Image level33;
	private Image level34;
	private Image level35;
	private Image level36;
	private Image level37;
	private Image level38;
	private Image level39;
	private Image level40;
	private Image level41;
	private Image level42;
	private Image level43;
	private Image level44;
	private Image level45;
	private Image level46;
	private Image level47;
	private Image level48;
	private Image level49;
	private Image level50;
	/// <summary>
	/// The star images run from 1 to 60, while the level, text and lock groups run from 1 to 50.
	/// Code that indexes them together must stay within the shorter range.
	/// </summary>
	private Image level1star;
	private Image level2star;
	private Image level3star;
	private Image level4star;
	private Image level5star;
	private Image level6star;
	private Image level7star;
	private Image level8star;
	private Image level9star;
	private Image level10star;
	private Image level11star;
	private Image level12star;
	private Image level13star;
	private Image level14star;
	private Image level15star;
	private Image level16star;
	private Image level17star;
	private Image level18star;
	private Image level19star;
	private Image level20star;
	private Image level21star;
	private Image level22star;
	private Image level23star;
	private Image level24star;
	private Image level25star;
	private Image level26star;
	private Image level27star;
	private Image level28star;
	private Image level29star;
	private Image level30star;
	private Image level31star;
	private Image level32star;
	private Image level33star;
	private Image level34star;
	private Image level35star;
	private Image level36star;
	private Image level37star;
	private Image level38star;
	private Image level39star;
	private Image level40star;
	private Image level41star;
	private Image level42star;
	private Image level43star;
	private Image level44star;
	private Image level45star;
	private Image level46star;
	private Image level47star;
	private Image level48star;
	private Image level49star;
	private Image level50star;
	private Image level51star;
	private Image level52star;
	private Image level53star;
	private Image level54star;
	private Image level55star;
	private Image level56star;
	private Image level57star;
	private Image level58star;
	private Image level59star;
	private Image level60star;

	//level text objects
	private Text level1text;
	private Text level2text;
	private Text level3text;
	private Text level4text;
	private Text level5text;
	private Text level6text;
	private Text level7text;
	private Text level8text;
	private Text level9text;
	private Text level10text;
	private Text level11text;
	private Text level12text;
	private Text level13text;
	private Text level14text;
	private Text level15text;
	private Text level16text;
	private Text level17text;
	private Text level18text;
	private Text level19text;
	private Text level20text;
	private Text level21text;
	private Text level22text;
	private Text level23text;
	private Text level24text;
	private Text level25text;
	private Text level26text;
	private Text level27text;
	private Text level28text;
	private Text level29text;
	private Text level30text;
	private Text level31text;
	private Text level32text;
	private Text level33text;
	private Text level34text;
	private Text level35text;
	private Text level36text;
	private Text level37text;
	private Text level38text;
	private Text level39text;
	private Text level40text;
	private Text level41text;
	private Text level42text;
	private Text level43text;
	private Text level44text;
	private Text level45text;
	private Text level46text;
	private Text level47text;
	private Text level48text;
	private Text level49text;
	private Text level50text;
	
	//Locks
	public GameObject Level1Lock;
	/// <summary>
	/// The lock objects are public and set in the inspector, unlike the private level images above.
	/// An empty slot here stays null.
	/// </summary>
	public GameObject Level2Lock;
	public GameObject Level3Lock;
	public GameObject Level4Lock;
	public GameObject Level5Lock;
	public GameObject Level6Lock;
	public GameObject Level7Lock;
	public GameObject Level8Lock;
	public GameObject Level9Lock;
	public GameObject Level10Lock;
	public GameObject Level11Lock;
	public GameObject Level12Lock;
	public GameObject Level13Lock;
	public GameObject Level14Lock;
	public GameObject Level15Lock;
	public GameObject Level16Lock;
	public GameObject Level17Lock;
	public GameObject Level18Lock;
	public GameObject Level19Lock;
	public GameObject Level20Lock;
	public GameObject Level21Lock;
	public GameObject Level22Lock;
	public GameObject Level23Lock;
	public GameObject Level24Lock;
	public GameObject Level25Lock;
	public GameObject Level26Lock;
	public GameObject Level27Lock;
	public GameObject Level28Lock;
	public GameObject Level29Lock;
	public GameObject Level30Lock;
	public GameObject Level31Lock;
	public GameObject Level32Lock;
	public GameObject Level33Lock;
	public GameObject Level34Lock;
	public GameObject Level35Lock;
	public GameObject Level36Lock;
	public GameObject Level37Lock;
	public GameObject Level38Lock;
	public GameObject Level39Lock;
	public GameObject Level40Lock;
	public GameObject Level41Lock;
	public GameObject Level42Lock;
	public GameObject Level43Lock;
	public GameObject Level44Lock;
	public GameObject Level45Lock;
	public GameObject Level46Lock;
	public GameObject Level47Lock;
	public GameObject Level48Lock;
	public GameObject Level49Lock;
	public GameObject Level50Lock;

	
	//Tyre Locks
	public GameObject t1Lock;
	/// <summary>
	/// t1Lock to t10Lock, tT1 to tT10 and bGT1 to bGT10 form three groups of ten. t1 to t50 and bG1
	/// to bG50 below form two groups of fifty.
	/// </summary>
	public GameObject t2Lock;
	public GameObject t3Lock;
	public GameObject t4Lock;
	public GameObject t5Lock;
	public GameObject t6Lock;
	public GameObject t7Lock;
	public GameObject t8Lock;
	public GameObject t9Lock;
	public GameObject t10Lock;
	

	public GameObject tT1;
	public GameObject tT2;
	public GameObject tT3;
	public GameObject tT4;
	public GameObject tT5;
	public GameObject tT6;
	public GameObject tT7;
	public GameObject tT8;
	public GameObject tT9;
	public GameObject tT10;

	public GameObject t1;
	public GameObject t2;
	public GameObject t3;
	public GameObject t4;
	public GameObject t5;
	public GameObject t6;
	public GameObject t7;
	public GameObject t8;
	public GameObject t9;
	public GameObject t10;
	public GameObject t11;
	public GameObject t12;
	public GameObject t13;
	public GameObject t14;
	public GameObject t15;
	public GameObject t16;
	public GameObject t17;
	public GameObject t18;
	public GameObject t19;
	public GameObject t20;
	public GameObject t21;
	public GameObject t22;
	public GameObject t23;
	public GameObject t24;
	public GameObject t25;
	public GameObject t26;
	public GameObject t27;
	public GameObject t28;
	public GameObject t29;
	public GameObject t30;
	public GameObject t31;
	public GameObject t32;
	public GameObject t33;
	public GameObject t34;
	public GameObject t35;
	public GameObject t36;
	public GameObject t37;
	public GameObject t38;
	public GameObject t39;
	public GameObject t40;
	public GameObject t41;
	public GameObject t42;
	public GameObject t43;
	public GameObject t44;
	public GameObject t45;
	public GameObject t46;
	public GameObject t47;
	public GameObject t48;
	public GameObject t49;
	public GameObject t50;

	public GameObject bGT1;
	public GameObject bGT2;
	public GameObject bGT3;
	public GameObject bGT4;
	public GameObject bGT5;
	public GameObject bGT6;
	public GameObject bGT7;
	public GameObject bGT8;
	public GameObject bGT9;
	public GameObject bGT10;
	public GameObject bG1;
	public GameObject bG2;
	public GameObject bG3;
	public GameObject bG4;
	public GameObject bG5;
	public GameObject bG6;
	public GameObject bG7;
	public GameObject bG8;
	public GameObject bG9;
	public GameObject bG10;
	public GameObject bG11;
	public GameObject bG12;
	public GameObject bG13;
	public GameObject bG14;
	public GameObject bG15;
	public GameObject bG16;
	public GameObject bG17;
	public GameObject bG18;
	public GameObject bG19;
	public GameObject bG20;
	public GameObject bG21;
	public GameObject bG22;
	public GameObject bG23;
	public GameObject bG24;
	public GameObject bG25;
	public GameObject bG26;
	public GameObject bG27;
	public GameObject bG28;
	public GameObject bG29;
	public GameObject bG30;
	public GameObject bG31;
	public GameObject bG32;
	public GameObject bG33;
	public GameObject bG34;
	public GameObject bG35;
	public GameObject bG36;
	public GameObject bG37;
	public GameObject bG38;
	public GameObject bG39;
	public GameObject bG40;
	public GameObject bG41;
	public GameObject bG42;
	public GameObject bG43;
	public GameObject bG44;
	public GameObject bG45;
	public GameObject bG46;
	public GameObject bG47;
	public GameObject bG48;
	public GameObject bG49;
	public GameObject bG50;


	/// <summary>
	/// lastLevel is a plain int with no bounds check here. The level arrays above cover numbers 1
	/// to 50.
	/// </summary>
	public int lastLevel;
	/// <summary>
	/// alert is set true elsewhere when the dialog opens. CloseModal is the shown place that clears
	/// it, together with hiding modalWindow.
	/// </summary>
	public bool alert;
	
	
	//Profile
	public Text fuelText;
	/// <summary>
	/// This is the only private Text among the profile fields, so it cannot be assigned in the
	/// inspector and must be looked up in code.
	/// </summary>
	private Text fuelInfo;
	public Text fuelCost;
	public Text carNameText;
	public Text coinText;
	public Text serviceText;
	public Text serviceCost;

	//Sound
	private AudioClip click;
	/// <summary>
	/// The sound clips are private and not serialized, so each stays null until code in this class
	/// loads it.
	/// </summary>
	private AudioClip negative;
	private AudioClip positive;
	
	public Image carTexture;
	public Image carTire;
	//MODAL	
	private Image engineUpg1;
	private Image engineUpg2;
	private Image engineUpg3;
	private Image suspensionUpg1;
	private Image suspensionUpg2;
	private Image suspensionUpg3;
	private Image manouvreUpg1;
	private Image manouvreUpg2;
	private Image manouvreUpg3;
	/// <summary>
	/// The three colors are private structs. Until code assigns them they hold Color's default,
	/// which is all zero and therefore transparent black.
	/// </summary>
	private Color upgradedColor;
	private Color notUpgradedColor;
	private Color grayColor;

	/// <summary>
	/// Static, so the chosen upgrade type is shared by every instance. It is not cleared when a new
	/// scene loads, because Unity keeps static fields between scene loads.
	/// </summary>
	public static string upgradeType;
	private int neededCoin;

	/// <summary>
	/// Static fields like this one keep their value across scene loads. A true value left over from
	/// gameplay is still there when the menu scene starts.
	/// </summary>
	public static bool openModalFromGame = false;
	private Text progressText;
	private bool oilFromGame;
	private bool repairFromGame;
	/// <summary>
	/// videoOil and videoRepair are cleared by CloseModal. oilDone and repairDone are not touched
	/// there, so they outlive closing the dialog.
	/// </summary>
	public static bool videoOil;
	public static bool videoRepair;
	public static bool oilDone;
	public static bool repairDone;

	/// <summary>
	/// buy and buyCoinText are private, so code in this class has to find them before use.
	/// </summary>
	private GameObject buy;
	private Text buyCoinText;

	public Text modal_upgradeCost;
	private Text modal_description;
	public Button modal_Button;
	private Button modal_close;
	public GameObject watchVideoButton;
	
	
	/// <summary>
	/// control1 to control4 are four private objects, while Control above holds a single int for
	/// the setting.
	/// </summary>
	private GameObject control1;
	private GameObject control2;
	private GameObject control3;
	private GameObject control4;
	
	//SETTINGS
	//AUDIO
	private Image audioBar1;
	/// <summary>
	/// There are five volume bar images. They are private and filled in code.
	/// </summary>
	private Image audioBar2;
	private Image audioBar3;
	private Image audioBar4;
	private Image audioBar5;

	/// <summary>
	/// CallUpdateLanguages walks this array. It must be non-null and contain no null entries when
	/// ChangeLanguage runs, or the loop throws NullReferenceException.
	/// </summary>
	private Language[] langList;

	/// <summary>
	/// Success calls LoadIOSAchievements. The failure branch is empty, so a failed sign-in leaves
	/// no trace and nothing is retried.
	/// </summary>
	private void OnAuthFinished(ISN_Result res)
	{		
		if(res.IsSucceeded)
		{	
			LoadIOSAchievements();
		} else {
		}
	}

	/// <summary>
	/// Trace of the cases. "en" becomes "tr". "tr" becomes "en". null, "" or "de" skip both returns
	/// and reach the fallback, which sets "en". Each path calls CallUpdateLanguages exactly once,
	/// after the field has been updated.
	/// </summary>
	public void ChangeLanguage()
	{
		// A null code skips both tests and goes straight to the fallback below.
		if (language != null)
		{
			if (language != "tr")
			{
				// A code that is neither "tr" nor "en" fails this test too and falls through to
				// the reset to "en".
				if (language == "en")
				{
					language = "tr";
                    this.CallUpdateLanguages();
					return;
				}
			}
			else
			{
				language = "en";
                this.CallUpdateLanguages();
				return;
			}
		}
		// This is the fallback for null and unknown codes. It makes sure the field ends up holding
		// one of the two supported values.
		language = "en";
        this.CallUpdateLanguages();
	}

    /// <summary>
    /// Must run after language is changed, because each component reads the new value when it
    /// refreshes.
    /// </summary>
    private void CallUpdateLanguages()
    {
        // Inside the loop, the name language refers to the Language component and hides the static
        // string field. To reach the string here, write MenuManager.language.
        foreach (Language language in this.langList)
        {
            // Components refresh in the order they appear in the array. An exception from one of
            // them stops the loop, so the components after it keep the old text.
            language.UpdateLanguage();
        }
    }
}
