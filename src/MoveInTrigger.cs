/*
 * When any collider enters this trigger, stops MoveWhile's motion and hides both turn buttons.
 */
using UnityEngine;

public class MoveInTrigger : MonoBehaviour
{
    public MoveWhile MoveWhile;
    public GameObject Povorot_Levo;
    public GameObject Povorot_Pravo;
    void OnTriggerEnter(Collider other)
    {
        MoveWhile.enabled = false;
        Povorot_Levo.SetActive(false);
        Povorot_Pravo.SetActive(false);
    }
}
