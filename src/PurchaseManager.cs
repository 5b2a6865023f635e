/*
 * Sells the one non-consumable product named by NoAdsProduct through Unity IAP. Start begins
 * initialization with this component as listener; OnInitialized stores the controller, and a click
 * before that only logs. Processed non-consumable purchases raise the static
 * OnPurchaseNonConsumable event and are acknowledged at once.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class PurchaseManager : MonoBehaviour, IStoreListener
{
    public string NoAdsProduct = "no_ads";

    public static event Action<PurchaseEventArgs> OnPurchaseNonConsumable;

    private IStoreController StoreController;

    void Start()
    {
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.AddProduct(NoAdsProduct, ProductType.NonConsumable);
        UnityPurchasing.Initialize(this, builder);
    }

    void OnMouseDown()
    {
        if (StoreController == null)
        {
            Debug.Log("Purchasing is not initialized.");
            return;
        }
        StoreController.InitiatePurchase(NoAdsProduct);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("Purchasing failed to initialize: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (args.purchasedProduct.definition.type == ProductType.NonConsumable)
        {
            OnPurchaseNonConsumable?.Invoke(args);
        }
        Debug.Log("Purchase complete: " + args.purchasedProduct.definition.id);
        // Complete is returned even with no subscriber, so IAP does not keep the purchase pending.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("Purchase failed: " + reason);
    }
}
