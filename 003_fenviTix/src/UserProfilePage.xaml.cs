/*
 * Shows the signed-in user's details, earned coins and profile picture, and opens pages for
 * editing the profile, changing the password and viewing extended information. The fields are
 * filled from UserService.CurrentUser when the page is built and again each time it appears. The
 * earned-coin count is fetched through App.Bridge.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.ComponentModel;


using Plugin.Media;
using Plugin.Media.Abstractions;
using ImageCircle.Forms.Plugin.Abstractions;
using System.Net.Http;

using fenviTix.Services;
using fenviTix.Model;

namespace fenviTix
{
	public partial class UserProfilePage : ContentPage, INotifyPropertyChanged
	{
		User _user = null;
		private MediaFile image;

		public UserProfilePage ()
		{

			InitializeComponent ();
			// On Android these buttons have their opacity set to zero.
			if (Device.OS == TargetPlatform.Android) {
				ImageButton.Opacity = 0;
				EditProfileButton.Opacity = 0;
				ChangePasswordButton.Opacity = 0;
				ExtendedInformationButton.Opacity = 0;
			}
			_user = UserService.CurrentUser;
			if (_user != null) {
				SetFields ();
			}
		}

		/// <summary>
		/// This method is async void, so callers do not wait for it, and no label is set until the
		/// earned-coin count has arrived.
		/// </summary>
		private async void SetFields ()
		{
			string coins = await App.Bridge.AppGetEarnedCoins ();

			lblEarnedCoins.Text = "Kazanılan Paralar: " + coins;
			lblEMail.Text = "Email: " + _user.email;
			lblFirstName.Text = "Ad: " + _user.firstName;
			lblLastName.Text = "Soyad: " + _user.lastName;
			lblNickname.Text = "Kullanıcı adı: " + _user.nickName;
			lblAlter.Text = "Yaş: " + _user.age;
			if (_user.hasProfilePic) {
				// The picture is requested at the stored URL followed by "/160/160/" with caching
				// turned off, so each refresh loads it again.
				userImage.Source = new UriImageSource {
					Uri = new Uri (_user.profileimageURL+"/160/160/"),
					CachingEnabled = false
				};
			} else {
				// Falls back to the bundled placeholder image when the user has no profile
				// picture.
				userImage.Source = "noUserImage.png";
			}
		}

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			_user = UserService.CurrentUser;
			// With no current user, the fields keep whatever they showed before.
			if (_user != null) {

				SetFields ();
			}
		}

		private async void ChangePasswordTapped (object sender, EventArgs e)
		{
			await Navigation.PushAsync (new ChangePasswordPage ());
		}

		async void OnUserEditProfileClicked (object sender, EventArgs e)
		{

			await Navigation.PushAsync (new EditUserProfilePage ());
		}

		void OnChangePasswordClicked (object sender, EventArgs e)
		{
			Navigation.PushAsync (new ChangePasswordPage ());
		}

		void OnExtendedInformationClicked (object sender, EventArgs e)
		{
			Navigation.PushAsync (new ExtendedInformationPage ());
		}
	}
}
