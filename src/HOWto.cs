/*
 * On click, plays the List sound and shows the OffHowTo panel. It also hides the play, no-ads,
 * how-to and rewarded-ad buttons and both sound buttons. OFFhowTo makes the opposite toggles.
 */
using System.Collections.Generic;
using UnityEngine;

public class HOWto : MonoBehaviour
{
    public GameObject OffHowTo;
    public GameObject ButtonPLay;
    public GameObject NoADS;
    public AudioSource List;
    public GameObject HowTOButton;
    public GameObject AdRewarded;
    public GameObject ONsound;
    public GameObject OFFsound;
    void OnMouseDown()
    {
        List.Play();
        OffHowTo.SetActive(true);
        ButtonPLay.SetActive(false);
        NoADS.SetActive(false);
        HowTOButton.SetActive(false);
        AdRewarded.SetActive(false);
        ONsound.SetActive(false);
        OFFsound.SetActive(false);
    }
}
