/*
 * Two pages each run one media action on first appearance, taking a camera photo or picking a
 * stored one, raise MediaSelected with the file if one came back, then pop themselves off the
 * navigation stack. Both ask for medium-size output at compression quality 92.
 */
using System;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace fenviTix
{
	public partial class TakePhotoPage : ContentPage
	{
		public event EventHandler<MediaFile> MediaSelected;

		/// <summary>
		/// Set on the first appearance so that showing the page again, as when the camera view
		/// closes, does not start the camera a second time.
		/// </summary>
		private bool appeared;

        public TakePhotoPage()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            if (!appeared)
            {
                appeared = true;

                if (CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported)
                {
                    var options = new StoreCameraMediaOptions
                    {
						Directory = "Photos",
						Name = $"{DateTime.UtcNow:yyyyMMdd_HHmmss_fff}.jpg",
						PhotoSize = PhotoSize.Medium,
						CompressionQuality = 92
                    };

                    MediaFile file = await CrossMedia.Current.TakePhotoAsync(options);

                    if (file != null)
						MediaSelected(this, file);

                    // Pops even when the user cancels and file is null; without a usable camera
                    // the page stays open.
                    await Navigation.PopAsync(true);
                }
            }
        }
    }

	public partial class MediaPickerPage : ContentPage
	{
		public event EventHandler<MediaFile> MediaSelected;

        private bool appeared;

        public MediaPickerPage()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            if (!appeared)
            {
                appeared = true;
                if (CrossMedia.Current.IsPickPhotoSupported)
                {
                    MediaFile file = await CrossMedia.Current.PickPhotoAsync(
                                        new PickMediaOptions { PhotoSize = PhotoSize.Medium, 
                                                            CompressionQuality = 92 });

                    if (file != null)
                        MediaSelected(this, file);

                    await Navigation.PopAsync(true);
                }
            }
        }
	}   
}
