using UnityEngine;

public class LoadingIcon : MonoBehaviour {
	public UnityEngine.UI.Image loadingIcon;
	private static LoadingIcon instance;

	void Awake() {
		 instance = this;
        DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 10 degrees per frame, not per second, so spin speed follows frame rate.
		loadingIcon.transform.Rotate(Vector3.forward * -10f);
	}
}
