/*
 * Routes clicks on this object's Button to MenuManager.AudioDown on the tagged manager object.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioDown : MonoBehaviour {
	
	private Button _button;
	private MenuManager manager;
	
	void Awake()
	{
		_button = GetComponent<Button> ();
		// The lookup runs in Awake, so the manager is set before Start adds the listener.
		manager = GameObject.FindGameObjectWithTag ("MenuManager").GetComponent<MenuManager> ();
	}
	
	// Use this for initialization
	void Start () {
		_button.onClick.AddListener (() => 
		                             {
			manager.AudioDown ();});
	}
	
	
}
