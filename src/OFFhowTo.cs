/*
 * On click, plays the List sound and hides the HowTo panel. It reshows the play, no-ads, how-to
 * and rewarded-ad buttons and both sound buttons, which undoes HOWto's toggles when both are wired
 * to the same objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class OFFhowTo : MonoBehaviour
{
    public GameObject HowTo;
    public GameObject ButtonPLay;
    public GameObject NoADS;
    public AudioSource List;
    public GameObject HowTOButton;
    public GameObject AdReward;
    public GameObject ONsound;
    public GameObject OFFsound;
    void OnMouseDown()
    {
        
        List.Play();
        HowTo.SetActive(false);
        ButtonPLay.SetActive(true);
        NoADS.SetActive(true);
        HowTOButton.SetActive(true);
        AdReward.SetActive(true);
        ONsound.SetActive(true);
        OFFsound.SetActive(true);
    }
}
