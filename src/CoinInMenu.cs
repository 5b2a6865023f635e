using UnityEngine;
using UnityEngine.UI;

public class CoinInMenu : MonoBehaviour
{

    void Update()
    {
        string timer = System.Convert.ToString(PlayerPrefs.GetInt("Coins"));
        gameObject.GetComponent<Text>().text = timer;
        }
}
