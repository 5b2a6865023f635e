/*
 * Each frame reads the AdCounter preference into a, showing 7 as 0; quitting resets the stored
 * count to 0.
 */
using UnityEngine;


public class AdCOUNTER : MonoBehaviour
{
    public int a;
    void Update()
    {
        //каунтер
        a = PlayerPrefs.GetInt("AdCounter");
        if (a == 7)
        {
            a = 0;
        }
    }
    private void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("AdCounter", 0);
    }
}
