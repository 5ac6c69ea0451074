/*
 * Shows a page that opens the platform's native video recorder, reached through the
 * IRecordVideoPage dependency service, the first time it appears. On the next appearance it resets
 * its flag and calls App.ReturnMaster instead. A loading dialog is shown while either branch runs.
 */
using System.Net.Http;
using Plugin.InAppBilling;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;
using Newtonsoft.Json;
using Plugin.InAppBilling.Abstractions;
using fenviTix.Model;
using fenviTix.Helper;
using Acr.UserDialogs;

namespace fenviTix
{
	public partial class RecordVideo : ContentPage
	{
        public static Page HomePage = new Master();
        /// <summary>
        /// Each appearance flips this flag, so appearances alternate between launching the recorder
        /// and returning to the master page.
        /// </summary>
        bool appeared;

        public RecordVideo()
        {
			InitializeComponent();
		}

		protected override async void OnAppearing()
		{
			base.OnAppearing();
            UserDialogs.Instance.ShowLoading();
            if(!appeared)
            {
                DependencyService.Register<IRecordVideoPage>();
                DependencyService.Get<IRecordVideoPage>().StartNativeActivity();
                appeared = true;
            } else
            {
                appeared = false;
                App.ReturnMaster();
            }
            UserDialogs.Instance.HideLoading();
		}

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
        }

	}
}
