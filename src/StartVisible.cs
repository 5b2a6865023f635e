/*
 * Activates the assigned ButtonStart object when this component starts.
 */
using UnityEngine;

public class StartVisible : MonoBehaviour
{
    public GameObject ButtonStart;
    void Start()
    {
        ButtonStart.SetActive(true);
    }
    
}
