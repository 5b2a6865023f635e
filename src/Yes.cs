/*
 * Handles a click on the confirm button for buying a locked stage. When SlideNextStage shows stage
 * index 11 to 15 and the saved coin balance covers that stage's price, it deducts the price, saves
 * an unlock flag in PlayerPrefs, refreshes the coin display and hides the YES and NO buttons.
 * Prices rise with the index: 3000, 4000, 5000, 7000 and 10000 coins.
 */
using UnityEngine;
using UnityEngine.UI;


public class Yes : MonoBehaviour
{
    public AudioSource UnlockSound;
    public SlideNextStage SlideNextStage;
    public  GameObject ButtonPlay, Lock;
    public GameObject GameObject;
    public GameObject CoinOMeter;
    public GameObject Timer;
    public GameObject ScoreText;
    public GameObject YES;
    public GameObject NO;


    /// <summary>
    /// Unity calls this when the object's collider is clicked. The Unlock component on GameObject
    /// is enabled on every click, whether or not a purchase succeeds.
    /// </summary>
    private void OnMouseDown()
    {
        GameObject.GetComponent<Unlock>().enabled = true;

        {
            // Each branch checks a different index, so one click buys at most one stage. A missing
            // Coins key reads as 0 and fails every check. For example, 3500 coins at index 11
            // leave 500.
            if (PlayerPrefs.GetInt("Coins") >= 3000 && SlideNextStage.index == 11)
            {
                UnlockSound.Play();

                PlayerPrefs.SetInt("UnlockLvl11", 1);
                // The balance is read again and the deduction is written back before the display
                // text is built from the stored value.
                int coins = PlayerPrefs.GetInt("Coins");
                PlayerPrefs.SetInt("Coins", coins - 3000);
                string coinsText = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
                CoinOMeter.GetComponent<Text>().text = coinsText;

                // Both buttons are hidden only after a successful purchase, so without enough
                // coins they stay visible.
                YES.SetActive(false);
                NO.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Coins") >= 4000 && SlideNextStage.index == 12)
            {
                UnlockSound.Play();
                PlayerPrefs.SetInt("UnlockLvl12", 1);
                int coins = PlayerPrefs.GetInt("Coins");
                PlayerPrefs.SetInt("Coins", coins - 4000);
                string coinsText = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
                CoinOMeter.GetComponent<Text>().text = coinsText;
                YES.SetActive(false);
                NO.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Coins") >= 5000 && SlideNextStage.index == 13)
            {
                UnlockSound.Play();
                PlayerPrefs.SetInt("UnlockLvl13", 1);
                int coins = PlayerPrefs.GetInt("Coins");
                PlayerPrefs.SetInt("Coins", coins - 5000);
                string coinsText = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
                CoinOMeter.GetComponent<Text>().text = coinsText;
                YES.SetActive(false);
                NO.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Coins") >= 7000 && SlideNextStage.index == 14)
            {
                UnlockSound.Play();
                PlayerPrefs.SetInt("UnlockLvl14", 1);
                int coins = PlayerPrefs.GetInt("Coins");
                PlayerPrefs.SetInt("Coins", coins - 7000);
                string coinsText = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
                CoinOMeter.GetComponent<Text>().text = coinsText;
                YES.SetActive(false);
                NO.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Coins") >= 10000 && SlideNextStage.index == 15)
            {
                UnlockSound.Play();
                PlayerPrefs.SetInt("UnlockLvl15", 1);
                int coins = PlayerPrefs.GetInt("Coins");
                PlayerPrefs.SetInt("Coins", coins - 10000);
                string coinsText = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
                CoinOMeter.GetComponent<Text>().text = coinsText;
                YES.SetActive(false);
                NO.SetActive(false);
            }
        }
    }
}
