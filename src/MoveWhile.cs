/*
 * Moves the object 1/6 unit along its own right axis every physics step.
 */
using UnityEngine;

public class MoveWhile : MonoBehaviour
{
    void FixedUpdate()
    {
        transform.position += transform.right / 6;
    }
}
