// Stand-in for the Plugin.InAppBilling package (not served here). A billing service is not rebuilt:
// this one connects, owns nothing and answers every purchase unpaid (null, as when the user backs out
// of the store's sheet). Only a test's own call to InAppBillingImplementation.Pay may make one paid.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.InAppBilling.Abstractions;

namespace Plugin.InAppBilling
{
	public static class CrossInAppBilling
	{
		public static IInAppBilling Current { get; } = new InAppBillingImplementation ();
	}

	public class InAppBillingImplementation : IInAppBilling
	{
		readonly HashSet<string> paid = new HashSet<string> ();
		readonly List<InAppBillingPurchase> owned = new List<InAppBillingPurchase> ();

		// For tests only: the store takes the next payment for this product.
		public void Pay (string productId) => paid.Add (productId);

		public Task<bool> ConnectAsync (ItemType itemsType = ItemType.InAppPurchase) => Task.FromResult (true);
		public Task DisconnectAsync () => Task.CompletedTask;

		public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync (ItemType itemType) =>
			Task.FromResult<IEnumerable<InAppBillingPurchase>> (owned.ToList ());

		public Task<InAppBillingPurchase> PurchaseAsync (string productId, ItemType itemType, string payload)
		{
			if (!paid.Remove (productId))
				return Task.FromResult<InAppBillingPurchase> (null);
			var purchase = new InAppBillingPurchase { ProductId = productId, PurchaseToken = System.Guid.NewGuid ().ToString ("N"), State = PurchaseState.Purchased };
			owned.Add (purchase);
			return Task.FromResult (purchase);
		}

		public Task<InAppBillingPurchase> ConsumePurchaseAsync (string productId, string purchaseToken)
		{
			var purchase = owned.FirstOrDefault (p => p.ProductId == productId && p.PurchaseToken == purchaseToken);
			owned.Remove (purchase);
			return Task.FromResult (purchase);
		}
	}
}

namespace Plugin.InAppBilling.Abstractions
{
	public interface IInAppBilling
	{
		Task<bool> ConnectAsync (ItemType itemsType = ItemType.InAppPurchase);
		Task DisconnectAsync ();
		Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync (ItemType itemType);
		Task<InAppBillingPurchase> PurchaseAsync (string productId, ItemType itemType, string payload);
		Task<InAppBillingPurchase> ConsumePurchaseAsync (string productId, string purchaseToken);
	}

	public enum ItemType { InAppPurchase, Subscription }

	public enum PurchaseState { Purchased, Canceled, Refunded, Purchasing, Failed, Restored, Deferred, PaymentPending, Unknown }

	public class InAppBillingPurchase
	{
		public string ProductId { get; set; }
		public string PurchaseToken { get; set; }
		public PurchaseState State { get; set; }
	}
}
