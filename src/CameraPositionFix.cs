using UnityEngine;

public class CameraPositionFix : MonoBehaviour
{
	public Transform cameraPosition;
	// Use this for initialization
	void Start ()
	{
	      // Copies the anchor's pose once at Start; later moves are not followed.
	      gameObject.transform.position = cameraPosition.transform.position;
	      gameObject.transform.rotation = cameraPosition.transform.rotation;
	}
	// Update is called once per frame
	void Update () {
	
	}
}
