/*
 * Sets this object's UI Text to one of two inspector-set strings, chosen by the static
 * MenuManager.language code; any code other than "en" or "tr" leaves the text unchanged.
 */
using UnityEngine;

public class Language : MonoBehaviour {
	private UnityEngine.UI.Text _text;
	public string TurkishText, EnglishText;
	// Use this for initialization
	private void Awake () {
		_text = GetComponent<UnityEngine.UI.Text>();
	}

	public void UpdateLanguage() {
		if(MenuManager.language == "en") {
			// Fetches the Text here too if Awake has not yet cached it.
			if(_text == null)
				_text = GetComponent<UnityEngine.UI.Text>();
			_text.text = EnglishText;
		} else if (MenuManager.language == "tr") {
			if(_text == null)
				_text = GetComponent<UnityEngine.UI.Text>();
			_text.text = TurkishText;
		}
	}
}
