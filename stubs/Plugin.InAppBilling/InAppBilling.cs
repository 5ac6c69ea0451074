// Stand-in for the Plugin.InAppBilling package (not served here). A billing service is not rebuilt:
// this one connects, owns nothing and answers every purchase unpaid (null, as when the user backs out
// of the store's sheet).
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
		public Task<bool> ConnectAsync (ItemType itemsType = ItemType.InAppPurchase) => Task.FromResult (true);
		public Task DisconnectAsync () => Task.CompletedTask;

		public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync (ItemType itemType) =>
			Task.FromResult (Enumerable.Empty<InAppBillingPurchase> ());

		public Task<InAppBillingPurchase> PurchaseAsync (string productId, ItemType itemType, string payload) =>
			Task.FromResult<InAppBillingPurchase> (null);

		public Task<InAppBillingPurchase> ConsumePurchaseAsync (string productId, string purchaseToken) =>
			Task.FromResult<InAppBillingPurchase> (null);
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
