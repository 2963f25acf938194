using UnityEngine;

/// <summary>
/// Camera follow: stays behind and above the target and looks at it.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
    public Transform target;
    public float distance = 8;
    public float height = 4;
    // At 3 the camera covers about 5% of the gap each frame at 60 frames per second.
    public float damping = 3;

    public void Jeep()
    {
        distance = 8;
        height = 4;
    }

    public void Trailer()
    {
        // The trailer truck is longer, so the camera stands farther back and higher.
        distance = 16;
        height = 7;
    }

    void LateUpdate()
    {
        if (target == null)
            return;
        Vector3 wanted = target.position - target.forward * distance + Vector3.up * height;
        transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
        transform.LookAt(target);
    }
}
