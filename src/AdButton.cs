/*
 * Each time it is enabled, shows an ad image for the current language, and opens a fixed URL when
 * ButtonFunc is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdButton : MonoBehaviour {
	

	// Use this for initialization
	void OnEnable () {
		// Any language value other than tr falls back to the adEN sprite.
		if (MenuManager.language=="tr")
		{
			this.GetComponent<Image>().sprite = Resources.Load<Sprite>("adTR");
		}
		else
		{
			this.GetComponent<Image>().sprite = Resources.Load<Sprite>("adEN");
		}

	}

	public void ButtonFunc()
	{
		Application.OpenURL("https://itunes.apple.com/us/app/xtreme-car-parking/id946766797?l=tr&ls=1&mt=8");
	}


}
