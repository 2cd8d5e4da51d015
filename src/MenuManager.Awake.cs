/*
 * Sets up the main menu when its scene loads. It resets the time scale, picks "tr" or "en" from
 * the device language and applies it to every Language object, starts the ad SDK and requests an
 * interstitial, and seeds saved data on the first launch. It then caches references to panels,
 * buttons, texts and images by walking fixed name paths with GameObject.Find,
 * FindGameObjectWithTag and Transform.FindChild, and hides the modal window once its children are
 * found. Only after all of that does it call the init and update methods that fill the menu from
 * saved values, ending with the audio volume and the car name. Every name, tag and nesting level
 * in these lookups must match the scene exactly.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public partial class MenuManager : MonoBehaviour
{
     /// <summary>
     /// Unity calls Awake once per instance when the scene loads, before any Start, so the fields
     /// cached here are set by the time other scripts' Start methods run. GameObject.Find and
     /// FindGameObjectWithTag return only active objects, so every object looked up by name or tag
     /// must be active when the scene loads. A missing child makes FindChild return null, and the
     /// member access after it throws. That stops Awake at that line and skips every later step,
     /// including the update calls at the end.
     /// </summary>
     void Awake()
    {
        // Time.timeScale survives scene loads, and a lost or won level leaves it at 0.01 or 0.001.
        Time.timeScale = 1.0f;
        // Only an exact Turkish system language gives "tr". Every other value, including
        // SystemLanguage.Unknown, falls back to "en". The choice is made again on every load and
        // is not read from saved data here.
        if (Application.systemLanguage == SystemLanguage.Turkish) //cihaz Türkçe ise tr atı
        {
            language = "tr";
        }
        else                                                     //cihaz diğer dilde ise en atı
        {
            language = "en";
        }
        //dil listesi sahnedeki Language type'ındaki tüm objeleri dahil ediyor
        langList = FindObjectsOfType(typeof(Language)) as Language[];
        CallUpdateLanguages(); //dil güncellendiği için tüm objelerin dilini güncellemek için

        // The ad SDK is initialised before the interstitial load request. Because Awake runs on
        // every load of this scene, a new interstitial request is made each time the menu is
        // entered.
        GoogleMobileAd.Init();
        GoogleMobileAd.LoadInterstitialAd();

        // "Inited" is a first-run flag. InitInformation runs only while the key is absent, which
        // is the first launch or any launch after PlayerPrefs were cleared.
        if (!PlayerPrefs.HasKey("Inited"))
        {
            InitInformation();
            // The flag is written after InitInformation returns. If that call throws, the key
            // stays unset and the next launch runs the seeding again.
            PlayerPrefs.SetInt("Inited", 1);
        }
        // mainMenuPanel points at BGTOP, not at MainMenuNew itself. Many later paths start from
        // it, and carLockSign and the buy button go back up through its parent to reach
        // CarModelArea.
        mainMenuPanel = GameObject.Find("MainMenuNew").transform.FindChild("BGTOP").gameObject;
        bglowright = GameObject.Find("MainMenuNew").transform.FindChild("BGLOWRIGHT").gameObject;
        // modification is ScrollShop under NewGUI/Scrolls. The three groups of upgrade images
        // further down are read from its Brake, Suspension and Steer children.
        modification = GameObject.Find("NewGUI").transform.FindChild("Scrolls").FindChild("ScrollShop").gameObject;
        // carNameText is the text inside BGTOP's CarName child, and UpdateCarName at the end runs
        // only after it is set.
        carNameText = mainMenuPanel.transform.FindChild("CarName").FindChild("CarNameText").GetComponent<Text>();
        // A tag lookup returns one active object with that tag. If several objects share a tag,
        // which one comes back is not fixed, so each of these tags should sit on a single object.
        profilePanel = GameObject.FindGameObjectWithTag("ProfilePanel");
        settingsPanel = GameObject.FindGameObjectWithTag("SettingsPanel");
        // The modal window must be active when the scene loads, because Find skips inactive
        // objects. It is hidden only after the four children below have been cached.
        modalWindow = GameObject.Find("ModalWindow");
        // The four modal controls share the Panel/BG path, so renaming either level breaks all
        // four lookups together.
        modal_Button = modalWindow.transform.FindChild("Panel").FindChild("BG").FindChild("WatchVideoButton").GetComponent<Button>();
        modal_description = modalWindow.transform.FindChild("Panel").FindChild("BG").FindChild("Description").GetComponent<Text>();
        modal_close = modalWindow.transform.FindChild("Panel").FindChild("BG").FindChild("Close").GetComponent<Button>();
        progressText = modalWindow.transform.FindChild("Panel").FindChild("BG").FindChild("Progress").GetComponent<Text>();
        // The progress label starts empty and hidden, so the window never opens showing text left
        // over from the scene file.
        progressText.text = string.Empty;
        progressText.gameObject.SetActive(false);
        // The references cached above stay valid while the object is inactive, so the window can
        // be shown again through modalWindow without another search.
        modalWindow.SetActive(false);

        // The tagged settings panel contains a child that is also named SettingsPanel, and the
        // four control objects sit under its Control child. UpdateControlSection at the end runs
        // after all four are set.
        control1 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control1").gameObject;
        control2 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control2").gameObject;
        control3 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control3").gameObject;
        control4 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Control").FindChild("Control4").gameObject;


        // The five audio bars are Image components under Audio/AudioBar, cached before
        // UpdateAudioSection runs at the end.
        audioBar1 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Audio").FindChild("AudioBar").FindChild("AudioBar1").GetComponent<Image>();
        audioBar2 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Audio").FindChild("AudioBar").FindChild("AudioBar2").GetComponent<Image>();
        audioBar3 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Audio").FindChild("AudioBar").FindChild("AudioBar3").GetComponent<Image>();
        audioBar4 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Audio").FindChild("AudioBar").FindChild("AudioBar4").GetComponent<Image>();
        audioBar5 = settingsPanel.transform.FindChild("SettingsPanel").FindChild("Audio").FindChild("AudioBar").FindChild("AudioBar5").GetComponent<Image>();

        // Level_1_10 holds the button images for levels 1 to 10, and LevelScroll holds the star
        // images for levels 1 to 60. Both tags must be on active objects.
        level_1_10 = GameObject.FindGameObjectWithTag("Level_1_10");
        levelScroll = GameObject.FindGameObjectWithTag("LevelScroll");


        // Each level image is the LevelN child of its group's Panel. level10 is cached further
        // down, but still before its text lookup, which is the only order this needs.
        level1 = level_1_10.transform.FindChild("Panel").FindChild("Level1").gameObject.GetComponent<Image>();
        level2 = level_1_10.transform.FindChild("Panel").FindChild("Level2").gameObject.GetComponent<Image>();
        level3 = level_1_10.transform.FindChild("Panel").FindChild("Level3").gameObject.GetComponent<Image>();
        level4 = level_1_10.transform.FindChild("Panel").FindChild("Level4").gameObject.GetComponent<Image>();
        level5 = level_1_10.transform.FindChild("Panel").FindChild("Level5").gameObject.GetComponent<Image>();
        level6 = level_1_10.transform.FindChild("Panel").FindChild("Level6").gameObject.GetComponent<Image>();
        level7 = level_1_10.transform.FindChild("Panel").FindChild("Level7").gameObject.GetComponent<Image>();
        level8 = level_1_10.transform.FindChild("Panel").FindChild("Level8").gameObject.GetComponent<Image>();
        level9 = level_1_10.transform.FindChild("Panel").FindChild("Level9").gameObject.GetComponent<Image>();



        // Star images for levels 1 to 50 sit at Levels/LEVELBGn/LEVELn/StarLn, with the same n in
        // all three names.
        level1star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG1").FindChild("LEVEL1").FindChild("StarL1").gameObject.GetComponent<Image>();
        level2star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG2").FindChild("LEVEL2").FindChild("StarL2").gameObject.GetComponent<Image>();
        level3star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG3").FindChild("LEVEL3").FindChild("StarL3").gameObject.GetComponent<Image>();
        level4star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG4").FindChild("LEVEL4").FindChild("StarL4").gameObject.GetComponent<Image>();
        level5star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG5").FindChild("LEVEL5").FindChild("StarL5").gameObject.GetComponent<Image>();
        level6star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG6").FindChild("LEVEL6").FindChild("StarL6").gameObject.GetComponent<Image>();
        level7star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG7").FindChild("LEVEL7").FindChild("StarL7").gameObject.GetComponent<Image>();
        level8star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG8").FindChild("LEVEL8").FindChild("StarL8").gameObject.GetComponent<Image>();
        level9star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG9").FindChild("LEVEL9").FindChild("StarL9").gameObject.GetComponent<Image>();
        level10star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG10").FindChild("LEVEL10").FindChild("StarL10").gameObject.GetComponent<Image>();
        level11star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG11").FindChild("LEVEL11").FindChild("StarL11").gameObject.GetComponent<Image>();
        level12star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG12").FindChild("LEVEL12").FindChild("StarL12").gameObject.GetComponent<Image>();
        level13star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG13").FindChild("LEVEL13").FindChild("StarL13").gameObject.GetComponent<Image>();
        level14star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG14").FindChild("LEVEL14").FindChild("StarL14").gameObject.GetComponent<Image>();
        level15star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG15").FindChild("LEVEL15").FindChild("StarL15").gameObject.GetComponent<Image>();
        level16star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG16").FindChild("LEVEL16").FindChild("StarL16").gameObject.GetComponent<Image>();
        level17star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG17").FindChild("LEVEL17").FindChild("StarL17").gameObject.GetComponent<Image>();
        level18star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG18").FindChild("LEVEL18").FindChild("StarL18").gameObject.GetComponent<Image>();
        level19star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG19").FindChild("LEVEL19").FindChild("StarL19").gameObject.GetComponent<Image>();
        level20star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG20").FindChild("LEVEL20").FindChild("StarL20").gameObject.GetComponent<Image>();
        level21star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG21").FindChild("LEVEL21").FindChild("StarL21").gameObject.GetComponent<Image>();
        level22star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG22").FindChild("LEVEL22").FindChild("StarL22").gameObject.GetComponent<Image>();
        level23star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG23").FindChild("LEVEL23").FindChild("StarL23").gameObject.GetComponent<Image>();
        level24star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG24").FindChild("LEVEL24").FindChild("StarL24").gameObject.GetComponent<Image>();
        level25star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG25").FindChild("LEVEL25").FindChild("StarL25").gameObject.GetComponent<Image>();
        level26star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG26").FindChild("LEVEL26").FindChild("StarL26").gameObject.GetComponent<Image>();
        level27star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG27").FindChild("LEVEL27").FindChild("StarL27").gameObject.GetComponent<Image>();
        level28star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG28").FindChild("LEVEL28").FindChild("StarL28").gameObject.GetComponent<Image>();
        level29star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG29").FindChild("LEVEL29").FindChild("StarL29").gameObject.GetComponent<Image>();
        level30star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG30").FindChild("LEVEL30").FindChild("StarL30").gameObject.GetComponent<Image>();
        level31star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG31").FindChild("LEVEL31").FindChild("StarL31").gameObject.GetComponent<Image>();
        level32star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG32").FindChild("LEVEL32").FindChild("StarL32").gameObject.GetComponent<Image>();
        level33star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG33").FindChild("LEVEL33").FindChild("StarL33").gameObject.GetComponent<Image>();
        level34star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG34").FindChild("LEVEL34").FindChild("StarL34").gameObject.GetComponent<Image>();
        level35star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG35").FindChild("LEVEL35").FindChild("StarL35").gameObject.GetComponent<Image>();
        level36star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG36").FindChild("LEVEL36").FindChild("StarL36").gameObject.GetComponent<Image>();
        level37star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG37").FindChild("LEVEL37").FindChild("StarL37").gameObject.GetComponent<Image>();
        level38star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG38").FindChild("LEVEL38").FindChild("StarL38").gameObject.GetComponent<Image>();
        level39star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG39").FindChild("LEVEL39").FindChild("StarL39").gameObject.GetComponent<Image>();
        level40star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG40").FindChild("LEVEL40").FindChild("StarL40").gameObject.GetComponent<Image>();
        level41star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG41").FindChild("LEVEL41").FindChild("StarL41").gameObject.GetComponent<Image>();
        level42star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG42").FindChild("LEVEL42").FindChild("StarL42").gameObject.GetComponent<Image>();
        level43star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG43").FindChild("LEVEL43").FindChild("StarL43").gameObject.GetComponent<Image>();
        level44star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG44").FindChild("LEVEL44").FindChild("StarL44").gameObject.GetComponent<Image>();
        level45star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG45").FindChild("LEVEL45").FindChild("StarL45").gameObject.GetComponent<Image>();
        level46star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG46").FindChild("LEVEL46").FindChild("StarL46").gameObject.GetComponent<Image>();
        level47star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG47").FindChild("LEVEL47").FindChild("StarL47").gameObject.GetComponent<Image>();
        level48star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG48").FindChild("LEVEL48").FindChild("StarL48").gameObject.GetComponent<Image>();
        level49star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG49").FindChild("LEVEL49").FindChild("StarL49").gameObject.GetComponent<Image>();
        level50star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBG50").FindChild("LEVEL50").FindChild("StarL50").gameObject.GetComponent<Image>();


        // For levels 51 to 60, the LEVELBGT parents start again from 1 while the inner names keep
        // the level number. The number after T is therefore the level minus 50: level 51 is
        // LEVELBGT1/LEVEL51/StarL51, and level 60 is LEVELBGT10/LEVEL60/StarL60.
        level51star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT1").FindChild("LEVEL51").FindChild("StarL51").gameObject.GetComponent<Image>();
        level52star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT2").FindChild("LEVEL52").FindChild("StarL52").gameObject.GetComponent<Image>();
        level53star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT3").FindChild("LEVEL53").FindChild("StarL53").gameObject.GetComponent<Image>();
        level54star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT4").FindChild("LEVEL54").FindChild("StarL54").gameObject.GetComponent<Image>();
        level55star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT5").FindChild("LEVEL55").FindChild("StarL55").gameObject.GetComponent<Image>();
        level56star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT6").FindChild("LEVEL56").FindChild("StarL56").gameObject.GetComponent<Image>();
        level57star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT7").FindChild("LEVEL57").FindChild("StarL57").gameObject.GetComponent<Image>();
        level58star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT8").FindChild("LEVEL58").FindChild("StarL58").gameObject.GetComponent<Image>();
        level59star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT9").FindChild("LEVEL59").FindChild("StarL59").gameObject.GetComponent<Image>();
        level60star = levelScroll.transform.FindChild("Levels").FindChild("LEVELBGT10").FindChild("LEVEL60").FindChild("StarL60").gameObject.GetComponent<Image>();




        // Comes from the same Level_1_10 Panel as level1 to level9.
        level10 = level_1_10.transform.FindChild("Panel").FindChild("Level10").gameObject.GetComponent<Image>();


        // Each later group of ten follows the same pattern under its own tag: the group object
        // first, then LevelN images under its Panel. N keeps counting across groups rather than
        // restarting at 1.
        level_11_20 = GameObject.FindGameObjectWithTag("Level_11_20");
        level11 = level_11_20.transform.FindChild("Panel").FindChild("Level11").gameObject.GetComponent<Image>();
        level12 = level_11_20.transform.FindChild("Panel").FindChild("Level12").gameObject.GetComponent<Image>();
        level13 = level_11_20.transform.FindChild("Panel").FindChild("Level13").gameObject.GetComponent<Image>();
        level14 = level_11_20.transform.FindChild("Panel").FindChild("Level14").gameObject.GetComponent<Image>();
        level15 = level_11_20.transform.FindChild("Panel").FindChild("Level15").gameObject.GetComponent<Image>();
        level16 = level_11_20.transform.FindChild("Panel").FindChild("Level16").gameObject.GetComponent<Image>();
        level17 = level_11_20.transform.FindChild("Panel").FindChild("Level17").gameObject.GetComponent<Image>();
        level18 = level_11_20.transform.FindChild("Panel").FindChild("Level18").gameObject.GetComponent<Image>();
        level19 = level_11_20.transform.FindChild("Panel").FindChild("Level19").gameObject.GetComponent<Image>();
        level20 = level_11_20.transform.FindChild("Panel").FindChild("Level20").gameObject.GetComponent<Image>();

        // Same pattern for levels 21 to 30.
        level_21_30 = GameObject.FindGameObjectWithTag("Level_21_30");
        level21 = level_21_30.transform.FindChild("Panel").FindChild("Level21").gameObject.GetComponent<Image>();
        level22 = level_21_30.transform.FindChild("Panel").FindChild("Level22").gameObject.GetComponent<Image>();
        level23 = level_21_30.transform.FindChild("Panel").FindChild("Level23").gameObject.GetComponent<Image>();
        level24 = level_21_30.transform.FindChild("Panel").FindChild("Level24").gameObject.GetComponent<Image>();
        level25 = level_21_30.transform.FindChild("Panel").FindChild("Level25").gameObject.GetComponent<Image>();
        level26 = level_21_30.transform.FindChild("Panel").FindChild("Level26").gameObject.GetComponent<Image>();
        level27 = level_21_30.transform.FindChild("Panel").FindChild("Level27").gameObject.GetComponent<Image>();
        level28 = level_21_30.transform.FindChild("Panel").FindChild("Level28").gameObject.GetComponent<Image>();
        level29 = level_21_30.transform.FindChild("Panel").FindChild("Level29").gameObject.GetComponent<Image>();
        level30 = level_21_30.transform.FindChild("Panel").FindChild("Level30").gameObject.GetComponent<Image>();

        // Same pattern for levels 31 to 40.
        level_31_40 = GameObject.FindGameObjectWithTag("Level_31_40");
        level31 = level_31_40.transform.FindChild("Panel").FindChild("Level31").gameObject.GetComponent<Image>();
        level32 = level_31_40.transform.FindChild("Panel").FindChild("Level32").gameObject.GetComponent<Image>();
        level33 = level_31_40.transform.FindChild("Panel").FindChild("Level33").gameObject.GetComponent<Image>();
        level34 = level_31_40.transform.FindChild("Panel").FindChild("Level34").gameObject.GetComponent<Image>();
        level35 = level_31_40.transform.FindChild("Panel").FindChild("Level35").gameObject.GetComponent<Image>();
        level36 = level_31_40.transform.FindChild("Panel").FindChild("Level36").gameObject.GetComponent<Image>();
        level37 = level_31_40.transform.FindChild("Panel").FindChild("Level37").gameObject.GetComponent<Image>();
        level38 = level_31_40.transform.FindChild("Panel").FindChild("Level38").gameObject.GetComponent<Image>();
        level39 = level_31_40.transform.FindChild("Panel").FindChild("Level39").gameObject.GetComponent<Image>();
        level40 = level_31_40.transform.FindChild("Panel").FindChild("Level40").gameObject.GetComponent<Image>();

        // Same pattern for levels 41 to 50, the last group with button images.
        level_41_50 = GameObject.FindGameObjectWithTag("Level_41_50");
        level41 = level_41_50.transform.FindChild("Panel").FindChild("Level41").gameObject.GetComponent<Image>();
        level42 = level_41_50.transform.FindChild("Panel").FindChild("Level42").gameObject.GetComponent<Image>();
        level43 = level_41_50.transform.FindChild("Panel").FindChild("Level43").gameObject.GetComponent<Image>();
        level44 = level_41_50.transform.FindChild("Panel").FindChild("Level44").gameObject.GetComponent<Image>();
        level45 = level_41_50.transform.FindChild("Panel").FindChild("Level45").gameObject.GetComponent<Image>();
        level46 = level_41_50.transform.FindChild("Panel").FindChild("Level46").gameObject.GetComponent<Image>();
        level47 = level_41_50.transform.FindChild("Panel").FindChild("Level47").gameObject.GetComponent<Image>();
        level48 = level_41_50.transform.FindChild("Panel").FindChild("Level48").gameObject.GetComponent<Image>();
        level49 = level_41_50.transform.FindChild("Panel").FindChild("Level49").gameObject.GetComponent<Image>();
        level50 = level_41_50.transform.FindChild("Panel").FindChild("Level50").gameObject.GetComponent<Image>();




        // ---------------- LEVEL YAZILARI ---------------- 
        level1text = level1.transform.FindChild("Text").gameObject.GetComponent<Text>();
        // Each levelNtext is read from the Text child of the matching levelN image, so all fifty
        // images above must be assigned first. Button images and texts cover levels 1 to 50, while
        // stars go up to level 60.
        level2text = level2.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level3text = level3.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level4text = level4.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level5text = level5.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level6text = level6.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level7text = level7.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level8text = level8.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level9text = level9.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level10text = level10.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level11text = level11.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level12text = level12.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level13text = level13.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level14text = level14.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level15text = level15.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level16text = level16.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level17text = level17.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level18text = level18.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level19text = level19.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level20text = level20.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level21text = level21.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level22text = level22.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level23text = level23.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level24text = level24.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level25text = level25.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level26text = level26.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level27text = level27.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level28text = level28.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level29text = level29.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level30text = level30.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level31text = level31.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level32text = level32.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level33text = level33.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level34text = level34.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level35text = level35.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level36text = level36.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level37text = level37.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level38text = level38.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level39text = level39.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level40text = level40.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level41text = level41.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level42text = level42.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level43text = level43.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level44text = level44.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level45text = level45.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level46text = level46.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level47text = level47.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level48text = level48.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level49text = level49.transform.FindChild("Text").gameObject.GetComponent<Text>();
        level50text = level50.transform.FindChild("Text").gameObject.GetComponent<Text>();
        // ------------------------------------------------ 



        carPosTransform = GameObject.Find("CarPos").GetComponent<Transform>();
        // GetComponent<Transform>() returns the same Transform as the object's transform property.
        // CarPos and Scene are found by name, so both must be active when the scene loads.
        sceneTransform = GameObject.Find("Scene").GetComponent<Transform>();
        // carLockSign is reached through mainMenuPanel's parent, MainMenuNew, and then its
        // CarModelArea child, which is a sibling of BGTOP. CheckLockSign runs only after it is
        // set.
        carLockSign = mainMenuPanel.transform.parent.FindChild("CarModelArea").FindChild("CarLockSign").gameObject;
        



        // The fuel cost and fuel label are under Middle/FillOil, while the fuel amount text is
        // under Top/Gas, all below BGTOP.
        fuelCost = mainMenuPanel.transform.FindChild("Middle").FindChild("FillOil").FindChild("OilCostBG").FindChild("OilCostText").GetComponent<Text>();
        fuelText = mainMenuPanel.transform.FindChild("Top").FindChild("Gas").FindChild("GasInfoBG").FindChild("GasInfoText").GetComponent<Text>();
        fuelInfo = mainMenuPanel.transform.FindChild("Middle").FindChild("FillOil").FindChild("OilText").GetComponent<Text>();

        // Both repair texts sit under Middle/Repair, one in the cost badge and one under the icon.
        serviceCost = mainMenuPanel.transform.FindChild("Middle").FindChild("Repair").FindChild("RepairCostBG").FindChild("RepairCostText").GetComponent<Text>();
        serviceText = mainMenuPanel.transform.FindChild("Middle").FindChild("Repair").FindChild("RepairIcon").FindChild("RepairText").GetComponent<Text>();

        // coinText is the coin counter under Top/Coin.
        coinText = mainMenuPanel.transform.FindChild("Top").FindChild("Coin").FindChild("CoinInfoBG").FindChild("CoinInfoText").GetComponent<Text>();

        // wheels is created with 20 null slots, and a new array replaces any earlier one each time
        // Awake runs.
        wheels = new GameObject[20];
        // The colour and rim preview images come from BGLOWRIGHT and are set before
        // UpdateCarTexture and UpdateCarTire run at the end.
        carTexture = bglowright.transform.FindChild("Color").FindChild("ColorSprite").GetComponent<Image>();
        carTire = bglowright.transform.FindChild("Rim").FindChild("RimSprite").GetComponent<Image>();

        // engineUpg1 to engineUpg3 are the three upgrade backgrounds under the shop scroll's Brake
        // section, in Upgrade1BG to Upgrade3BG order.
        engineUpg1 = modification.transform.FindChild("Brake").FindChild("UpgradeSection").FindChild("Upgrade1BG").GetComponent<Image>();
        engineUpg2 = modification.transform.FindChild("Brake").FindChild("UpgradeSection").FindChild("Upgrade2BG").GetComponent<Image>();
        engineUpg3 = modification.transform.FindChild("Brake").FindChild("UpgradeSection").FindChild("Upgrade3BG").GetComponent<Image>();

        // suspensionUpg1 to suspensionUpg3 follow the same three-slot layout under Suspension.
        suspensionUpg1 = modification.transform.FindChild("Suspension").FindChild("UpgradeSection").FindChild("Upgrade1BG").GetComponent<Image>();
        suspensionUpg2 = modification.transform.FindChild("Suspension").FindChild("UpgradeSection").FindChild("Upgrade2BG").GetComponent<Image>();
        suspensionUpg3 = modification.transform.FindChild("Suspension").FindChild("UpgradeSection").FindChild("Upgrade3BG").GetComponent<Image>();

        // manouvreUpg1 to manouvreUpg3 use the same layout under the Steer section.
        manouvreUpg1 = modification.transform.FindChild("Steer").FindChild("UpgradeSection").FindChild("Upgrade1BG").GetComponent<Image>();
        manouvreUpg2 = modification.transform.FindChild("Steer").FindChild("UpgradeSection").FindChild("Upgrade2BG").GetComponent<Image>();
        manouvreUpg3 = modification.transform.FindChild("Steer").FindChild("UpgradeSection").FindChild("Upgrade3BG").GetComponent<Image>();

        // Three fixed colours are set: opaque white, opaque black, and a near-black gray with each
        // RGB channel at 0.1 and full alpha.
        upgradedColor = Color.white;
        notUpgradedColor = Color.black;
        grayColor = new Color(0.1f, 0.1f, 0.1f, 1f);

        // The buy button also sits in CarModelArea, next to carLockSign, and its coin price text
        // is a direct child named BuyCoinText.
        buy = mainMenuPanel.transform.parent.FindChild("CarModelArea").FindChild("BuyButton").gameObject;
        buyCoinText = buy.transform.FindChild("BuyCoinText").GetComponent<Text>();

        // The UnityAds object carries the UnityAdsHelper that starts the ads; the video calls use
        // its static members.
        unityAdScript = GameObject.Find("UnityAds").GetComponent<UnityAdsHelper>();

        // Save Sound Effects 
        click = Resources.Load<AudioClip>("Audio/click");
        // Resources.Load paths are relative to a Resources folder and leave out the file
        // extension. A missing clip gives null rather than an exception.
        negative = Resources.Load<AudioClip>("Audio/negative");
        positive = Resources.Load<AudioClip>("Audio/positive");

        // Every lookup above has finished before these calls, so they start with all cached fields
        // assigned. The car calls run in a fixed order: InitAllCars first, then VisibleCarToShow,
        // then the texture and rim updates.
        InitAllCars();
        VisibleCarToShow();
        UpdateCarTexture();
        UpdateCarTire();

        CheckLockSign();

        // UpdateLevelSizes runs before UpdateLevels, and both run after all level images, texts
        // and stars are cached.
        UpdateLevelSizes();

        UpdateLevels();
        // The control and audio sections are refreshed here, after their settings objects were
        // cached.
        UpdateControlSection();
        UpdateAudioSection();
        // The saved Audio integer is divided by 5f in floating point, so 3 gives a volume of 0.6
        // and 5 gives 1.0, whereas integer division would turn 3 into 0. A missing key reads as 0,
        // which mutes the listener. AudioListener.volume is global, so the value also holds in
        // later scenes.
        AudioListener.volume = PlayerPrefs.GetInt("Audio") / 5f;
        // The car name is updated last, after carNameText was cached near the top.
        UpdateCarName();
    }
}
