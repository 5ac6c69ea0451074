/*
 * Builds the side menu of a MasterDetailPage and runs the action of whichever item is tapped. Each
 * menu entry carries a title, an icon and an async action. Most actions push a new page onto the
 * navigation stack of the app's Detail page and then close the menu. The logout entry instead asks
 * the user to confirm and then calls UserService.Logout. The list is filled once in the
 * constructor, before the tap handler is attached.
 */
using System;
using System.Collections.Generic;
using fenviTix.Pages.MenuPages;
using fenviTix.Services;
using Xamarin.Forms;

namespace fenviTix
{
    public partial class MasterPage : ContentPage
    {
        /// <summary>
        /// Gives other code access to the list declared in XAML.
        /// </summary>
        public ListView ListView { get { return listView; } }

        public MasterPage()
        {
            InitializeComponent();
            FillMenuItems();
            // The handler is attached after the items are set, so it only ever sees the populated
            // list.
            listView.ItemTapped += ListView_ItemTapped;
        }

        void FillMenuItems()
        {
            // Clearing ItemsSource first detaches any earlier list; the new list is assigned only
            // once every item has been built.
            listView.ItemsSource = null;
            List < MasterPageItem > items = new List<MasterPageItem>();

              items.Add(new MasterPageItem()
            {
                Title = "Benim profilim ",
                IconSource = "UserProfil.png",
                onClickMethod = async () => {
                    // The cast assumes the application's root page is a MasterDetailPage, and
                    // throws InvalidCastException otherwise. Pushing onto Detail.Navigation keeps
                    // the menu in place and stacks the new page in the detail area.
                    var mainpage = (MasterDetailPage)Application.Current.MainPage;
                    var nextPage = new UserProfilePage();
                    await mainpage.Detail.Navigation.PushAsync(nextPage);
                    // The menu is hidden only after the push has finished, and the entries below
                    // repeat this same pattern with different pages.
                    mainpage.IsPresented = false;
                }
            });

            items.Add(new MasterPageItem()
            {
                Title = "Yayın aç",
                IconSource = "RecordVideo.png",
                onClickMethod = async () => {
                    var mainpage =(MasterDetailPage)Application.Current.MainPage;
                    var nextPage = new RecordVideo();
                    await mainpage.Detail.Navigation.PushAsync(nextPage);
                    mainpage.IsPresented = false;
                }
    });
              items.Add(new MasterPageItem()
            {
                Title = "En iyi 10",
                IconSource = "Imprint.png",
                onClickMethod = async () => {
                    var mainpage = (MasterDetailPage)Application.Current.MainPage;
                    var nextPage = new Top10Page();
                    await mainpage.Detail.Navigation.PushAsync(nextPage);
                    mainpage.IsPresented = false;
                }
    });
              items.Add(new MasterPageItem()
            {
                Title = "KÜNYE",
                IconSource = "Imprint.png",
                onClickMethod = async () => {
                    var mainpage = (MasterDetailPage)Application.Current.MainPage;
                    var nextPage = new ImprintPage();
                    await mainpage.Detail.Navigation.PushAsync(nextPage);
                    mainpage.IsPresented = false;
                }
    });
              items.Add(new MasterPageItem()
            {
                Title = "Veri koruma",
                IconSource = "Imprint.png",
                onClickMethod = async () => {
                    var mainpage = (MasterDetailPage)Application.Current.MainPage;
                    var nextPage = new PrivacyDataPage();
                    await mainpage.Detail.Navigation.PushAsync(nextPage);
                    mainpage.IsPresented = false;

                }
    });
            
              items.Add(new MasterPageItem()
            {
                Title = "Coin satın al",
                IconSource = "Imprint.png",
                onClickMethod = async () => {
                    var mainpage = (MasterDetailPage)Application.Current.MainPage;
                    var nextPage = new InAppPurchasePage();
                    await mainpage.Detail.Navigation.PushAsync(nextPage);
                    mainpage.IsPresented = false;
                }
    });

             items.Add(new MasterPageItem() {
                Title = "Oturumu kapatmak",
                IconSource = "Logout.png",
                onClickMethod = async () => {
                    // DisplayAlert returns true for the "evet" button, so Logout runs only when
                    // the user confirms. Cancelling leaves everything as it was.
                    var result = await DisplayAlert("FenviTix", "Gerçekten çıkış yapmak istiyor musunuz?", "evet", "iptal etmek");

                    if (result)
                    { 
                       await UserService.Logout(); 
                       }
                    
                 }
             });
         
            listView.ItemsSource = items;
        }
        void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // A null sender would make the cast below pointless, so the tap is ignored.
            if (sender == null)
                return;

            var view = (ListView)sender;
            // The item is taken from SelectedItem rather than from the event arguments. When
            // nothing is selected it is null and no action runs.
            var menuItem = (MasterPageItem)view.SelectedItem;

            if (menuItem != null)
            {
                menuItem.onClickMethod();
            }
        }
    }
}
