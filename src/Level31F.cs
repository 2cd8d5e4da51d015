/*
 * Forwards each click of this GameObject's Button to the tagged MenuManager's Level_31_40_Forward
 * method.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level31F : MonoBehaviour
{

	private Button _button;
	private MenuManager manager;

	// Use this for initialization
	void Awake ()
	{
		// The Button must sit on this same GameObject.
		_button = GetComponent<Button>();
		manager = GameObject.FindGameObjectWithTag("MenuManager").GetComponent<MenuManager>();
	}

	// Use this for listener
	void Start () {

		_button.onClick.AddListener(() =>
		{
			manager.Level_31_40_Forward();

		});

	}
}
