using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The app store: achievements the career unlocks, and in-app purchases for the shops. A shop
/// asks for a product by its own name (e.g. "10k", "Steam up", "no_ads_01"); the store answers
/// later through this listener, and only a paid purchase is reported back to the shop, by
/// SendMessage("purchaseSuccess"). A failed purchase leaves the shop as it was.
/// </summary>
public class marketLogin : MonoBehaviour, IStoreListener
{
    public List<string> achievements = new List<string>();

    /// <summary>
    /// The in-app products of shop_cash, shop_energy, shop_kits and shop_spItems.
    /// </summary>
    public string[] products = new string[]
    {
        "10k", "100k", "500k", "1m",
        "Steam up", "Bio Fuel",
        "Classic", "ZC-Destroyer", "ZC-Slugger",
        "hawk_eye_01", "hawk_eye_02", "hawk_eye_03", "hermes_01", "lite_mate_01", "no_ads_01"
    };

    IStoreController storeController;
    GameObject purchaseObj;

    void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance();
        for (int i = 0; i < products.Length; i++)
        {
            builder.AddProduct(products[i], products[i] == "no_ads_01" ? ProductType.NonConsumable : ProductType.Consumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// Each achievement is recorded once.
    /// </summary>
    public void reportAchievement(string id)
    {
        if (!achievements.Contains(id))
        {
            achievements.Add(id);
            Debug.Log("achievement unlocked: " + id);
        }
    }

    public void startPurchase(GameObject obj, string type, string productName)
    {
        purchaseObj = obj;
        if (storeController == null)
        {
            Debug.Log("purchase failed: store not ready (" + type + " " + productName + ")");
            return;
        }
        storeController.InitiatePurchase(productName);
    }

    public void OnInitialized(IStoreController controller)
    {
        storeController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("store not available: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        if (purchaseObj)
        {
            purchaseObj.SendMessage("purchaseSuccess");
        }
        purchaseObj = null;
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        Debug.Log("purchase failed: " + product.definition.id + " " + reason);
        purchaseObj = null;
    }
}
