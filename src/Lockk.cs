/*
 * Writes 0 to the UnlockLvl flags of stages 11 to 15 on start; Unlock acts only on a value of 1.
 */
using UnityEngine;

public class Lockk : MonoBehaviour
{
    void Start()
    {
        PlayerPrefs.SetInt("UnlockLvl11", 0);
        PlayerPrefs.SetInt("UnlockLvl12", 0);
        PlayerPrefs.SetInt("UnlockLvl13", 0);
        PlayerPrefs.SetInt("UnlockLvl14", 0);
        PlayerPrefs.SetInt("UnlockLvl15", 0);
    }
}
