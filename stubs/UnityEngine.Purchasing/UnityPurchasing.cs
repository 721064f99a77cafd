// Stand-in for UnityEngine.Purchasing (Unity In-App Purchasing; not on any registry). No store or payment exists here: every purchase fails unpaid, unless a test calls UnityPurchasing.SetPaidForTest(true) (nothing in src/ or the player does).
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class ProductDefinition
    {
        public string id { get; private set; }
        public ProductType type { get; private set; }

        public ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }
    }

    public class Product
    {
        public ProductDefinition definition { get; private set; }
        public string transactionID { get; private set; }

        public Product(ProductDefinition definition, string transactionID)
        {
            this.definition = definition;
            this.transactionID = transactionID;
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; private set; }

        public PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }
    }

    public interface IStoreController
    {
        void InitiatePurchase(string productId);
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
    }

    /// <summary>
    /// The catalogue the store is initialised with.
    /// </summary>
    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance()
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            products.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        static bool paid;

        /// <summary>
        /// Test hook only: whether the stand-in store takes payment. Off by default.
        /// </summary>
        public static void SetPaidForTest(bool val)
        {
            paid = val;
        }

        /// <summary>
        /// Hands the listener a controller for the catalogue, as the store does once it answers.
        /// </summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            if (builder.products.Count == 0)
            {
                listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                return;
            }
            listener.OnInitialized(new StoreController(listener, builder.products));
        }

        class StoreController : IStoreController
        {
            readonly IStoreListener listener;
            readonly List<ProductDefinition> products;

            public StoreController(IStoreListener listener, List<ProductDefinition> products)
            {
                this.listener = listener;
                this.products = new List<ProductDefinition>(products);
            }

            /// <summary>
            /// An unknown id fails as unavailable; otherwise the purchase goes through only when paid.
            /// </summary>
            public void InitiatePurchase(string productId)
            {
                ProductDefinition def = products.Find(p => p.id == productId);
                if (def == null)
                {
                    listener.OnPurchaseFailed(new Product(new ProductDefinition(productId, ProductType.Consumable), null), PurchaseFailureReason.ProductUnavailable);
                }
                else if (!paid)
                {
                    listener.OnPurchaseFailed(new Product(def, null), PurchaseFailureReason.PaymentDeclined);
                }
                else
                {
                    listener.ProcessPurchase(new PurchaseEventArgs(new Product(def, Guid.NewGuid().ToString())));
                }
            }
        }
    }
}
