/*
 * Handles in-app gem purchases through Unity IAP. Start sets the restore button and calls
 * InitializePurchasing, which registers six consumable products and starts asynchronous
 * initialization; OnInitialized then stores the controller and extension provider in static
 * fields. BuyProductID starts a purchase, and the store later reports back through ProcessPurchase
 * or OnPurchaseFailed. ProcessPurchase checks the receipt locally, then for a known product sends
 * a server request, adds gems to "Gem", redraws the top bar and saves. RestorePurchase replays
 * past transactions through the Apple extension, which lands in ProcessPurchase again.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.UI;

public class InAppPurchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static so the store connection outlives this component; IsInitialized needs both fields set,
    /// and until OnInitialized runs every purchase or restore call only logs and returns.
    /// </summary>
    private static IStoreController storeController;
    private static IExtensionProvider extensionProvider;

    /// <summary>
    /// Each identifier is both the product definition id and the store-specific id on Apple and
    /// Google, and ProcessPurchase switches on these same literal strings.
    /// </summary>
    public const string productId1 = "rgem1";
    public const string productId2 = "rgem2";
    public const string productId3 = "rgem3";
    public const string productId4 = "rgem4";
    public const string productId5 = "rgem5";
    public const string productId6 = "rgem6";

    public GameObject RestoreBtn;
    void Start()
    {
        // The restore button is visible only on iOS devices and in the Windows editor, matching
        // the platforms RestorePurchase accepts.
        if (Application.platform == RuntimePlatform.IPhonePlayer
         || Application.platform == RuntimePlatform.WindowsEditor)
        {
            RestoreBtn.SetActive(true);
        }
        else
        {
            RestoreBtn.SetActive(false);
        }
        InitializePurchasing();

    }

    private bool IsInitialized()
    {
        return storeController != null && extensionProvider != null;
    }

    /// <summary>
    /// A second call after a successful initialization returns early, so the products are
    /// registered once per run.
    /// </summary>
    public void InitializePurchasing()
    {
        if (IsInitialized())
        {
            return;
        }
        var module = StandardPurchasingModule.Instance();
        var builder = ConfigurationBuilder.Instance(module);

        // Consumable type means each purchase can be bought again and is delivered to
        // ProcessPurchase every time.
        builder.AddProduct(productId1, ProductType.Consumable, new IDs
        {
            {productId1, AppleAppStore.Name},
            {productId1, GooglePlay.Name},
        });
        builder.AddProduct(productId2, ProductType.Consumable, new IDs
        {
            {productId2, AppleAppStore.Name},
            {productId2, GooglePlay.Name},
        });
        builder.AddProduct(productId3, ProductType.Consumable, new IDs
        {
            {productId3, AppleAppStore.Name},
            {productId3, GooglePlay.Name},
        });
        builder.AddProduct(productId4, ProductType.Consumable, new IDs
        {
            {productId4, AppleAppStore.Name},
            {productId4, GooglePlay.Name},
        });
        builder.AddProduct(productId5, ProductType.Consumable, new IDs
        {
            {productId5, AppleAppStore.Name},
            {productId5, GooglePlay.Name},
        });
        builder.AddProduct(productId6, ProductType.Consumable, new IDs
        {
            {productId6, AppleAppStore.Name},
            {productId6, GooglePlay.Name},
        });
        // This returns at once; OnInitialized or OnInitializeFailed is called later by Unity IAP
        // with this object as listener.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// A click sound plays even when the purchase cannot start; any exception thrown while starting
    /// it is logged and swallowed.
    /// </summary>
    public void BuyProductID(string productId)
    {
        SoundManager.current.UIClick(14);
        try
        {
            if (IsInitialized())
            {
                // Buy Product
                Product product = storeController.products.WithID(productId);

                // Unknown ids and products the store marks unavailable are only logged, so the
                // player gets no visible feedback.
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // async
                    // onpurchase-XXX methods will be called on updates
                    storeController.InitiatePurchase(product);
                }
                else
                {
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            else
            {
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        catch (Exception e)
        {
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
        }
    }


    /// <summary>
    /// Only the Apple extension is queried; on other platforms nothing is restored.
    /// </summary>
    public void RestorePurchase()
    {
        // If IAP isn't initialized, treat as error.
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.WindowsEditor)
        {
            Debug.Log("RestorePurchases started ...");

            // Fetch the Apple store-specific subsystem.
            var apple = extensionProvider.GetExtension<IAppleExtensions>();
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }


    //  
    // --- IStoreListener
    //
    public void OnInitialized(IStoreController sc, IExtensionProvider ep)
    {
        // Called by Unity IAP after InitializePurchasing succeeds; from this point IsInitialized
        // returns true.
        Debug.Log("OnInitialized : PASS");

        // Overall Purchasing system, configured with products for this application.
        storeController = sc;
        // Store specific subsystem, for accessing device-specific store features.
        extensionProvider = ep;
    }


    /// <summary>
    /// Failure is only logged; the fields stay null, so later buy or restore calls log "Not
    /// initialized".
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason reason)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + reason);
    }

    /// <summary>
    /// Called once per delivered purchase, including those replayed by a restore. The returned
    /// result tells Unity IAP whether the transaction is finished.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        bool validPurchase = true;

        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

        try
        {
            // On Google Play, result has a single product ID.
            // On Apple stores, receipts contain multiple products.
            var result = validator.Validate(args.purchasedProduct.receipt);
            // For informational purposes, we list the receipt(s)
            Debug.Log("Receipt is valid. Contents:");
            foreach (IPurchaseReceipt productReceipt in result)
            {
                Debug.Log(productReceipt.productID);
                Debug.Log(productReceipt.purchaseDate);
                Debug.Log(productReceipt.transactionID);
            }
        }
        catch (IAPSecurityException)
        {
            Debug.Log("Invalid receipt, not unlocking content");
            validPurchase = false;
        }


        // A rejected receipt still returns Complete, so the store treats the transaction as
        // finished without any gems being granted.
        if (!validPurchase)
        {
            return PurchaseProcessingResult.Complete;
        }

        Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

        // Each product sends its own request code and adds a fixed gem count to the local "Gem"
        // value; for example rgem3 adds 1200, so 300 becomes 1500. An unmatched id grants nothing
        // but still redraws and saves.
        switch (args.purchasedProduct.definition.id)
        {
            case "rgem1":
                CPacketSender.DB_ADDMONEY_REQ_SEND(771);
                DataManager.current.SetInt("Gem", DataManager.current.GetInt("Gem") + 80);
                break;
            case "rgem2":
                CPacketSender.DB_ADDMONEY_REQ_SEND(7732);
                DataManager.current.SetInt("Gem", DataManager.current.GetInt("Gem") + 500);
                break;
            case "rgem3":
                CPacketSender.DB_ADDMONEY_REQ_SEND(7273);
                DataManager.current.SetInt("Gem", DataManager.current.GetInt("Gem") + 1200);
                break;
            case "rgem4":
                CPacketSender.DB_ADDMONEY_REQ_SEND(7743);
                DataManager.current.SetInt("Gem", DataManager.current.GetInt("Gem") + 2500);
                break;
            case "rgem5":
                CPacketSender.DB_ADDMONEY_REQ_SEND(7751);
                DataManager.current.SetInt("Gem", DataManager.current.GetInt("Gem") + 6500);
                break;
            case "rgem6":
                CPacketSender.DB_ADDMONEY_REQ_SEND(7759);
                DataManager.current.SetInt("Gem", DataManager.current.GetInt("Gem") + 14000);
                break;
        }
        // Runs for every validated purchase so the shown balance and the saved data reflect the
        // new gem count.
        TopUI.current.OnReDraw();
        SecurityPlayerPrefs.Save();
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// Failures are only logged with the store-specific id and the reason; no gems change and no
    /// message is shown.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
