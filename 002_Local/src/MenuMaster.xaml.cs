/*
 * Builds the fixed menu entries and shows them in a list view. Each entry is a MenuMenuItem with a
 * numeric Id, a title, an optional description and an optional image file name. The page fills an
 * observable collection with them when it is constructed and binds it as the list's item source.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local
{
    public class MenuMenuItem
    {
        /// <summary>
        /// Ids are not positions. The list below uses 0, 2, 3, 5, 7, 13, 14, 12, 8, 9, 15, 10, 11,
        /// so the Id, not the index, identifies an entry.
        /// </summary>
        public int Id { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Image { get; set; }
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuMaster : ContentPage
    {
        /// <summary>
        /// Public and observable, so entries added or removed after construction show up in the
        /// bound list view.
        /// </summary>
        public ObservableCollection<MenuMenuItem> List;

        public MenuMaster()
        {
            // Must run first, because it creates MenuListView from the XAML, and the last line of
            // the constructor uses it.
            InitializeComponent();

            // Entries without Text or Image leave those properties null; for example, Logout and
            // About have only a title.
            List = new ObservableCollection<MenuMenuItem> {
                    new MenuMenuItem() { Id = 0, Image = "circle_black_96.png", Title = "Live", Text = "Stream live: To friends or to everyone" },
                    new MenuMenuItem() { Id = 2, Image = "message_black_96.png", Title = "Streams (Following)", Text = "Follow people, places, and interests" },
                    new MenuMenuItem() { Id = 3, Image = "message_black_96.png", Title = "Streams (Trending)", Text = "View popular streams that everyone is watching" },
                    new MenuMenuItem() { Id = 5, Image = "message_black_96.png", Title = "Streams (Favorites)", Text = "Watch your favorite streams" },
                    new MenuMenuItem() { Id = 7, Image = "search_black_96.png", Title = "Following", Text = "Manage your contacts. Send private streams. Start a group video chat." },
                    new MenuMenuItem() { Id = 13, Image = "search_black_96.png", Title = "Followers", Text = "See who is following you" },
                    new MenuMenuItem() { Id = 14, Image = "search_black_96.png", Title = "Hashtags", Text = "Manage your hashtags" },
                    new MenuMenuItem() { Id = 12, Image = "search_black_96.png", Title = "Send Invitation" },
                    new MenuMenuItem() { Id = 8, Image = "profile_black_96.png", Title = "Blocked Users", Text = "Manage blocked users" },
                    new MenuMenuItem() { Id = 9, Image = "profile_black_96.png", Title = "Profile and Settings", Text = "Update your settings. Purchase and redeem hearts." },
                    new MenuMenuItem() { Id = 15, Title = "Support", Text = "Send a suggestion. Report a problem." },
                    new MenuMenuItem() { Id = 10, Title = "Logout" },
                    new MenuMenuItem() { Id = 11, Title = "About" }
                };

            MenuListView.ItemsSource = List;
        }
    }
}
