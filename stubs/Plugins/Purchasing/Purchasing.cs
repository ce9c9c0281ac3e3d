// Stands in for Unity IAP's types: the store's listener, controller and extensions, products and purchase events, the product
// configuration (StandardPurchasingModule, ConfigurationBuilder, IDs, the store names) and the answers' enums.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, Unknown }
	public enum PurchaseProcessingResult { Pending }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product, string payload);
		void ConfirmPendingPurchase(Product product);
	}

	public interface IStoreExtension { }

	public interface IAppleExtensions : IStoreExtension
	{
		void RefreshAppReceipt(Action<string> successCallback, Action errorCallback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public class Product
	{
		internal readonly string m_id;
		internal Product(string id) { m_id = id; }
		/// <summary>
		/// Always true in this stub; in Unity IAP it reflects whether the store returned the
		/// product as available.
		/// </summary>
		public bool availableToPurchase => true;
		/// <summary>Nothing is ever paid for, so there is no receipt.</summary>
		public string receipt { get; }
	}

	public class ProductCollection
	{
		internal readonly List<Product> m_products = new List<Product>();
		public Product WithID(string id) => m_products.Find(p => p.m_id == id);
	}

	public class PurchaseEventArgs
	{
		/// <summary>
		/// Never set in this stub, so it is always null; in Unity IAP it holds the product that was
		/// bought.
		/// </summary>
		public Product purchasedProduct { get; }
	}

	/// <summary>A product's id in each store.</summary>
	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		readonly Dictionary<string, string> m_ids = new Dictionary<string, string>();
		public void Add(string id, params string[] stores) { foreach (var store in stores) m_ids[store] = id; }
		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => m_ids.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public static class AppleAppStore { public const string Name = "AppleAppStore"; }
	public static class GooglePlay { public const string Name = "GooglePlay"; }

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}

	public class ConfigurationBuilder
	{
		internal readonly ProductCollection m_products = new ProductCollection();
		public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();
		/// <summary>
		/// The type and store IDs are ignored here, unlike Unity IAP, which keeps them in the
		/// product's definition.
		/// </summary>
		public void AddProduct(string id, ProductType type, IDs storeIDs) { if (m_products.WithID(id) == null) m_products.m_products.Add(new Product(id)); }
	}
}
