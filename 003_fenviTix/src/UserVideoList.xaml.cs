/*
 * Lists streamers from App.Bridge and gives each a profile image URL. Tapping a streamer asks the
 * bridge for a viewing value, then opens the native HLS viewer on that streamer's playlist. The
 * list reloads on every appearance and on pull-to-refresh. NavigationHelper navigation events push
 * an OtherUserPage.
 */
using fenviTix.Helper;
using fenviTix.Model;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace fenviTix
{
	public partial class UserVideoList : ContentPage
	{     
        ObservableCollection<User> userList;
        User _vm;
        /// <summary>
        /// Set while a tap is being handled, so further taps are ignored until the awaited join
        /// call finishes.
        /// </summary>
        bool _preventControlPage = false;

        public UserVideoList()
        {
            InitializeComponent();
            listView.ItemTapped += ItemWasTapped;

            // UpdateList is async void and is not awaited, so IsRefreshing is cleared before the
            // new list has loaded.
            listView.RefreshCommand = new Command(() => {
                UpdateList();
                listView.IsRefreshing = false;
            });

            // The handler is added on each construction and pushes an OtherUserPage built from the
            // event's three arguments.
            NavigationHelper.OnNavigation += delegate (string streamerId, string conversationId, string url) {
                Navigation.PushAsync(new OtherUserPage(streamerId, conversationId, url));
            };
            
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            UpdateList();
        }

        public async void UpdateList()
        {
            userList = new ObservableCollection<User>();
            
            ObservableCollection<User> list = await App.Bridge.GetStreamerList();
            for (int i = 0; i < list.Count; i++)
            {
                // Streamers with a profile picture get a server image URL built from their id. The
                // rest get the local placeholder image.
                if (list[i].hasProfilePic == true)
                {
                    list[i].profileimageURL = "http://videoserver.example/Do/GetImage/User/" + list[i].id +  "/profileImage/0/500/500/";
                } else {
                    list[i].profileimageURL = "noStreamerImage.jpg";
                }
            }

            userList = list;

            listView.ItemsSource = userList;
        }

        async void ItemWasTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (_preventControlPage)
                return;
            _preventControlPage = true;
            if (e.Item == null)
                return;

            var listviewPage = (ListView)sender;
            var item = listviewPage.SelectedItem;
            _vm = (User)item;

            DependencyService.Register<IViewVideoPage>();
            // The bridge returns the literal string "Error" on failure. Any other result is passed
            // to the native viewer as its second argument.
            String AppNowViewing = await App.Bridge.AppNowViewing(_vm.id);

            if (AppNowViewing == "Error")
            {
                await DisplayAlert("FenviTix", "Şimdi Akış'a katılamıyorsunuz, lütfen tekrar yenilemeyi deneyin", "tamam");
                _preventControlPage = false;
                return;
            }

            // The stream URL is the fixed base, then the streamer id, then playlist.m3u8.
            DependencyService.Get<IViewVideoPage>().StartNativeViewVideo("https://e00e30.entrypoint.cloud.wowza.com/app-e1a8/" + _vm.id + "/playlist.m3u8", AppNowViewing, _vm.id);
                       
            _preventControlPage = false;
        }       
	}
}
