/*
 * Lets the player unlock stages 11 to 15 by tapping a lock. SlideNextStage.index picks the stage,
 * and the stage sets the price: 3000, 4000, 5000, 7000 or 10000 coins. With enough saved coins,
 * the tap plays YesSound, shows YES and NO, hides the lock and enables the Yes component on YES.
 * Otherwise it plays NoSound. Coins are only read here.
 */
using UnityEngine;

public class Lock11 : MonoBehaviour
{
    public AudioSource NoSound;
    public AudioSource YesSound;
    public SlideNextStage SlideNextStage;
    public GameObject ButtonPlay;
    public GameObject Lock;
    public GameObject GameObject;
    public GameObject CoinOMeter;
    public GameObject Timer;
    public GameObject ScoreText;
    public GameObject YES;
    public GameObject NO;
    /// <summary>
    /// Hides the timer and the score display when the scene starts.
    /// </summary>
    private void Start()
    {
        Timer.SetActive(false);
        ScoreText.SetActive(false);
    }
    void OnMouseDown()
    {
        // Each stage has a pair of checks, one for at least the price and one for less than it.
        // Only one of the pair can match, so one tap plays one sound. For example, index 12 with
        // 3500 coins fails the 4000 check and plays NoSound. Indices outside 11 to 15 match no
        // branch, and the tap does nothing.
        if (PlayerPrefs.GetInt("Coins") >= 3000 && SlideNextStage.index == 11)
        {
            YesSound.Play();
            YES.SetActive(true);
            NO.SetActive(true);
            Lock.SetActive(false);
            YES.GetComponent<Yes>().enabled = true;
            
        }

        if (PlayerPrefs.GetInt("Coins") < 3000 && SlideNextStage.index == 11)
        {
            NoSound.Play();
        }

        if (PlayerPrefs.GetInt("Coins") >= 4000 && SlideNextStage.index == 12)
        {
            YesSound.Play();
            YES.SetActive(true);
            NO.SetActive(true);
            Lock.SetActive(false);
            YES.GetComponent<Yes>().enabled = true;            
        }
        if (PlayerPrefs.GetInt("Coins") < 4000 && SlideNextStage.index == 12)
        {
            NoSound.Play();
        }

        if (PlayerPrefs.GetInt("Coins") >= 5000 && SlideNextStage.index == 13)
        {
            YesSound.Play();
            YES.SetActive(true);
            NO.SetActive(true);
            Lock.SetActive(false);
            YES.GetComponent<Yes>().enabled = true;
           
        }

        if (PlayerPrefs.GetInt("Coins") < 5000 && SlideNextStage.index == 13)
        {
            NoSound.Play();
        }

        if (PlayerPrefs.GetInt("Coins") >= 7000 && SlideNextStage.index == 14)
        {
            YesSound.Play();
            YES.SetActive(true);
            NO.SetActive(true);
            Lock.SetActive(false);
            YES.GetComponent<Yes>().enabled = true;
        }
        if (PlayerPrefs.GetInt("Coins") < 7000 && SlideNextStage.index == 14)
        {
            NoSound.Play();
        }

        // At 10000, stage 15 is the most expensive stage. Its price check compares against the
        // same Coins key as the others.
        if (PlayerPrefs.GetInt("Coins") >= 10000 && SlideNextStage.index == 15)
        {
            YesSound.Play();
            YES.SetActive(true);
            NO.SetActive(true);
            Lock.SetActive(false);
            YES.GetComponent<Yes>().enabled = true;          
        }
        if (PlayerPrefs.GetInt("Coins") < 10000 && SlideNextStage.index == 15)
        {
            NoSound.Play();
        }
    }
}
