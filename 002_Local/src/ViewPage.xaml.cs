/*
 * A XAML page that shows caller-supplied text in a label, reports itself to the app each time it
 * appears along with the iOS top safe-area inset, and closes by popping the top modal page from
 * the menu's detail navigation.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace Local
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewPage : ContentPage
    {
        /// <summary>
        /// Set true on the first appearance and never cleared here, so it marks that the page has
        /// appeared at least once.
        /// </summary>
        public bool OnAppearingF;
        private string ChatId;
        private string ModeF;
        private TaskCompletionSource<string[]> Tcs0;

        public ViewPage()
        {
            InitializeComponent();
        }

        public void Beg(string Text)
        {
            TextLabel.Text = Text;
        }

        protected override void OnAppearing()
        {
            OnAppearing1();
        }

        public void OnAppearing1()
        {
            base.OnAppearing();

            // On iOS 11 or later the top safe-area inset is passed; other platforms and older iOS
            // pass -1.
            App.PageOnAppearing(this,
                                Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS && Lib.Lib.VersionCompare(Xamarin.Essentials.DeviceInfo.VersionString, "11.0") >= 0 ?
                                                                                                                                 On<iOS>().SafeAreaInsets().Top : -1);

                        if (!OnAppearingF)
            {
                OnAppearingF = true;
            }
        }

        private async void BackButtonClicked(object sender, EventArgs e)
        {
            await App.Menu0.Detail.Navigation.PopModalAsync();
        }

    }
}
