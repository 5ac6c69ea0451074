using fenviTix.Services;
using Xamarin.Forms;

namespace fenviTix
{
	/// <summary>
	/// The user's payout and address details (iban, bic, street, room number, post code, place,
	/// country), saved with the profile.
	/// </summary>
	public class ExtendedInformationPage : ContentPage
	{
		readonly Entry txtIban = new Entry { Placeholder = "IBAN" };
		readonly Entry txtBic = new Entry { Placeholder = "BIC" };
		readonly Entry txtStreet = new Entry { Placeholder = "Sokak" };
		readonly Entry txtRoomNumber = new Entry { Placeholder = "No" };
		readonly Entry txtPost = new Entry { Placeholder = "Posta kodu" };
		readonly Entry txtPlace = new Entry { Placeholder = "Şehir" };
		readonly Entry txtCountry = new Entry { Placeholder = "Ülke" };

		public ExtendedInformationPage ()
		{
			Title = "Ek bilgiler";
			var user = UserService.CurrentUser;
			txtIban.Text = user.iban;
			txtBic.Text = user.bic;
			txtStreet.Text = user.street;
			txtRoomNumber.Text = user.roomNumber;
			txtPost.Text = user.post;
			txtPlace.Text = user.place;
			txtCountry.Text = user.country;
			var saveButton = new Button { Text = "Kaydet", TextColor = Color.White, BackgroundColor = Color.FromHex (UIConfig.Green) };
			saveButton.Clicked += SaveButtonTapped;
			Content = new ScrollView { Content = new StackLayout { Padding = 16, Children = { txtIban, txtBic, txtStreet, txtRoomNumber, txtPost, txtPlace, txtCountry, saveButton } } };
		}

		async void SaveButtonTapped (object sender, System.EventArgs e)
		{
			var user = UserService.CurrentUser;
			user.iban = txtIban.Text;
			user.bic = txtBic.Text;
			user.street = txtStreet.Text;
			user.roomNumber = txtRoomNumber.Text;
			user.post = txtPost.Text;
			user.place = txtPlace.Text;
			user.country = txtCountry.Text;
			if (await App.Bridge.UpdateUser (user) == "OK")
				await DisplayAlert ("FenviTix", "Güncelleme başarılı.", "tamam");
			else
				await DisplayAlert ("FenviTix", "Güncelleme başarısız oldu.", "tamam");
		}
	}
}
