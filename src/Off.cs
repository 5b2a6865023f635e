/*
 * A click sets MainS to 0, which Music treats as full volume, and hides of while showing on.
 * Update repeats this swap every frame while MainS stays 0.
 */
using UnityEngine;

public class Off : MonoBehaviour
{
    public GameObject of;
    public GameObject on;

    void OnMouseDown()
    {
        of.SetActive(false);
        on.SetActive(true);
        PlayerPrefs.SetInt("MainS", 0);
    }
    private void Update()
    {
        if (PlayerPrefs.GetInt("MainS") == 0)
        {
            of.SetActive(false);
            on.SetActive(true);
        }
    }

}
