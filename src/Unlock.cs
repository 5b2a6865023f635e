/*
 * On start, shows and enables the play button only when the current stage index is 11 to 15 and
 * that stage's UnlockLvl flag equals 1.
 */
using UnityEngine;

public class Unlock : MonoBehaviour
{
    public GameObject ButtonPlay;
    public SlideNextStage SlideNextStage;
    void Start()
    {
        
        // Each check pairs one flag with one index, so at most one block runs. A flag of 0 or a
        // missing key leaves the button as the scene set it; for example, stage 12 with
        // UnlockLvl12 at 0 is not changed.
        if (PlayerPrefs.GetInt("UnlockLvl11") == 1 && (SlideNextStage.index == 11))
        {
            ButtonPlay.SetActive(true);
            ButtonPlay.GetComponent<ButtonPlay>().enabled = true;
        }

        if (PlayerPrefs.GetInt("UnlockLvl12") == 1 && (SlideNextStage.index == 12))
        {
            ButtonPlay.SetActive(true);
            ButtonPlay.GetComponent<ButtonPlay>().enabled = true;
        }

        if (PlayerPrefs.GetInt("UnlockLvl13") == 1 && (SlideNextStage.index == 13))
        {
            ButtonPlay.SetActive(true);
            ButtonPlay.GetComponent<ButtonPlay>().enabled = true;
        }

        if (PlayerPrefs.GetInt("UnlockLvl14") == 1 && (SlideNextStage.index == 14))
        {
            ButtonPlay.SetActive(true);
            ButtonPlay.GetComponent<ButtonPlay>().enabled = true;
        }

        if (PlayerPrefs.GetInt("UnlockLvl15") == 1 && (SlideNextStage.index == 15))
        {
            ButtonPlay.SetActive(true);
            ButtonPlay.GetComponent<ButtonPlay>().enabled = true;
        }
    }
}
