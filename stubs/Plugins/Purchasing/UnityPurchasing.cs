// Stands in for Unity IAP's store (UnityPurchasing): it knows the products it is configured with and is never paid, so every purchase fails as cancelled.
using System;

namespace UnityEngine.Purchasing
{
	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (builder.m_products.m_products.Count == 0)
				listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
			else
			{
				var store = new Store(listener, builder.m_products);
				listener.OnInitialized(store, store);
			}
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			readonly IStoreListener m_listener;
			public ProductCollection products { get; }
			public Store(IStoreListener listener, ProductCollection products) { m_listener = listener; this.products = products; }

			// No payment is ever made here: the buyer is taken to have cancelled.
			public void InitiatePurchase(Product product, string payload) => m_listener.OnPurchaseFailed(product, PurchaseFailureReason.UserCancelled);
			public void ConfirmPendingPurchase(Product product) { }
			public T GetExtension<T>() where T : IStoreExtension => (T)(object)this;
			// There is no receipt to fetch.
			public void RefreshAppReceipt(Action<string> successCallback, Action errorCallback) => errorCallback();
		}
	}
}
