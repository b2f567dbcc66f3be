/*
 * Stand-in for Unity IAP, the billing service (not the service): initialising answers at once with
 * the configured products, and every purchase answers unpaid through OnPurchaseFailed. Nothing
 * here calls ProcessPurchase; a paid purchase can only be handed to it by a test.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum PurchaseFailureReason { PaymentDeclined }
    public enum InitializationFailureReason { PurchasingUnavailable }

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

    public class ProductDefinition
    {
        /// <summary>
        /// The type argument is dropped and no type property is kept, unlike Unity IAP's
        /// ProductDefinition, which stores it.
        /// </summary>
        public ProductDefinition(string id, ProductType type) { this.id = id; storeSpecificId = id; }

        public string id { get; }
        public string storeSpecificId { get; }
    }

    public class Product
    {
        public Product(ProductDefinition definition) { this.definition = definition; }

        public ProductDefinition definition { get; }
        /// <summary>
        /// Fixed at true here, whereas in Unity IAP it reflects what the store reported for the
        /// product.
        /// </summary>
        public bool availableToPurchase => true;
    }

    public class ProductCollection
    {
        readonly List<Product> all;

        internal ProductCollection(IEnumerable<Product> products) { all = products.ToList(); }

        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public class PurchaseEventArgs
    {
        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }

        public Product purchasedProduct { get; }
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

        /// <summary>
        /// The module argument is ignored, while Unity IAP builds its store configuration from it.
        /// </summary>
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new UnpaidStore(listener, new ProductCollection(builder.definitions.Select(d => new Product(d))));
            listener.OnInitialized(store, store);
        }

        /// <summary>The store of this machine: nobody pays, and it has no platform extensions.</summary>
        class UnpaidStore : IStoreController, IExtensionProvider
        {
            readonly IStoreListener listener;

            public UnpaidStore(IStoreListener listener, ProductCollection products) { this.listener = listener; this.products = products; }

            public ProductCollection products { get; }

            public void InitiatePurchase(Product product) => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);

            public T GetExtension<T>() where T : IStoreExtension => default;
        }
    }
}
