using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class Purchaser : MonoBehaviour, IStoreListener
{

    public static string Market_ID_1 = "elmas_100";
    public static string Market_ID_2 = "elmas_250";
    public static string Market_ID_3 = "elmas_500";
    public static string Market_ID_4 = "elmas_1250";
    public static string Market_ID_5 = "open_all";

    private static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
    
    // Apple App Store-specific product identifier for the subscription product.
    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";

    // Google Play Store-specific product identifier subscription product.
    private static string kProductNameGooglePlaySubscription = "com.unity3d.subscription.original";
    private void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
    }


   public void InitializePurchasing() 
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(Market_ID_1, ProductType.Consumable);
        builder.AddProduct(Market_ID_2, ProductType.Consumable);
        builder.AddProduct(Market_ID_3, ProductType.Consumable);
        builder.AddProduct(Market_ID_4, ProductType.Consumable);
        builder.AddProduct(Market_ID_5, ProductType.NonConsumable);

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in OnInitialized or OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }


    private bool IsInitialized()
    {
        // Only say we are initialized if both the Purchasing references are set.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }


    public void Market_ID_1_Satın_Al()
    {
        BuyProductID(Market_ID_1);
        Debug.Log("Satın_Alınıyor");
    }
    public void Market_ID_2_Satın_Al()
    {
        BuyProductID(Market_ID_2);
        Debug.Log("Satın_Alınıyor");
    }
    public void Market_ID_3_Satın_Al()
    {
        BuyProductID(Market_ID_3);
        Debug.Log("Satın_Alınıyor");
    }
    public void Market_ID_4_Satın_Al()
    {
        BuyProductID(Market_ID_4);
        Debug.Log("Satın_Alınıyor");
    }
    public void Market_ID_5_Satın_Al()
    {
        BuyProductID(Market_ID_5);
        Debug.Log("Satın_Alınıyor");
    }


    private void BuyProductID(string productId)
    {
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

                // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                // asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
            // retrying initiailization.
            Debug.Log("BuyProductID FAIL. Not initialized.");
        }
    }


    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions(
                (bool result) =>
                {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        if (String.Equals(args.purchasedProduct.definition.id, Market_ID_1, StringComparison.Ordinal))
        {
            Debug.Log("Başarılı oldu");
            PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") + 100);
            Analytics.Transaction("Elmas_100", 4.49m, "TL");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Market_ID_2, StringComparison.Ordinal))
        {
            Debug.Log("Başarılı oldu");
            PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") + 250);
            Analytics.Transaction("Elmas_250", 8.99m, "TL");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Market_ID_3, StringComparison.Ordinal))
        {
            Debug.Log("Başarılı oldu");
            PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") + 500);
            Analytics.Transaction("Elmas_500", 12.99m, "TL");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Market_ID_4, StringComparison.Ordinal))
        {
            Debug.Log("Başarılı oldu");
            PlayerPrefs.SetInt("Elmas", PlayerPrefs.GetInt("Elmas") + 1250);
            Analytics.Transaction("Elmas_1250", 29.99m, "TL");
        }
        else if (String.Equals(args.purchasedProduct.definition.id, Market_ID_5, StringComparison.Ordinal))
        {
            Debug.Log("Başarılı oldu");
            for (int i = 1; i < 11; i++)
            {
                PlayerPrefs.SetInt("Kafa_" + i, 1);
            }
            Analytics.Transaction("Kafaları_Aç", 49.99m, "TL");
        }
        // Or ... an unknown product has been purchased by this user.
        else
        {
            Debug.Log("Başarısız oldu");
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}",
            product.definition.storeSpecificId, failureReason));
    }
}
