/*
 * Each frame, hides the NoAds object once the saved Ads flag equals 1. Nothing here shows it
 * again.
 */
using UnityEngine;

public class CheckNoAds : MonoBehaviour
{
    public GameObject NoAds;
    private void Update()
    {
        if (PlayerPrefs.GetInt("Ads") == 1)
        {
            NoAds.SetActive(false);
        }
        }
    }
