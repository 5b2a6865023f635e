using UnityEngine;

public class Music : MonoBehaviour
{
    public AudioSource audioa;
    public static bool muze;

    private void Start()
    {
        if (!muze)
        {
            audioa.Play();
            muze = true;
        }
        else
        {
            audioa.Stop();
            Destroy(gameObject);
        }
    }

    void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }
    void Update()
    {
        if (UnityEngine.Advertisements.Advertisement.isShowing == true)
        {
            audioa.Pause();
        }

        if (UnityEngine.Advertisements.Advertisement.isShowing == false)
        {
            audioa.UnPause();
        }


        if (PlayerPrefs.GetInt("MainS") == 0)
        {
            AudioListener.volume = 1;
        }
        if (PlayerPrefs.GetInt("MainS") == 1)
        {
            AudioListener.volume = 0;
        }

        
    }
}
