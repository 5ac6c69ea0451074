/*
 * Checks that an e-mail address was entered, asks UserService.ForgotPassword to reset the
 * password, and on success tells the user and pops this page off the navigation stack.
 */
using System;
using fenviTix.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace fenviTix
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ForgotPasswordPage : ContentPage
	{
		public ForgotPasswordPage ()
		{
			InitializeComponent();
		}

	    async void OnRequestNewPasswordClicked(object sender, EventArgs args)
	    {
	        // A null or empty address returns early, so the service is never called without an
	        // address.
	        if (string.IsNullOrEmpty(Email.Text))
	        {
	            await DisplayAlert("FenviTix", "Şifre kurtarma için e-posta adresinizi girin.", "anlaşılır");
	            return;
	        }

	        var status = await UserService.ForgotPassword(Email.Text);

	        // Only an empty status counts as success; any other value keeps the page open.
	        if (status == "")
	        {
	            await DisplayAlert("FenviTix", "Parolanız sıfırlandı, daha fazla bilgi ile kısa bir süre bir e-posta alacaksınız.", "tamam");
	            await Navigation.PopAsync();
	        } else
	        {
	            await DisplayAlert("TODO " + status, "TODO display correct message", "OK");
	        }
	    }
	}
}
