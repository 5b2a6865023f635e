/*
 * On click, rotates shar +90 degrees about its local up axis.
 */
using UnityEngine;

public class Pravo_Povorot_Shara : MonoBehaviour
{
    public GameObject shar;
    void OnMouseDown()
    {
        Quaternion angle = Quaternion.AngleAxis(90, Vector3.up);
        shar.transform.rotation *= angle;
    }
}
