/*
 * Keeps the camera at the position offset from the target that it had at Start. Rotation is not
 * followed.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour
{
    public Transform Camera;
    public Transform Target;
    private Vector3 offset;

    void Start()
    {
        offset = Camera.position - Target.position;
    }

    void Update()
    {
        Camera.position = Target.position + offset;
    }
}
