/*
 * Holds a counter that each TreeCollider pickup increments and reads back.
 */
using UnityEngine;

public class IndexScore : MonoBehaviour
{
    public int IndexOfScore;
}
