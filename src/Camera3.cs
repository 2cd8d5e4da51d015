/*
 * Only checks at start that a target was assigned, logging an error if none was.
 */
using UnityEngine;

public class Camera3 : MonoBehaviour
{
	[HideInInspector] public Transform target;

	private void Start()
	{
		if( target == null ) Debug.LogError( "Camera target is null!" );
	}

	private void LateUpdate()
	{
	}
}
