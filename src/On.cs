/*
 * A click sets MainS to 1, which Music treats as muted, and shows Off while hiding Onn. Update
 * repeats this swap every frame while MainS stays 1.
 */
using UnityEngine;

public class On : MonoBehaviour
{
    public GameObject Off;
    public GameObject Onn;

    void OnMouseDown()
    {
        Off.SetActive(true);
        Onn.SetActive(false);
        PlayerPrefs.SetInt("MainS", 1);
    }
    private void Update()
    {
        if (PlayerPrefs.GetInt("MainS") == 1)
        {
            Off.SetActive(true);
            Onn.SetActive(false);
        }
    }

}
