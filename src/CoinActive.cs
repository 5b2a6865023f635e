/*
 * Reactivates a fixed set of 25 coin objects whenever anything enters this object's trigger, so
 * coins that CoinPlus hid after collection appear again.
 */
using UnityEngine;

public class CoinActive : MonoBehaviour
{
    public GameObject coin1;
    public GameObject coin2;
    public GameObject coin3;
    public GameObject coin4;
    public GameObject coin5;
    public GameObject coin6;
    public GameObject coin7;
    public GameObject coin8;
    public GameObject coin9;
    public GameObject coin10;
    public GameObject coin11;
    public GameObject coin12;
    public GameObject coin13;
    public GameObject coin14;
    public GameObject coin15;
    public GameObject coin16;
    public GameObject coin17;
    public GameObject coin18;
    public GameObject coin19;
    public GameObject coin20;
    public GameObject coin21;
    public GameObject coin22;
    public GameObject coin23;
    public GameObject coin24;
    public GameObject coin25;

    /// <summary>
    /// Reacts to any collider without checking what it is. Every slot must be assigned, since an
    /// unassigned slot stops the coins after it from being activated.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        coin1.SetActive(true);
        coin2.SetActive(true);
        coin3.SetActive(true);
        coin4.SetActive(true);
        coin5.SetActive(true);
        coin6.SetActive(true);
        coin7.SetActive(true);
        coin8.SetActive(true);
        coin9.SetActive(true);
        coin10.SetActive(true);
        coin11.SetActive(true);
        coin12.SetActive(true);
        coin13.SetActive(true);
        coin14.SetActive(true);
        coin15.SetActive(true);
        coin16.SetActive(true);
        coin17.SetActive(true);
        coin18.SetActive(true);
        coin19.SetActive(true);
        coin20.SetActive(true);
        coin21.SetActive(true);
        coin22.SetActive(true);
        coin23.SetActive(true);
        coin24.SetActive(true);
        coin25.SetActive(true);
   }
}
