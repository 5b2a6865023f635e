/*
 * Duplicate instances found at Start destroy themselves. The surviving instance quits on Escape
 * and saves MainS 0 on exit, so sound starts unmuted.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
    void Start()
    {
        if (FindObjectsOfType<Quit>().Length > 1) Destroy(gameObject);
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("MainS", 0);
    }
}
