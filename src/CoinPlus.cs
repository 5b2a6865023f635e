using UnityEngine;



public class CoinPlus : MonoBehaviour
{
    public GameObject CoinOMeter;
    public CoinNow CoinNow;

    public AudioSource CoinAudio;
    public ParticleSystem CoinParticle;

    private string stringOFcoin;
    void Start()
    {
        stringOFcoin = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
        CoinOMeter.GetComponent<UnityEngine.UI.Text>().text = stringOFcoin;
        
    }

    private void OnTriggerEnter(Collider other)
    {
        CoinAudio.Play();
        CoinParticle.Play();
        CoinNow.Coin = PlayerPrefs.GetInt("Coins");

        PlayerPrefs.SetInt("Coins", CoinNow.Coin + 1);
        stringOFcoin = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
        CoinOMeter.GetComponent<UnityEngine.UI.Text>().text = stringOFcoin;
        gameObject.SetActive(false);

    }
}
