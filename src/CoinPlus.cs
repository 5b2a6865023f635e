/*
 * Shows the saved coin total in a UI text at start; on any trigger entry it adds one coin, plays
 * effects, refreshes the text and hides this coin.
 */
using UnityEngine;



public class CoinPlus : MonoBehaviour
{
    public GameObject CoinOMeter;
    public CoinNow CoinNow;

    public AudioSource CoinAudio;
    public ParticleSystem CoinParticle;

    private string coinsText;
    void Start()
    {
        coinsText = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
        CoinOMeter.GetComponent<UnityEngine.UI.Text>().text = coinsText;
        
    }

    /// <summary>
    /// Example: a stored 41 becomes 42 and the text reads 42; deactivating the object stops further
    /// triggers until something reactivates it.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        CoinAudio.Play();
        CoinParticle.Play();
        CoinNow.Coin = PlayerPrefs.GetInt("Coins");

        PlayerPrefs.SetInt("Coins", CoinNow.Coin + 1);
        coinsText = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
        CoinOMeter.GetComponent<UnityEngine.UI.Text>().text = coinsText;
        gameObject.SetActive(false);

    }
}
