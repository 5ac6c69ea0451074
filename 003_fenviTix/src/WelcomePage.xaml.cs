/*
 * Sign-in screen that swaps the application's root page between the home and welcome pages as the
 * current user changes. The constructor subscribes to UserService user changes and jumps straight
 * to the home page if a user already exists. The login handler checks that both fields are filled,
 * hashes the password through a dependency service and passes the user to UserService.LoginUser.
 */
namespace fenviTix {
	using System;
	using fenviTix.Model;
	using fenviTix.Services;
	using Xamarin.Forms;
	
	[global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class WelcomePage : global::Xamarin.Forms.ContentPage {
		
		private User _user;
		
		public WelcomePage() {
			this.InitializeComponent();
			// Subscribing here means any later login or logout reported by UserService also
			// replaces the root page.
			UserService.UserChanged += HandleUserChanged;
			if (UserService.CurrentUser != null) {
				Application.Current.MainPage = App.HomePage;
			}
			this.Title = "FirstPage";
			NavigationPage.SetHasNavigationBar(this, false);
			NavigationPage.SetBackButtonTitle(this, "");
			// On Android the forgot-password button is made fully transparent rather than removed
			// from the layout.
			if (Device.OS==TargetPlatform.Android) {
				ForgotPasswordButton.Opacity = 0;
			}
		}

		void HandleUserChanged (User user)
		{
			// A null user is treated as logged out, so the root goes back to the welcome page.
			if (user != null) {
				Application.Current.MainPage=App.HomePage;
			} else {
				Application.Current.MainPage = App.WelcomePage;
			}
		}
        
		void OnRegisterClicked(Object sender, EventArgs args) {
			Navigation.PushAsync(new RegistrationPage());
		}
        
		void OnFacebookLoginClicked(Object sender, EventArgs args) {
		}
        
		protected override void OnAppearing() {
			base.OnAppearing();
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
		}

		async void OnLoginClicked(Object sender, EventArgs args) {
			string mail = EmailText.Text;
			string pw = PasswordText.Text;

			if (string.IsNullOrEmpty (mail) || string.IsNullOrEmpty (pw)) {
				await DisplayAlert ("FenviTix", "E-posta adresinizi ve parolanızı giriniz", "tamam");
			} else {
				// Only the hash from the platform Hasher is sent, never the typed password.
				string response = await UserService.LoginUser (new User () {
					email = mail,
					password = Xamarin.Forms.DependencyService.Get<Helper.Hasher>().CreatePasswordHash(pw)
				});   
               
				// The alert appears for any non-empty reply other than "UserNotVerified"; an empty
				// reply or that exact value shows nothing.
				if (response != "UserNotVerified" && response != "") {
					await DisplayAlert ("FenviTix", "Lütfen giriş yapın ve tekrar deneyin.", "tamam");
				}
			}
		}
        
		void OnForgotPasswordClicked(Object sender, EventArgs e) {
			Navigation.PushAsync(new ForgotPasswordPage());
		}
	}
}
