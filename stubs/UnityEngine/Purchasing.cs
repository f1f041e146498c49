// Stand-in for the Unity IAP package: UnityEngine.Purchasing (+ .Security, .Extension). There is no
// store: Initialize succeeds at once with the configured products, a purchase is declined unless a
// test has set UnityPurchasing.TestPaid, and receipts cannot be validated because the tangles hold no
// store keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing.Extension
{
    /// <summary>
    /// Callbacks run inside the call that causes them, whereas Unity delivers them later:
    /// OnInitialized runs within Initialize, and ProcessPurchase or OnPurchaseFailed run within
    /// InitiatePurchase, so listener state set after those calls is not yet in place when they run.
    /// </summary>
    public interface IPurchasingModule { }
}

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PaymentDeclined }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public static class AppleAppStore { public const string Name = "AppleAppStore"; }
    public static class GooglePlay { public const string Name = "GooglePlay"; }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    /// <summary>Store-specific product ids: { id, storeName } entries.</summary>
    public class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();
        public void Add(string id, string store) => byStore[store] = id;
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => byStore.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

        // Without a real store the store-specific ids are not used: storeSpecificId is the id.
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            products.Add(new ProductDefinition(id, id, type));
            return this;
        }
    }

    public class ProductDefinition
    {
        public ProductDefinition(string id, string storeSpecificId, ProductType type)
        {
            this.id = id; this.storeSpecificId = storeSpecificId; this.type = type;
        }
        public string id { get; }
        public string storeSpecificId { get; }
        public ProductType type { get; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition) { this.definition = definition; }
        public ProductDefinition definition { get; }
        /// <summary>
        /// This is always true here, whereas in Unity it is false for a product the store does not
        /// offer.
        /// </summary>
        public bool availableToPurchase => true;
        public string receipt { get; internal set; }
    }

    public class ProductCollection
    {
        readonly List<Product> all;
        internal ProductCollection(IEnumerable<Product> products) { all = products.ToList(); }
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
        public Product purchasedProduct { get; }
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreExtension { }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public static class UnityPurchasing
    {
        /// <summary>Stand-in only, for tests: when true, purchases are paid and ProcessPurchase runs.</summary>
        public static bool TestPaid { get; set; }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener, builder.products.Select(d => new Product(d)));
            listener.OnInitialized(store, store);
        }

        sealed class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener listener;
            public Store(IStoreListener listener, IEnumerable<Product> products)
            {
                this.listener = listener;
                this.products = new ProductCollection(products);
            }

            public ProductCollection products { get; }

            public void InitiatePurchase(Product product)
            {
                if (!TestPaid)
                {
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                product.receipt = "{\"Store\":\"fake\",\"TransactionID\":\"" + Guid.NewGuid() + "\",\"Payload\":\"ThisIsFakeReceiptData\"}";
                // The returned result is ignored, so a Pending purchase is neither kept nor
                // delivered again, whereas Unity redelivers it until the purchase is confirmed.
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }

            public T GetExtension<T>() where T : IStoreExtension => this is T t ? t : default;

            /// <summary>
            /// This always reports failure and restores nothing, whereas in Unity the callback gets
            /// true on success and previously bought products reach ProcessPurchase again.
            /// </summary>
            public void RestoreTransactions(Action<bool> callback) => callback(false);
        }
    }
}

namespace UnityEngine.Purchasing.Security
{
    /// <summary>Would hold the obfuscated Google Play public key; there is none.</summary>
    public static class GooglePlayTangle { public static byte[] Data() => new byte[0]; }

    /// <summary>Would hold the obfuscated Apple root certificate; there is none.</summary>
    public static class AppleTangle { public static byte[] Data() => new byte[0]; }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message) { }
    }

    public interface IPurchaseReceipt
    {
        string productID { get; }
        DateTime purchaseDate { get; }
        string transactionID { get; }
    }

    public class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }

        /// <summary>No store keys are known here, so no receipt can be proved genuine.</summary>
        public IPurchaseReceipt[] Validate(string unityIAPReceipt) =>
            throw new IAPSecurityException("Cannot validate receipt: no store keys");
    }
}
