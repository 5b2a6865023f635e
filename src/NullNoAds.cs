/*
 * On Awake, clears the saved Ads flag to 0.
 */
using UnityEngine;

public class NullNoAds : MonoBehaviour
{
    void Awake()
    {
        PlayerPrefs.SetInt("Ads", 0);
    }
    }
