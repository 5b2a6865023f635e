/*
 * On start, shows a default ad if one is ready and the Ads preference is not 1; nothing is
 * retried.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ShowAd : MonoBehaviour {

    void Start()
    {
        if (PlayerPrefs.GetInt("Ads") != 1)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
        }
        
    }
}
