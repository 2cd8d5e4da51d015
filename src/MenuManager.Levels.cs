/*
 * Refreshes the level-select menu from saved progress. For each level key it reads PlayerPrefs and
 * shows either the unlocked tile or its lock overlay, and it grays levels 4 to 21 when they are
 * locked. Keys Level51 to Level60 are processed first, then Level1 to Level21. Each unlocked level
 * overwrites the shared fields LastLevelObject and lastLevel and slides LevelPanel horizontally to
 * that level's slot. Because later blocks overwrite earlier ones, the result is the last unlocked
 * level in processing order, not the highest number, and that tile's Image is then tinted red.
 */
using UnityEngine;
using UnityEngine.UI;	

public partial class MenuManager : MonoBehaviour {
	
		
	/*
	~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
	~~~Sets/Updates all level locks 
	~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
	*/
	private void UpdateLevels()
	{

	    // Unlocked tiles from level 4 onward get this label color; locked ones use grayColor
	    // instead.
	    Color32 COLOR_PLAY_TEXT_NORMAL = new Color32(0, 149, 255, 255);
        Color32 COLOR_PLAY_TEXT_COMPLETED = new Color32(100, 100, 255, 255);

	    // Holds one horizontal panel position per level slot: 31 entries, 10 for Level51 to
	    // Level60 (indices 0 to 9) and 21 for Level1 to Level21 (indices 10 to 30). Entry i equals
	    // 6116 - 420*i, so index 0 is 6116, index 10 is 1916 and index 30 is -6484.
	    float [] levelPanelCoord= new float[31];
            levelPanelCoord[0] = 6116;
            // Each slot is 420 units left of the previous one. The loop fills indices 1 to 30, so
            // exactly 30 passes match the array length of 31 without going out of range.
            for (var i = 0; i < 30; i++)
            {
                levelPanelCoord[1 + i] = levelPanelCoord[i] - 420;
            }

        // PlayerPrefs.GetInt returns 0 for a missing key, so a level counts as unlocked only when
        // its key was saved as exactly 1. Each unlocked branch writes LastLevelObject, lastLevel
        // and the panel x while keeping the panel's current y and z. Later blocks overwrite these
        // values, so block order decides which level ends up selected.
        if (PlayerPrefs.GetInt("Level51") == 1)
	    {
	        t1Lock.SetActive(false);
	        tT1.SetActive(true);
            LastLevelObject = bGT1;
	        LevelPanelVector = new Vector3(levelPanelCoord[0],LevelPanel.localPosition.y,LevelPanel.localPosition.z);
	        LevelPanel.localPosition = LevelPanelVector;
	        lastLevel = 51;
	    }
	    else
	    {
	        // Unlike every other level, the first one stays unlocked even when its key is not 1,
	        // and LastLevelObject is still assigned bGT1. This gives the final red highlight an
	        // object to use when no key is set. In that case lastLevel and the panel position keep
	        // whatever values they had before the call.
	        LastLevelObject = bGT1;
	        t1Lock.SetActive(false);
            tT1.SetActive(true);
	    }

	    if (PlayerPrefs.GetInt("Level52") == 1)
	    {
	        t2Lock.SetActive(false);

            tT2.SetActive(true);
	        LastLevelObject = bGT2;
	        // Index 1 gives 6116 - 420 = 5696, and only the x changes, so the panel scrolls
	        // sideways to this slot.
	        LevelPanelVector = new Vector3(levelPanelCoord[1], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
	        lastLevel = 52;
	    }
	    else
	    {
	        // Each branch sets both the lock and the tile, so the visible state depends only on
	        // the saved key, not on what state the objects had before the call.
	        t2Lock.SetActive(true);
	        tT2.SetActive(false);
	    }

	    if (PlayerPrefs.GetInt("Level53") == 1)
	    {
	        t3Lock.SetActive(false);

            tT3.SetActive(true);
            LastLevelObject = bGT3;
            LevelPanelVector = new Vector3(levelPanelCoord[2], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
            lastLevel = 53;
	    }
	    else
	    {
	        t3Lock.SetActive(true);
	        tT3.SetActive(false);
	    }

	    if (PlayerPrefs.GetInt("Level54") == 1)
	    {
	        t4Lock.SetActive(false);

            tT4.SetActive(true);
            LastLevelObject = bGT4;
            LevelPanelVector = new Vector3(levelPanelCoord[3], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
            lastLevel = 54;
	    }
	    else
	    {
	        t4Lock.SetActive(true);
	        tT4.SetActive(false);
	    }

	    if (PlayerPrefs.GetInt("Level55") == 1)
	    {
	        t5Lock.SetActive(false);

            tT5.SetActive(true);
            LastLevelObject = bGT5;
            LevelPanelVector = new Vector3(levelPanelCoord[4], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
            lastLevel = 55;
	    }
	    else
	    {
            t5Lock.SetActive(true);
            tT5.SetActive(false);
	    }

	    if (PlayerPrefs.GetInt("Level56") == 1)
	    {
	        t6Lock.SetActive(false);

            tT6.SetActive(true);
            LastLevelObject = bGT6;
            LevelPanelVector = new Vector3(levelPanelCoord[5], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
            lastLevel = 56;
	    }
	    else
	    {
	        t6Lock.SetActive(true);
	        tT6.SetActive(false);
	    }

	    if (PlayerPrefs.GetInt("Level57") == 1)
	    {
	        t7Lock.SetActive(false);
	        tT7.SetActive(true);
            LastLevelObject = bGT7;
            LevelPanelVector = new Vector3(levelPanelCoord[6], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
            lastLevel = 57;
	    }
	    else
	    {
	        t7Lock.SetActive(true);
	        tT7.SetActive(false);
	    }

	    if (PlayerPrefs.GetInt("Level58") == 1)
	    {
	        t8Lock.SetActive(false);
	        tT8.SetActive(true);
            LastLevelObject = bGT8;
            LevelPanelVector = new Vector3(levelPanelCoord[7], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
            lastLevel = 58;
	    }
	    else
	    {
	        t8Lock.SetActive(true);
            tT8.SetActive(false);
	    }                                

	    if (PlayerPrefs.GetInt("Level59") == 1)
	    {
	        t9Lock.SetActive(false);

            tT9.SetActive(true);
            LastLevelObject = bGT9;
            LevelPanelVector = new Vector3(levelPanelCoord[8], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
            lastLevel = 59;
	    }
	    else
	    {
	        t9Lock.SetActive(true);
	        tT9.SetActive(false);
	    }

	    // Last block of the first group: index 9 puts the panel at 6116 - 3780 = 2336.
	    if (PlayerPrefs.GetInt("Level60") == 1)
	    {
	        t10Lock.SetActive(false);

            tT10.SetActive(true);
            LastLevelObject = bGT10;
            LevelPanelVector = new Vector3(levelPanelCoord[9], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
            lastLevel = 60;
	    }
	    else
	    {
	        t10Lock.SetActive(true);
	        tT10.SetActive(false);
	    }

        //DemoBetaApk part

		// First row of levels

		if(PlayerPrefs.GetInt("Level1") == 1){
			// The Level1 to Level21 blocks run after the first group and start at index 10, so any
			// unlocked level here replaces the selection made above. For example, with Level60 and
			// Level2 at 1 and every later key at 0, lastLevel ends as 2 and the panel x as
			// levelPanelCoord[11] = 1496.
			Level1Lock.SetActive(false);
            t1.SetActive(true);
		    LastLevelObject = bG1;
		    lastLevel = 1;
            LevelPanelVector = new Vector3(levelPanelCoord[10], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
		}
		else{
			Level1Lock.SetActive(true);
			t1.SetActive(false);
		}
		
		// Keys are read independently: Level2 unlocks even if Level1 is not 1, and any unlocked
		// key further down the sequence takes the selection regardless of gaps before it.
		if (PlayerPrefs.GetInt("Level2")==1){
            t2.SetActive(true);
			Level2Lock.SetActive(false);
           	
		    LastLevelObject = bG2;
		    lastLevel = 2;
            LevelPanelVector = new Vector3(levelPanelCoord[11], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else{
			t2.SetActive(false);
		    Level2Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level3")==1){
            t3.SetActive(true);
			Level3Lock.SetActive(false);
		    LastLevelObject = bG3;
		    lastLevel = 3;
            LevelPanelVector = new Vector3(levelPanelCoord[12], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else{
			t3.SetActive(false);
		    Level3Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level4")==1)
		{
		    // From level 4 on, unlocking also sets the tile image to white and its label to the
		    // normal play color, undoing the gray applied in the locked branch.
		    level4.color = Color.white;
            level4text.color = COLOR_PLAY_TEXT_NORMAL;
            t4.SetActive(true);
			Level4Lock.SetActive(false);
		    LastLevelObject = bG4;
		    lastLevel = 4;
            LevelPanelVector = new Vector3(levelPanelCoord[13], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    // Locked tiles from level 4 onward have both image and label tinted grayColor in
		    // addition to showing the lock overlay.
		    level4.color = grayColor;
            level4text.color = grayColor;
            t4.SetActive(false);
		    Level4Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level5")==1)
		{
		    level5.color = Color.white;
            level5text.color = COLOR_PLAY_TEXT_NORMAL;
            t5.SetActive(true);
			Level5Lock.SetActive(false);
		    LastLevelObject = bG5;
		    lastLevel = 5;
            LevelPanelVector = new Vector3(levelPanelCoord[14], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level5.color = grayColor;
		    level5text.color = grayColor;
            t5.SetActive(false);
		    Level5Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level6")==1)
		{
		    level6.color = Color.white;
            level6text.color = COLOR_PLAY_TEXT_NORMAL;
            t6.SetActive(true);
			Level6Lock.SetActive(false);
		    LastLevelObject = bG6;
		    lastLevel = 6;
            LevelPanelVector = new Vector3(levelPanelCoord[15], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level6.color = grayColor;
		    level6text.color = grayColor;
            t6.SetActive(false);
		    Level6Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level7")==1)
		{
		    level7.color = Color.white;
            level7text.color = COLOR_PLAY_TEXT_NORMAL;
            t7.SetActive(true);
			Level7Lock.SetActive(false);
		    LastLevelObject = bG7;
		    lastLevel = 7;
            LevelPanelVector = new Vector3(levelPanelCoord[16], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level7.color = grayColor;
		    level7text.color = grayColor;
            t7.SetActive(false);
		    Level7Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level8")==1)
		{
		    level8.color = Color.white;
            level8text.color = COLOR_PLAY_TEXT_NORMAL;
            t8.SetActive(true);
			Level8Lock.SetActive(false);
		    LastLevelObject = bG8;
		    lastLevel = 8;
            LevelPanelVector = new Vector3(levelPanelCoord[17], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level8.color = grayColor;
		    level8text.color = grayColor;
            t8.SetActive(false);
		    Level8Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level9")==1)
		{
		    level9.color = Color.white;
            level9text.color = COLOR_PLAY_TEXT_NORMAL;
            t9.SetActive(true);
			Level9Lock.SetActive(false);
		    LastLevelObject = bG9;
		    lastLevel = 9;
            LevelPanelVector = new Vector3(levelPanelCoord[18], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level9.color = grayColor;
		    level9text.color = grayColor;
            t9.SetActive(false);
		    Level9Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level10")==1)
		{
		    level10.color = Color.white;
            level10text.color = COLOR_PLAY_TEXT_NORMAL;
            t10.SetActive(true);
			Level10Lock.SetActive(false);
		    LastLevelObject = bG10;
		    lastLevel = 10;
            LevelPanelVector = new Vector3(levelPanelCoord[19], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level10.color = grayColor;
		    level10text.color = grayColor;
            t10.SetActive(false);
		    Level10Lock.SetActive(true);
		}			
		
		
		// Second row of levels

		if (PlayerPrefs.GetInt("Level11")==1)
		{
		    // Continues the same pattern with consecutive indices. Level11 uses index 20, which is
		    // 6116 - 8400 = -2284; positions are already negative from Level6 onward, where index
		    // 15 gives -184.
		    level11.color = Color.white;
            level11text.color = COLOR_PLAY_TEXT_NORMAL;
            t11.SetActive(true);
			Level11Lock.SetActive(false);
		    LastLevelObject = bG11;
		    lastLevel = 11;
            LevelPanelVector = new Vector3(levelPanelCoord[20], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level11.color = grayColor;
		    level11text.color = grayColor;
            t11.SetActive(false);
			Level11Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level12")==1)
		{
		    level12.color = Color.white;
            level12text.color = COLOR_PLAY_TEXT_NORMAL;
            t12.SetActive(true);
			Level12Lock.SetActive(false);
		    LastLevelObject = bG12;
		    lastLevel = 12;
            LevelPanelVector = new Vector3(levelPanelCoord[21], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level12.color = grayColor;
		    level12text.color = grayColor;
            t12.SetActive(false);
			Level12Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level13")==1)
		{
		    level13.color = Color.white;
            level13text.color = COLOR_PLAY_TEXT_NORMAL;
            t13.SetActive(true);
			Level13Lock.SetActive(false);
		    LastLevelObject = bG13;
		    lastLevel = 13;
            LevelPanelVector = new Vector3(levelPanelCoord[22], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level13.color = grayColor;
		    level13text.color = grayColor;
            t13.SetActive(false);
			Level13Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level14")==1)
		{
		    level14.color = Color.white;
            level14text.color = COLOR_PLAY_TEXT_NORMAL;
            t14.SetActive(true);
			Level14Lock.SetActive(false);
		    LastLevelObject = bG14;
		    lastLevel = 14;
            LevelPanelVector = new Vector3(levelPanelCoord[23], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level14.color = grayColor;
		    level14text.color = grayColor;
            t14.SetActive(false);
			Level14Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level15")==1)
		{
		    level15.color = Color.white;
            level15text.color = COLOR_PLAY_TEXT_NORMAL;
            t15.SetActive(true);
			Level15Lock.SetActive(false);
		    LastLevelObject = bG15;
		    lastLevel = 15;
            LevelPanelVector = new Vector3(levelPanelCoord[24], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level15.color = grayColor;
		    level15text.color = grayColor;
            t15.SetActive(false);
			Level15Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level16")==1)
		{
		    level16.color = Color.white;
            level16text.color = COLOR_PLAY_TEXT_NORMAL;
            t16.SetActive(true);
			Level16Lock.SetActive(false);
		    LastLevelObject = bG16;
		    lastLevel = 16;
            LevelPanelVector = new Vector3(levelPanelCoord[25], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level16.color = grayColor;
		    level16text.color = grayColor;
            t16.SetActive(false);
			Level16Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level17")==1)
		{
		    level17.color = Color.white;
            level17text.color = COLOR_PLAY_TEXT_NORMAL;
            t17.SetActive(true);
			Level17Lock.SetActive(false);
		    LastLevelObject = bG17;
		    lastLevel = 17;
            LevelPanelVector = new Vector3(levelPanelCoord[26], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level17.color = grayColor;
		    level17text.color = grayColor;
            t17.SetActive(false);
			Level17Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level18")==1)
		{
		    level18.color = Color.white;
            level18text.color = COLOR_PLAY_TEXT_NORMAL;
            t18.SetActive(true);
			Level18Lock.SetActive(false);
		    LastLevelObject = bG18;
		    lastLevel = 18;
            LevelPanelVector = new Vector3(levelPanelCoord[27], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level18.color = grayColor;
		    level18text.color = grayColor;
            t18.SetActive(false);
			Level18Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level19")==1)
		{
		    level19.color = Color.white;
            level19text.color = COLOR_PLAY_TEXT_NORMAL;
            t19.SetActive(true);
			Level19Lock.SetActive(false);
		    LastLevelObject = bG19;
		    lastLevel = 19;
            LevelPanelVector = new Vector3(levelPanelCoord[28], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level19.color = grayColor;
		    level19text.color = grayColor;
            t19.SetActive(false);
			Level19Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level20")==1)
		{
		    level20.color = Color.white;
            level20text.color = COLOR_PLAY_TEXT_NORMAL;
            t20.SetActive(true);
			Level20Lock.SetActive(false);
		    LastLevelObject = bG20;
		    lastLevel = 20;
            LevelPanelVector = new Vector3(levelPanelCoord[29], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level20.color = grayColor;
		    level20text.color = grayColor;
            t20.SetActive(false);
			Level20Lock.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level21")==1)
		{
		    level21.color = Color.white;
            level21text.color = COLOR_PLAY_TEXT_NORMAL;
            t21.SetActive(true);
			Level21Lock.SetActive(false);
		    LastLevelObject = bG21;
		    lastLevel = 21;
            // Level21 uses index 30, the last entry of the 31-element table, so one more level
            // here would need a larger table and a longer fill loop.
            LevelPanelVector = new Vector3(levelPanelCoord[30], LevelPanel.localPosition.y, LevelPanel.localPosition.z);
            LevelPanel.localPosition = LevelPanelVector;
        }
		else
		{
		    level21.color = grayColor;
		    level21text.color = grayColor;
            t21.SetActive(false);
			Level21Lock.SetActive(true);
		}
		
		
		// Tints the selection chosen above red. LastLevelObject must carry an Image component,
		// because GetComponent's result is used without a check; when no key is set it is bGT1
		// from the first block.
		LastLevelObject.GetComponent<UnityEngine.UI.Image>().color = Color.red;
		
			
	}
}
