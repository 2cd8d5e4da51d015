/*
 * Gives a group of UI Text components one shared font size, the smallest fontSize among them
 * capped at 250, then turns best fit off.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class TextEqualizer : MonoBehaviour {

    public Text[] texts;
    
    private int size = 250;

    /// <summary>
    /// Also runs in edit mode, so the chosen size is written into the scene's Text components.
    /// </summary>
    void Start()
    {
        Debug.Log("start");
        if (texts.Length == 0) { return; }

        for( int i=0; i < texts.Length; i++ )
            {
                texts[i].resizeTextForBestFit = true;
                texts[i].resizeTextMaxSize = 100;
                texts[i].resizeTextMinSize = 1;
            }

        for (int i = 0; i < texts.Length; i++)
        {
            // For example, sizes 40, 32 and 55 give 32, while sizes all above 250 give 250.
            if (texts[i].fontSize < size)
            {
               size = texts[i].fontSize;
            }
        }

            for (int i = 0; i < texts.Length; i++)
            {
                texts[i].resizeTextForBestFit = false;
                texts[i].fontSize = size;
            }

    }
}
