/*
 * Copies the saved Coins total into Coin every frame.
 */
using UnityEngine;



public class CoinNow : MonoBehaviour
{
    public int Coin;

    void Update()
    {
        Coin = PlayerPrefs.GetInt("Coins");
    }
}
