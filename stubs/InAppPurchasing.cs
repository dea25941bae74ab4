// Stands in for the in-app billing library (InAppPurchasing: IAP, its delegates and IAPObject). No store here: nothing can be bought.
using System.Collections.Generic;

/// <summary>A product as the store lists it.</summary>
public class IAPObject
{
	public string Price;
}

namespace InAppPurchasing
{
	public enum PurchaseType { CONSUMABLE, NONCONSUMABLE }
	public enum ServerPurchaseResult { SUCCESS, FAILED, CANCELLED }

	public class IAPDelegates
	{
		public delegate void OnRetrieveProductsFromStore(Dictionary<string, IAPObject> products);
		public delegate void OnSuccessfulPurchase(ServerPurchaseResult result, string sku, string purchaseToken, string recieptID);
		public delegate bool OnPurchaseFinishedThroughConsumptionResult(ServerPurchaseResult result, string sku, string purchaseToken, string recieptID);
		public delegate void OnCancelledPurchase();
		public delegate void OnSuccessfulConsumption(bool wasConsumptionSuccessful);
	}

	public class IAP
	{
		public static IAP Instance { get; } = new IAP();

		public IAPDelegates.OnRetrieveProductsFromStore retrievedProductsCallback;
		public IAPDelegates.OnSuccessfulPurchase purchaseFinishedCallback;
		public IAPDelegates.OnPurchaseFinishedThroughConsumptionResult purchaseFinishedThroughConsumptionCallback;
		public IAPDelegates.OnCancelledPurchase cancelPurchaseCallback;
		public IAPDelegates.OnSuccessfulConsumption consumedPurchaseCallback;
		public bool IsGettingConsumables;

		/// <summary>There is no store to buy from.</summary>
		public bool IAPCanBuy() { return false; }

		public void GetAllProductsFromStore(List<string> skus, PurchaseType type) { }

		/// <summary>A purchase never goes through: the cancel listener hears it.</summary>
		public void AttemptPurchase(string sku, PurchaseType type)
		{
			if (cancelPurchaseCallback != null) cancelPurchaseCallback();
		}

		public void GetAlreadyPurchasedConsumables() { IsGettingConsumables = false; }
	}
}
