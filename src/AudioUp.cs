/*
 * Routes clicks on this object's Button to MenuManager.AudioUp on the tagged manager object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioUp : MonoBehaviour {
	
	
	private Button _button;
	private MenuManager manager;
	
	void Awake()
	{
		_button = GetComponent<Button> ();
		// Throws if no object tagged MenuManager exists when Awake runs.
		manager = GameObject.FindGameObjectWithTag ("MenuManager").GetComponent<MenuManager> ();
	}
	
	// Use this for initialization
	void Start () {
		_button.onClick.AddListener (() => 
		                             {
			manager.AudioUp ();});
	}
	
	
}
