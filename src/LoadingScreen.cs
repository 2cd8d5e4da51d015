/*
 * Keeps one persistent, centred GUITexture overlay that the static show and hide calls switch on
 * and off. Any later copy destroys itself in Awake, and both calls do nothing until an instance
 * exists.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	public Texture2D texture;
	private static LoadingScreen instance;

	void Awake() {
		
		if(instance) {
			Destroy(gameObject);
			// A duplicate also hides the overlay of the surviving instance.
			hide();
			return;
		}
		
		instance = this;
		gameObject.AddComponent(typeof(GUITexture)).GetComponent<GUITexture>().enabled = false;
		GetComponent<GUITexture>().texture = texture;
		transform.position = new Vector3(0.5f, 0.5f, 1f);
		DontDestroyOnLoad(this);
	}
	
	public static void show () {
		if (!InstanceExists()) return; 
		instance.GetComponent<GUITexture> ().enabled = true;
	}

	public static void hide() {
		if (!InstanceExists()) return; 
		instance.GetComponent<GUITexture>().enabled = false;
	}

	private static bool InstanceExists() {
		if(!instance) return false;
		return true;
	}
}
