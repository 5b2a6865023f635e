/*
 * Each frame, reads the saved UnlockLvl flag for the stage in SlideNextStage.index, from 11 to 15.
 * If the flag equals 1, it hides the lock and enables the StartVisible component on GameObject.
 * For example, index 13 with UnlockLvl13 = 1 unlocks the stage. An unset key reads as 0 and keeps
 * the lock. This code never shows the lock again, so an unlock lasts for the rest of the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateCheck : MonoBehaviour
{
    public GameObject GameObject;
    public GameObject Lock;
    public SlideNextStage SlideNextStage;
    /// <summary>
    /// Checking every frame rather than only at Start means a flag saved while the scene is open
    /// takes effect on the next frame.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("UnlockLvl11") == 1 && SlideNextStage.index == 11)
        {
            Lock.SetActive(false);
            GameObject.GetComponent<StartVisible>().enabled = true;
        }

        if (PlayerPrefs.GetInt("UnlockLvl12") == 1 && SlideNextStage.index == 12)
        {
            Lock.SetActive(false);
            GameObject.GetComponent<StartVisible>().enabled = true;
        }

        if (PlayerPrefs.GetInt("UnlockLvl13") == 1 && SlideNextStage.index == 13)
        {
            Lock.SetActive(false);
            GameObject.GetComponent<StartVisible>().enabled = true;
        }

        if (PlayerPrefs.GetInt("UnlockLvl14") == 1 && SlideNextStage.index == 14)
        {
            Lock.SetActive(false);
            GameObject.GetComponent<StartVisible>().enabled = true;
        }

        if (PlayerPrefs.GetInt("UnlockLvl15") == 1 && SlideNextStage.index == 15)
        {
            Lock.SetActive(false);
            GameObject.GetComponent<StartVisible>().enabled = true;
        }
    }
}
