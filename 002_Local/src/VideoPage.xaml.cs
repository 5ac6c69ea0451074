/*
 * Page that reports its iOS top safe-area inset to App.PageOnAppearing when it appears, and
 * returns through Menu.GoBack from its back button.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;
using Xamarin.Essentials;
namespace Local
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VideoPage : ContentPage
	{
		public VideoPage()
		{
			InitializeComponent();
		}
		protected override void OnAppearing()
		{
			OnAppearing1();
		}
		public void OnAppearing1()
		{
			base.OnAppearing();
			// On iOS 11.0 or later, the top safe-area inset is used; on any other platform or
			// older iOS, -1 is passed instead.
			double Phone_HasNotch = Device.RuntimePlatform == Device.iOS && Lib.Lib.VersionCompare(DeviceInfo.VersionString, "11.0") >= 0 ? this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets().Top : -1;
			App.PageOnAppearing(this, Phone_HasNotch);
		}
		void BackButtonClicked(object sender, EventArgs e)
		{
			// App.BackF is set before Menu.GoBack runs.
			App.BackF = "m";
			Menu.GoBack();
		}
	}
}
