/*
 * Sells coin packs through the in-app billing plugin and keeps the user's coin balance on screen.
 * Each coin tap handler awaits InAppPurchase, which first asks CheckPurchase whether the product
 * is already owned. If it is not, the purchase runs, coins are added through UpdateCoins and,
 * except on iOS, the purchase is consumed so it can be bought again. After that the handler calls
 * the matching platform service method. Each method opens its own billing connection and closes it
 * in a finally block, and a loading dialog covers the whole flow.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;

using Acr.UserDialogs;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;

using fenviTix.Services;
using fenviTix.Model;

using fenviTix.AppBridge;

namespace fenviTix
{
	public partial class InAppPurchasePage : ContentPage
	{
		/// <summary>
		/// Cached from UserService.CurrentUser; its numberOfCoins feeds both the balance label and
		/// the new total computed in UpdateCoins.
		/// </summary>
		private User _user;
		public InAppPurchasePage ()
		{
			InitializeComponent ();
			_user = UserService.CurrentUser;
			numberOfCoins.Text = _user.numberOfCoins.ToString ();

			// On Android only, the coin image gets extra top spacing and the label's margin is
			// cleared.
			if (Device.OS == TargetPlatform.Android) {
				coinsimage.Margin = new Thickness (0, 16, 0, 0);
				numberOfCoins.Margin = new Thickness (0, 0, 0, 0);
			}
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			// The user is re-read on every appearance so the label shows the latest balance, and
			// InAppPurchase calls this method directly to refresh after a purchase.
			_user = UserService.CurrentUser;
			numberOfCoins.Text = _user.numberOfCoins.ToString ();
		}

		/// <summary>
		/// Returns true when productID is among the owned in-app purchases, and also when billing
		/// cannot connect, so a true result makes InAppPurchase skip buying. A null purchase list
		/// counts as not owned.
		/// </summary>
		private async Task<bool> CheckPurchase (string productID)
		{
			UserDialogs.Instance.ShowLoading (null);


			try {
				var connected = await CrossInAppBilling.Current.ConnectAsync ();

				if (!connected) {
					//Couldn't connect to billing, could be offline, alert user
					await DisplayAlert ("FenviTix", "İnternete bağlanılamıyor.", "tamam");
					return true;
				}

				//check purchases
				var purchases = await CrossInAppBilling.Current.GetPurchasesAsync (ItemType.InAppPurchase);

				//check for null just incase
				if (purchases?.Any (p => p.ProductId == productID) ?? false) {

					return true;
				} else
					return false;

			} catch (Exception ex) {
				await DisplayAlert ("FenviTix", ex.Message, "tamam");
			} finally {
				// Runs on every exit, including the returns inside try, so the billing connection
				// is closed each time.
				await CrossInAppBilling.Current.DisconnectAsync ();
			}
			// Reached only after an exception was caught, since every other path returns inside
			// the try block.
			UserDialogs.Instance.HideLoading ();
			return false;
		}



		/// <summary>
		/// Each coin handler passes the coin count, product id and price, then calls the platform
		/// service once the purchase flow has finished, whatever its outcome.
		/// </summary>
		private async void Coins100_Tapped (object sender, EventArgs e)
		{
			await InAppPurchase (100, "tu.obberen.fenvitixchat.100coin",2.99);
			DependencyService.Get<IInAppPurchasePage> ().buy100Coins ();
		}

		private async void Coins1000_Tapped (object sender, EventArgs e)
		{
			await InAppPurchase (1000, "tu.obberen.fenvitixchat.1000coin",9.99);
			DependencyService.Get<IInAppPurchasePage> ().buy1000Coins ();
		}

		private async void Coins2000_Tapped (object sender, EventArgs e)
		{
			await InAppPurchase (2000, "tu.obberen.fenvitixchat.2000coin",19.99);
			DependencyService.Get<IInAppPurchasePage> ().buy2000Coins ();
		}

		private async void Coins3000_Tapped (object sender, EventArgs e)
		{
			await InAppPurchase (3000, "tu.obberen.fenvitixchat.3000coin",29.99);
			DependencyService.Get<IInAppPurchasePage> ().buy3000Coins ();
		}

		private async void Coins5000_Tapped (object sender, EventArgs e)
		{
			await InAppPurchase (5000, "tu.obberen.fenvitixchat.5000coin",47.99);
			DependencyService.Get<IInAppPurchasePage> ().buy5000Coins ();
		}

		private async void Coins10000_Tapped (object sender, EventArgs e)
		{
			await InAppPurchase (10000, "tu.obberen.fenvitixchat.10000coin",94.99);
			DependencyService.Get<IInAppPurchasePage> ().buy10000Coins ();
		}

		private async void Coins100000_Tapped (object sender, EventArgs e)
		{
			await InAppPurchase (100000, "tu.obberen.fenvitixchat.100000coin",949.99);
			DependencyService.Get<IInAppPurchasePage> ().buy100000Coins ();
		}

		/// <summary>
		/// VIP and SVIP go straight to the platform service, with no billing flow on this page.
		/// </summary>
		private void VIP_Tapped (object sender, EventArgs e)
		{
			DependencyService.Get<IInAppPurchasePage> ().buyVIP ();
		}

		private void SVIP_Tapped (object sender, EventArgs e)
		{
			DependencyService.Get<IInAppPurchasePage> ().buySVIP ();
		}

		/// <summary>
		/// Example: the 100 pack calls this with 100 and 2.99. On success UpdateCoins adds 100 to
		/// the balance and the price is reported as "2.99 Euro".
		/// </summary>
		public async Task InAppPurchase (int numberOfCoins, string productId, double cost)
		{
			UserDialogs.Instance.ShowLoading (null);
			if (await CheckPurchase (productId) == false) {

				try {

					var connected = await CrossInAppBilling.Current.ConnectAsync ();

					if (!connected) {
						//Couldn't connect to billing, could be offline, alert user
						await DisplayAlert ("FenviTix", "İnternete bağlanılamıyor.", "tamam");
						return;
					}


					var purchase = await CrossInAppBilling.Current.PurchaseAsync (productId, ItemType.InAppPurchase, "FenviTix");

					//Check  purchase
					if (purchase == null) {
						//not purchased
						await DisplayAlert ("FenviTix", "Satın alma başarısız", "tamam");

					} else {
						//purchased
						await UpdateCoins (numberOfCoins);
						MixpanelRequest.trackPayment ("New Payment", _user.id, cost + " Euro");
						await DisplayAlert ("FenviTix", "İşlem başarısı", "tamam");
						OnAppearing ();
					}


					UserDialogs.Instance.HideLoading ();


					// On iOS the method returns here, so ConsumePurchaseAsync runs only on other
					// platforms.
					if (Device.OS == TargetPlatform.iOS) {
						return;
					}

					var consumedItem = await CrossInAppBilling.Current.ConsumePurchaseAsync (purchase.ProductId, purchase.PurchaseToken);

					if (null != consumedItem) {
						OnAppearing ();
						UserDialogs.Instance.HideLoading ();
					}
				} catch (Exception ex) {
					UserDialogs.Instance.HideLoading ();
				} finally {

					await CrossInAppBilling.Current.DisconnectAsync ();
				}

			}
			UserDialogs.Instance.HideLoading ();
		}

		public async Task UpdateCoins (int newCoins)
		{
			// The new total is the bought amount plus the cached balance, for example 100 + 250 =
			// 350, and App.Bridge receives that total rather than the increment.
			int allCoins = newCoins + _user.numberOfCoins;

			await App.Bridge.AppUpdateCoins (allCoins);
			numberOfCoins.Text = _user.numberOfCoins.ToString ();
		}
	}
}
