/*
 * At Start, subscribes to PurchaseManager's non-consumable purchase event. The handler ignores
 * which product was bought and stores Ads = 1, which CheckNoAds reads.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour
{
    void Start()
    {
        PurchaseManager.OnPurchaseNonConsumable += PurchaseManager_OnPurchaseNonConsumable;
    }

    void PurchaseManager_OnPurchaseNonConsumable(PurchaseEventArgs args)
    {
        PlayerPrefs.SetInt("Ads", 1);

    }
}
