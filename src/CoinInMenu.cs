/*
 * Each frame, copies the saved Coins count into this object's Text. The count reads as 0 if the
 * key is unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinInMenu : MonoBehaviour
{

    void Update()
    {
        string coins = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
        gameObject.GetComponent<Text>().text = coins;
        }
}
