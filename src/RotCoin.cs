/*
 * Spins the object rotSpeed degrees about its local Z axis every physics step.
 */
using UnityEngine;

public class RotCoin : MonoBehaviour
{
    public float rotSpeed;
    void FixedUpdate()
    {
        transform.rotation = transform.rotation * Quaternion.Euler(0, 0, rotSpeed);
    }
}
