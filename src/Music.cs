/*
 * Keeps one music player alive across scenes. The static Playing flag lets only the first instance
 * play, and later copies stop and destroy themselves. Each frame, it pauses the music while an ad
 * is showing and applies the saved MainS mute setting.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    public AudioSource audioa;
    public static bool Playing;

    private void Start()
    {
        if (!Playing)
        {
            audioa.Play();
            Playing = true;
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


        // MainS 1 mutes all audio and 0 restores full volume. Any other value leaves the volume as
        // it was.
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
