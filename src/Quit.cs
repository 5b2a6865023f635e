using UnityEngine;

public class Quit : MonoBehaviour
{
    void Start()
    {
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
