/*
 * A Xamarin.Forms page that asks the user to grant a chosen subset of camera, microphone,
 * notification, location and contact permissions. Beg receives a five-character mode string and
 * shows a row for each position that is '1'. OnAppearing then reads the current grant state
 * through the platform service Interface0 and gives each shown row a green or gray icon. Tapping a
 * row either requests that permission or clears its mark, and MessageClear enables Next from those
 * marks. Beg must run before the page appears, because PermissionSet and MessageClear both index
 * ModeF.
 */
using System;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Local
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PermissionPage : ContentPage
	{
		/// <summary>
		/// These flags are static, so their state is shared by every PermissionPage instance and is
		/// kept between showings. PermissionSet overwrites only the flags whose mode character is
		/// '1'.
		/// </summary>
		static bool PermissionCameraF;									// true = tapped
		static bool PermissionLocationF;								// true = tapped
		static bool PermissionMicrophoneF;								// true = tapped
		static bool PermissionNotificationF;							// true = tapped
		static bool PermissionContactF;									// true = tapped
		public bool StatusF;
		/// <summary>
		/// An empty string hides the back button. "c" makes Back close the modal page and open menu
		/// 7.
		/// </summary>
		public string BackF;
		// 01234	ModeF byte array
		// ----4	contact
		// ---3-	location
		// --2--	notification
		// -1---	microphone
		// 0----	camera
		byte[] ModeF;

		// Initialize
		public PermissionPage()
		{
			InitializeComponent();

			App.PageBeg(this, WeegyImage, labelPageEntry: null, buttonBeg: NextButton);
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Passes the top safe-area inset on iOS 11 or later, and -1 on every other platform or
			// version.
			App.PageOnAppearing(this, safeAreaTop: (Device.RuntimePlatform == Device.iOS && Lib.Lib.VersionCompare(DeviceInfo.VersionString, "11.0") >= 0 ? On<iOS>().SafeAreaInsets().Top : -1));

			PermissionSet();
			MessageClear();
		}

		// Beg
		public void Beg(string ModeF, string BackF)
		{
			// The bytes are kept for the later character checks and for the platform
			// PermissionChk. The mode string needs at least five characters, or the indexing below
			// throws.
			this.ModeF = Encoding.ASCII.GetBytes(ModeF);
			this.BackF = BackF;

			// For example, mode "10010" gives the camera and location rows a height of 50 and
			// collapses the other three to 0.
			if (ModeF[0] == '1') { R0.Height = 50; }
			else { R0.Height = 0; }
			if (ModeF[1] == '1') { R1.Height = 50; }
			else { R1.Height = 0; }
			if (ModeF[2] == '1') { R2.Height = 50; }
			else { R2.Height = 0; }
			if (ModeF[3] == '1') { R3.Height = 50; }
			else { R3.Height = 0; }
			if (ModeF[4] == '1') { R4.Height = 50; }
			else { R4.Height = 0; }

			BackButton.IsVisible = (BackF != "");

			MessageClear();
		}

		// PermissionSet
		void PermissionSet()
		{
			// Camera
			if (ModeF[0] == '1')
			{
			    // Only rows enabled by the mode are queried. Flags for hidden rows keep whatever
			    // static value they already had.
			    if (DependencyService.Get<Interface0>().PermissionCameraChk())
			    {
						PermissionCameraF = true;
						CameraImage.Source = "ball_green_36.png";
			    }
			    else
			    {
						PermissionCameraF = false;
						CameraImage.Source = "circle_gray_36.png";
			    }
			}

			// Microphone
			if (ModeF[1] == '1')
			{
			    if (DependencyService.Get<Interface0>().PermissionMicrophoneChk())
			    {
						PermissionMicrophoneF = true;
						MicrophoneImage.Source = "ball_green_36.png";
			    }
			    else
			    {
						PermissionMicrophoneF = false;
						MicrophoneImage.Source = "circle_gray_36.png";
			    }
			}

			// Notification
			if (ModeF[2] == '1')
			{
			    if (DependencyService.Get<Interface0>().PermissionNotificationChk())
			    {
						PermissionNotificationF = true;
						NotificationImage.Source = "ball_green_36.png";
			    }
			    else
			    {
						PermissionNotificationF = false;
						NotificationImage.Source = "circle_gray_36.png";
			    }
			}

			// Location
			if (ModeF[3] == '1')
			{
			    if (DependencyService.Get<Interface0>().PermissionLocationChk())
			    {
						PermissionLocationF = true;
						LocationImage.Source = "ball_green_36.png";
			    }
			    else
			    {
						PermissionLocationF = false;
						LocationImage.Source = "circle_gray_36.png";
			    }
			}

			// Contacts
			if (ModeF[4] == '1')
			{
			    if (DependencyService.Get<Interface0>().PermissionContactChk())
			    {
						PermissionContactF = true;
						ContactImage.Source = "ball_green_36.png";
			    }
			    else
			    {
						PermissionContactF = false;
						ContactImage.Source = "circle_gray_36.png";
			    }
			}
		}

		// Camera toggle
		void CameraTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();

			// Clearing a mark changes only the flag and the icon; it does not revoke anything.
			// Setting a mark sends the request and turns the row green right away, without waiting
			// for the result, so the real grant is checked only at Next.
			if (PermissionCameraF == true)
			{
				PermissionCameraF = false;
				CameraImage.Source = "circle_gray_36.png";
			}
			else
			{
				DependencyService.Get<Interface0>().PermissionCameraReq();
				PermissionCameraF = true;
				CameraImage.Source = "ball_green_36.png";
			}

			MessageClear();
		}

		// Microphone toggle
		void MicrophoneTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();

			if (PermissionMicrophoneF == true)
			{
				PermissionMicrophoneF = false;
				MicrophoneImage.Source = "circle_gray_36.png";
			}
			else
			{
				DependencyService.Get<Interface0>().PermissionMicrophoneReq();
				PermissionMicrophoneF = true;
				MicrophoneImage.Source = "ball_green_36.png";
			}

			MessageClear();
		}

		// Notification toggle
		void NotificationTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();

			if (PermissionNotificationF == true)
			{
				PermissionNotificationF = false;
				NotificationImage.Source = "circle_gray_36.png";
			}
			else
			{
				DependencyService.Get<Interface0>().PermissionNotificationReq();
				PermissionNotificationF = true;
				NotificationImage.Source = "ball_green_36.png";
			}

			MessageClear();
		}

		// Location toggle
		void LocationTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();

			if (PermissionLocationF == true)
			{
				PermissionLocationF = false;
				LocationImage.Source = "circle_gray_36.png";
			}
			else
			{
				DependencyService.Get<Interface0>().PermissionLocationReq();
				PermissionLocationF = true;
				LocationImage.Source = "ball_green_36.png";
			}

			MessageClear();
		}

		// Contact toggle
		void ContactTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();

			if (PermissionContactF == true)
			{
				PermissionContactF = false;
				ContactImage.Source = "circle_gray_36.png";
			}
			else
			{
				DependencyService.Get<Interface0>().PermissionContactReq();
				PermissionContactF = true;
				ContactImage.Source = "ball_green_36.png";
			}

			MessageClear();
		}

		// MessageClear
		void MessageClear()
		{
			// Notification (position 2) is not part of this test. With mode "01100" and the
			// microphone marked, Next is enabled whether or not notification is marked. The
			// message label is also cleared on every call.
			if ((ModeF[0] == '0' || PermissionCameraF == true)
			&& (ModeF[1] == '0' || PermissionMicrophoneF == true)
			&& (ModeF[3] == '0' || PermissionLocationF == true)
			&& (ModeF[4] == '0' || PermissionContactF == true)) { AppLib.ButtonEnable(NextButton); }
			else { AppLib.ButtonDisable(NextButton); }

			MessageLabel.Text = "";
		}

		// Back
		void BackButtonClicked(object sender, EventArgs e)
		{
			// Only "c" is handled, so for any other non-empty value the button is visible but does
			// nothing.
			if (BackF == "c") { App.Menu0.Detail.Navigation.PopModalAsync(); Menu.Go(7); }
		}

		// Next
		async void NextButtonClicked(object sender, EventArgs e)
		{
			AppLib.HapticLight();
			// Disabled to stop a second tap during the awaits below. On failure it is enabled
			// again only through MessageClear.
			AppLib.ButtonDisable(NextButton);

			// The platform service checks the real grant state for every position in the mode that
			// is set.
			if (DependencyService.Get<Interface0>().PermissionChk(ModeF))
			{
				App.PermissionF = true;
				await App.Menu0.Detail.Navigation.PopModalAsync();
				Menu.GoF();
			}
			else				// Failed
			{
				App.PermissionF = false;

				// Permission error message
				if ((ModeF[0] == '0' || PermissionCameraF == true)
				&& (ModeF[1] == '0' || PermissionMicrophoneF == true)
				&& (ModeF[2] == '0' || PermissionNotificationF == true)
				&& (ModeF[3] == '0' || PermissionLocationF == true)
				&& (ModeF[4] == '0' || PermissionContactF == true))
				{
					await DisplayAlert("", "Please enable all permissions.", "OK");
					DependencyService.Get<Interface0>().GoSettings();
				} 
				else
				{
					MessageLabel.Text = "Please enable all permissions.";
				}

				// Check permission
				PermissionSet();
				// PermissionSet resets the marks to the real state, and MessageClear re-evaluates
				// Next but also wipes the label. The text is saved here and restored after that
				// call.
				var MessageText = MessageLabel.Text;
				MessageClear();
				MessageLabel.Text = MessageText;
			}
		}

		// Permission check
		public bool PermissionChk(string ModeF)
		{
		  // With App.TestF set, every check is skipped and the call reports success.
		  if (App.TestF) { return true; }
		  var StatusF = DependencyService.Get<Interface0>().PermissionChk(Encoding.ASCII.GetBytes(ModeF));
		  // Notifications are set up only after all requested permissions pass.
		  if (StatusF) DependencyService.Get<Interface0>().NotificationInit();
		  return StatusF;

		}
	}
}
