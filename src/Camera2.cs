/*
 * Each LateUpdate, after the target has moved that frame, puts the camera at a fixed world-space
 * offset from the target and copies its yaw and roll under a fixed CameraAngle pitch.
 */
using UnityEngine;

public class Camera2 : MonoBehaviour
{
    [HideInInspector] public Transform target;
    public float CameraAngle;
    public float CameraDistance;
    public float CameraHeight = 9.15f;

    private void Start()
    {
        if (target == null)
            Debug.LogError("Camera target is null!");
    }

    private void LateUpdate()
    {
        transform.position = target.position + new Vector3(0, CameraHeight, CameraDistance);
        Vector3 direction = new Vector3(CameraAngle, target.rotation.eulerAngles.y, target.rotation.eulerAngles.z);
        transform.localRotation = Quaternion.Euler(direction);
    }
}
