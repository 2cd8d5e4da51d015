using UnityEngine;

public class CamSmoothFollowJS : MonoBehaviour
{
    [HideInInspector] public Transform target;
    public float distance = 10f;
    public float height = 5f;
    public float heightDamping = 2f;
    public float rotationDamping = 3f;

    private void LateUpdate()
    {
        if (target == null)
            return;

        // Eases toward the target's yaw and a point height above it, keeps distance behind it and
        // looks at it.
        float yaw = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
        float y = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);
        Vector3 behind = Quaternion.Euler(new Vector3(0, yaw, 0)) * new Vector3(0, 0, -distance);
        transform.position = new Vector3(target.position.x + behind.x, y, target.position.z + behind.z);
        transform.LookAt(target);
    }
}
