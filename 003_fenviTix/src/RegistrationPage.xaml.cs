/*
 * Collects sign-up fields from the page's entries, checks that all but the nickname are filled and
 * that both passwords match, then builds a User with a hashed password and sends it through
 * UserService. A failed check or an unaccepted registration shows an alert and keeps the user on
 * the page. An accepted one shows a confirmation, records an analytics event and returns to the
 * navigation root.
 */
using System;
using fenviTix.Helper;
using fenviTix.Model;
using fenviTix.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace fenviTix
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RegistrationPage : ContentPage
	{
		public RegistrationPage()
		{
            Title = "Verilerinizi giriniz";
            InitializeComponent();
        }

        async void OnRegisterClicked(object sender, EventArgs args)
        {
            string fn = firstName.Text;
            string ln = lastName.Text;
            string nn = nickName.Text;
            string em = eMail.Text;
            string pw = password.Text;
            string pc = passwordRepeat.Text;

            // The nickname is the only field allowed to stay empty. Because this check runs first,
            // the Equals call below never runs on a null password.
            if (String.IsNullOrEmpty(fn) || String.IsNullOrEmpty(ln) || String.IsNullOrEmpty(em) || String.IsNullOrEmpty(pw) || String.IsNullOrEmpty(pc))
            {
                await DisplayAlert("FenviTix", "Lütfen alanları kontrol et ve tekrar dene.", "tamam");
            }
            else if (!pw.Equals(pc))
            {
                await DisplayAlert("FenviTix", "Parolalar eşleşmiyor. lütfen tekrar deneyin.", "tamam");
            }
            else
            {
                // The plain password is swapped for the hash from the platform's Hasher service,
                // so only the hash goes into the User.
                User user = new User
                {
                    firstName = fn,
                    lastName = ln,
                    nickName = nn,
                    email = em,
                    userLanguageSetting = "en",
                    password = DependencyService.Get<Hasher>().CreatePasswordHash(pw),
                };

                if (await UserService.RegisterUser(user) == "")
                {
                    await DisplayAlert("Welcome", "Lütfen e-postanızı kontrol edin ve hesabınızı etkinleştirin.", "tamam");

                    AppBridge.MixpanelRequest.trackRegisteredUser("New User Registred");

                    await Navigation.PopToRootAsync(true);
                }
                else
                {
                    await DisplayAlert("FenviTix", "Lütfen alanları kontrol et ve tekrar dene.", "tamam");
                }
            }
        }
	}
}
