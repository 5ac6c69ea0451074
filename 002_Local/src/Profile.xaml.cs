/*
 * Partial code-behind for a profile page that shows one user's fields, counters and two images,
 * plus a note list and an event list under a shared header. The constructor wires the named XAML
 * elements into a PageLib, which the ProfileLib and NoteLib helpers then share for header, tab and
 * scroll handling. Ini or Beg picks the user; Beg1 optionally awaits SettingsGet to fill column 3
 * of ProfileA and then copies those values into labels and image sources. Scroll and
 * item-appearing handlers feed positions to PageLib0 and ask for the next page of notes or events
 * near a list's end. The user-menu handlers build action sheets by ownership and admin level and
 * hand the chosen action to LiveLib.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using static Local.AppLib;

namespace Local
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ContentPage
    {
        /// <summary>
        /// IniF starts true so Ini runs its first load once; Beg also clears it. OnAppearingF
        /// guards the one-time blur setup in OnAppearing1.
        /// </summary>
        public bool
            IniF = true,
            IniEventF,
            IniNoteF,
            OnAppearingF;
        /// <summary>
        /// NoteListPageI is raised by NoteItemAppearing before each further NoteListGet call.
        /// </summary>
        public int
            NoteListPageZ = 25,
            NoteListPageI;
        /// <summary>
        /// ProfileZ equals the 18 rows of ProfileA.
        /// </summary>
        public const int
            ProfileZ = 18,
            ProfileCountZ = 2,
            ProfileCountZ1 = 1,
            ProfileCountZ2 = 1;
        /// <summary>
        /// ModalF selects the page mode; the code branches on "h", "n", "m" and "p". UserId is the
        /// profile shown, set by Beg.
        /// </summary>
        public string
            ModalF,
            ListF = "n",
            UserId;
        private MediaFile[]
            MediaFile0 = new MediaFile[2];
        /// <summary>
        /// One row per user field: index, field name, type tag, then a value slot in column 3. Beg1
        /// and OnAppearing1 read column 3 only after SettingsGet has passed the table to
        /// AppLib.Get.
        /// </summary>
        public object[,] ProfileA =
        {
            { 0, "User0", "string", "", 1, 1, "" },
            { 1, "First_Name", "string", "", 1, 1, "" },
            { 2, "Last_Name", "string", "", 1, 1, "" },
            { 3, "Company", "string", "", 1, 1, "" },
            { 4, "School", "string", "", 1, 1, "" },
            { 5, "City", "string", "", 1, 1, "" },
            { 6, "State", "string", "", 1, 1, "" },
            { 7, "Country", "string", "", 1, 1, "" },
            { 8, "Bio", "nstring", "", 1, 1, "" },
            { 9, "Settings_Image_0", "string", "", 1, 1, "" },
            { 10, "Settings_Image_1", "string", "", 1, 1, "" },
            { 11, "Count_Heart_Receive", "int32", "", 1, 1, "" },
            { 12, "Count_View", "int32", "", 1, 1, "" },
            { 13, "Count_Live", "int32", "", 1, 1, "" },
            { 14, "Followers", "int32", "", 1, 1, "" },
            { 15, "Following", "int32", "", 1, 1, "" },
            { 16, "Count_flower_Receive", "int32", "", 1, 1, "" },
            { 17, "Count_Invite", "int32", "", 1, 1, "" }
        };
        /// <summary>
        /// NoteList is the collection used for index lookups, paging checks and removals; both
        /// collections go to NoteLib.
        /// </summary>
        public ObservableCollection<Note> NoteList = new ObservableCollection<Note>();
        public ObservableCollection<Note> NoteList1 = new ObservableCollection<Note>();
        public PageLib PageLib0;
        public ProfileLib ProfileLib0;
        public NoteLib NoteLib0;
        /// <summary>
        /// InitializeComponent must run first because every later step passes named XAML elements.
        /// PageLib0 is built before ProfileLib0 and NoteLib0, which both take it.
        /// </summary>
        public ProfilePage(string ModalF)
        {
            InitializeComponent();

            this.ModalF = ModalF;
            // The safe-area top inset is passed only on iOS 11 or later; every other platform or
            // version gets -1.
            App.PageOnAppearing(
                this,
                Device.RuntimePlatform == "iOS" && Lib.Lib.VersionCompare(DeviceInfo.VersionString, "11.0") >= 0 ? On<iOS>().SafeAreaInsets().Top : -1,
                NewMainImage,
                NewNoteImage,
                NewEventImage,
                TabbarGrid
            );
            PageLib0 = new PageLib(
                PageGrid,
                EventListView,
                MenuStackLayout,
                CloseStackLayout,
                BackStackLayout,
                BlurStackLayout,
                TabGrid,
                TabbarGrid,
                TabLabel0,
                TabBoxView0,
                TabLabel1,
                TabBoxView1,
                TabLabel2,
                TabBoxView2,
                null,
                null,
                TabStackLayout,
                200,
                BlurStackLayout,
                App.HeightTitleTab, null, 0
            );
            ProfileLib0 = new ProfileLib(
                PageLib0,
                EventListView
            );
            NoteLib0 = new NoteLib(
                PageLib0,
                NoteListView,
                NoteList,
                NoteList1
            );
            PageLib0.BackSet();
            // Mode "h" opens on the video tab; every other mode opens on the settings tab.
            if (ModalF == "h")
            {
                TabVideoSet(false);
            }
            else
            {
                TabSettingsSet();
            }
            // Row animations are turned off on iOS for both lists, and BindingContext is set last
            // so bindings resolve against this page.
            NoteListView.On<iOS>().SetRowAnimationsEnabled(false);
            EventListView.On<iOS>().SetRowAnimationsEnabled(false);
            ProfileScrollView.Scrolled += Scrolled;
            NoteListView.ItemAppearing += NoteItemAppearing;
            EventListView.ItemAppearing += EventItemAppearing;
            BindingContext = this;
        }
        protected override void OnAppearing()
        {
            OnAppearing1();
        }
        protected override void OnDisappearing()
        {
            // Only in mode "n" does leaving the page store the current UTC time as the event-list
            // fetch time.
            if (ModalF == "n")
            {
                Helpers.Settings.EventListGetDate = DateTime.UtcNow;
            }
        }
        /// <summary>
        /// Also called directly, and it calls base.OnAppearing itself, so OnAppearing does not call
        /// the base again.
        /// </summary>
        public void OnAppearing1()
        {
            base.OnAppearing();
            var ActiveF = App.PageOnAppearing(
                this,
                Device.RuntimePlatform == "iOS" && Lib.Lib.VersionCompare(DeviceInfo.VersionString, "11.0") >= 0 ? On<iOS>().SafeAreaInsets().Top : -1,
                NewMainImage,
                NewNoteImage,
                NewEventImage,
                TabbarGrid
            );
            TabbarGrid.Margin = new Thickness(TabbarGrid.Margin.Left, App.BottomMargin, TabbarGrid.Margin.Right, TabbarGrid.Margin.Bottom);
            NewEventImage.IsVisible = App.NewEventF;
            // In mode "n" the second new-event badge is only updated when a new event is flagged
            // or tab "2" is active, so otherwise it keeps its earlier state; other modes always
            // hide it.
            if (ModalF == "n")
            {
                if (App.NewEventF || PageLib0.TabSetF == "2")
                {
                    NewEventImage1.IsVisible = App.NewEventF;
                }
            }
            else
            {
                NewEventImage1.IsVisible = false;
            }

            PageLib0.BackSet();
            PageLib0.TitleSet("t");
            PageLib0.ItemAppearingF = "t";
            NoteLib0.ListRef(NoteList);

            // Column 3 of rows 9 and 10 holds the two profile image file names.
            ListViewMargin((string)ProfileA[9, 3] != "" || (string)ProfileA[10, 3] != "");

            // The blur layer is added once, on the first appearance that App.PageOnAppearing
            // reports as active, and shifted up by the top inset so it covers the status-bar area.
            if (!OnAppearingF && ActiveF) {
                OnAppearingF = true;
                BlurStackLayoutAdd(BlurStackLayout, (int)App.Top + App.HeightTitleNavbar + App.HeightTitleTab, (string)App.SettingsA[21, 3]);
                BlurStackLayout.Margin = new Thickness(0, -App.Top, 0, 0);
            }
        }
        /// <summary>
        /// Each view gets a negative top margin equal to inset plus navbar and tab heights, so it
        /// sits under the header. With Top 44, navbar 44 and tab 40, the lists get -128 and the
        /// profile stack -143.
        /// </summary>
        void ListViewMargin(bool OnOffF)
        {
            ProfileStackLayout.Margin = new Thickness(0, -((int)App.Top + App.HeightTitleNavbar + App.HeightTitleTab + 15), 0, 0);
            NoteListView.Margin = new Thickness(0, -((int)App.Top + App.HeightTitleNavbar + App.HeightTitleTab), 0, 0);
            EventListView.Margin = new Thickness(0, -((int)App.Top + App.HeightTitleNavbar + App.HeightTitleTab), 0, 0);
        }
        /// <summary>
        /// ItemAppearingF1 stays "t" for the given milliseconds, then both NoteLib appearing flags
        /// return to "f".
        /// </summary>
        async void Delay(int Delay)
        {
            NoteLib0.ItemAppearingF1 = "t";
            await System.Threading.Tasks.Task.Delay(Delay);
            NoteLib0.ItemAppearingF = "f";
            NoteLib0.ItemAppearingF1 = "f";
        }
        public void Ini()
        {
            // Runs once, only after App.DelayF is set, and loads the logged-in user with a fresh
            // settings fetch.
            if (App.DelayF && IniF)
            {
                IniF = false;
                TabSettingsSet();
                PageLib0.TitleSet("t");
                Beg(App.UserId, true, "");
            }
        }
        public void Scrolled(object Sender, ScrolledEventArgs e)
        {
            // Scroll offset is turned into a coarse position in 20-unit steps: ScrollY 250 gives
            // 12.5, passed as 12.
            double Z = ProfileScrollView.ScrollY / 20.0;
            PageLib0.ItemAppearing((int)Z, 10);
        }

        public void NoteItemAppearing(object Sender, ItemVisibilityEventArgs e)
        {
            // The index is stored in the shared LiveLib.NoteListIndexCell; IndexOf returns -1 if
            // the item is not in NoteList.
            LiveLib.NoteListIndexCell = NoteList.IndexOf((Note)e.Item);
            PageLib0.ItemAppearing(LiveLib.NoteListIndexCell, 3);
            // The next page is requested only while scrolling forward and once one of the last two
            // rows appears: with 25 notes, index 23 or 24. The task is started without awaiting
            // it.
            if (PageLib0.ItemAppearingDir > 0 && LiveLib.NoteListIndexCell > NoteList.Count - 3)
            {
                NoteListPageI++;
                _ = NoteListGet(false);
            }
        }
        public void EventItemAppearing(object Sender, ItemVisibilityEventArgs e)
        {
            var Z = ProfileLib0.List.IndexOf((Event)e.Item);
            PageLib0.ItemAppearing(Z, 3);
            // Events load earlier than notes: with 25 events, any index from 18 up while scrolling
            // forward requests the next page.
            if (PageLib0.ItemAppearingDir > 0 && Z >= ProfileLib0.List.Count - 7)
            {
                ProfileLib0.ListPageI++;
                ProfileLib0.ListGet(false);
            }
        }

        public void Beg(string UserId, bool SettingsGetF, string HashName)
        {
            this.UserId = UserId;
            IniF = false;
            ListViewMargin(true);
            LabelSet("");

            // Hashtag mode hides tabs 0 and 2, narrows the columns to 15/70/15 and shows the tag
            // with a leading "#" on the middle tab.
            if (ModalF == "h")
            {
                TabLabel0.IsVisible = false;
                TabLabel2.IsVisible = false;
                C0.Width = new GridLength(15, GridUnitType.Absolute);
                C1.Width = new GridLength(70, GridUnitType.Absolute);
                C2.Width = new GridLength(15, GridUnitType.Absolute);
                if (HashName.Substring(0, 1) != "#")
                {
                    HashName = "#" + HashName;
                }
                TabLabel1.Text = HashName;
            }
            else if (UserId != App.UserId)
            {
                TabLabel2.IsVisible = false;
            }
            // Hashtag mode never loads profile fields.
            if (ModalF != "h")
            {
                Beg1(UserId, SettingsGetF);
            }
        }
        public async void Beg1(string UserId, bool SettingsGetF)
        {
            // Modes "m" and "p" clear both list flags.
            if (ModalF == "m" || ModalF == "p")
            {
                IniEventF = false;
                IniNoteF = false;
            }

            // When SettingsGetF is false, the labels show whatever column 3 already holds.
            if (SettingsGetF)
            {
                await SettingsGet(UserId);
            }
            User0.Text = (string)ProfileA[0, 3];
            Name.Text = (string)ProfileA[1, 3] + " " + (string)ProfileA[2, 3];
            Company.Text = (string)ProfileA[3, 3];
            School.Text = (string)ProfileA[4, 3];
            Place.Text = Lib.Lib.StrSep((string)ProfileA[5, 3], (string)ProfileA[6, 3], (string)ProfileA[7, 3]);
            Bio.Text = (string)ProfileA[8, 3];
            // Counter values are stored as strings, converted by ConvertIntString and then
            // formatted by StrComma.
            CountHeartReceive.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)ProfileA[11, 3]));
            CountFlowerReceive.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)ProfileA[16, 3]));
            CountView.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)ProfileA[12, 3]));
            CountLive.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)ProfileA[13, 3]));
            CountInviteTotal.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)ProfileA[17, 3]));
            Followers.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)ProfileA[14, 3]));
            Following.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString((string)ProfileA[15, 3]));
            ProfileImageStackLayout.IsVisible = true;
            MarginStackLayout.IsVisible = false;
            string Value;

            Value = Constants.UrlAwsSettings + "/" + ProfileA[9, 3]?.ToString();
            // Compares against the "Uri: " text of the current UriImageSource, so a source is only
            // replaced when its URL differs, and an unchanged image is not reloaded.
            if (ProfileImage0.Source == null || ProfileImage0.Source.ToString() != "Uri: " + Value)
            {
                ProfileImage0.Source = Value;
            }
            Value = Constants.UrlAwsSettings + "/" + ProfileA[10, 3]?.ToString();
            if (ProfileImage1.Source == null || ProfileImage1.Source.ToString() != "Uri: " + Value)
            {
                ProfileImage1.Source = Value;
            }
        }
        public async System.Threading.Tasks.Task<bool> SettingsGet(string UserId)
        {
            // Single quotes in the id are doubled for the SQL-style literal: a'b becomes 'a''b'.
            // The method always returns true.
            await AppLib.Get(ProfileA, "Users", "User_Id='" + UserId?.Replace("'", "''") + "'");
            return true;
        }
        public void NameMenuImageTapped(object Sender, EventArgs Args)
        {
            NameMenuImageTapped1("", "", 0);
        }
        /// <summary>
        /// Logged-out users are sent to login. The sheet's options depend on ownership and admin
        /// level, and Follow or Unfollow depends on whether LiveLib.ContactGet finds a contact.
        /// </summary>
        public async void NameMenuImageTapped1(string MenuF, string ChatId, int ServerId)
        {
            HapticLight();
            if (!App.LoginF)
            {
                Menu.Login("x", -1);
                return;
            }
            var EventF = await LiveLib.ContactGet(UserId) != null;
            string Action;
            if (UserId == App.UserId)
            {
                Action = await DisplayActionSheet(null, "Cancel", null, new string[] { "Share", "Save", "Copy Link" });
            }
            else if (App.AdminLevel >= 9)
            {
                // Only admins opening with MenuF "m" get the "Delete Stream" option.
                if (MenuF == "m")
                {
                    Action = await DisplayActionSheet(null, "Cancel", null, new string[] { "Send Private Message", "Share", "Save", "Copy Link", "Delete Stream", EventF ? "Unfollow" : "Follow", "Block", "Report", "Email Rules" });
                }
                else
                {
                    Action = await DisplayActionSheet(null, "Cancel", null, new string[] { "Send Private Message", "Share", "Save", "Copy Link", EventF ? "Unfollow" : "Follow", "Block", "Report", "Email Rules" });
                }
            }
            else
            {
                Action = await DisplayActionSheet(null, "Cancel", null, new string[] { "Send Private Message", "Share", "Save", "Copy Link", EventF ? "Unfollow" : "Follow", "Block", "Report" });
            }

            // Whatever was chosen, including Cancel, is passed to LiveLib.DisplayActionSheet1 with
            // this profile's user name; a false result shows an error alert.
            var Z = await LiveLib.DisplayActionSheet1(Action, UserId, (string)ProfileA[0, 3], ChatId, ServerId);
            if (!Z)
            {
                await DisplayAlert("", "Error", "OK");
            }
            // Block and Delete Stream also get page-side follow-up after the LiveLib call.
            if (Action == "Block")
            {
                App.BlockPage0.ListAdd(UserId, (string)ProfileA[0, 3]);
            }
            if (Action == "Delete Stream")
            {
                ChatDelete(ChatId);
            }
        }
        public async System.Threading.Tasks.Task UserMenuImageTapped(object Sender, EventArgs Args)
        {
            var I = (Image)Sender;
            // The tapped image's parent carries the Note as its BindingContext; notes with no user
            // id are ignored.
            var Note0 = (Note)((BindableObject)((Element)I).Parent).BindingContext;
            if (String.IsNullOrEmpty(Note0.UserId))
            {
                return;
            }
            HapticLight();
            if (!App.LoginF)
            {
                Menu.Login("x", -1);
                return;
            }
            string Action;
            // The note's owner and admins level 9 or above also get "Delete Stream".
            if (Note0.UserId == App.UserId || App.AdminLevel >= 9)
            {
                Action = await DisplayActionSheet(null, "Cancel", null, new string[] { "Share", "Copy Link", "Delete Stream", "Report" });
            }
            else
            {
                Action = await DisplayActionSheet(null, "Cancel", null, new string[] { "Share", "Copy Link", "Report" });
            }

            var Z = await LiveLib.DisplayActionSheet1(Action, Note0.UserId, Note0.UserName, Note0.ChatId, Note0.ServerId);
            if (!Z)
            {
                await DisplayAlert("", "Error", "OK");
            }
            if (Action == "Delete Stream")
            {
                ChatDelete(Note0.ChatId);
            }
        }
        async void ChatDelete(string ChatId)
        {
            // Nothing is deleted unless the user confirms; then LiveLib deletes the stream and the
            // matching notes are removed locally.
            var Delete = await DisplayAlert("", "Delete stream?", "Yes", "No");
            if (Delete)
            {
                LiveLib.ChatDelete(ChatId);
                ChatRemove(ChatId);
            }
        }
        public void ChatRemove(string ChatId)
        {
            // Walks backward so RemoveAt does not shift rows not yet checked; every note with the
            // id is removed, and an empty id removes nothing.
            for (int i = NoteList.Count - 1; i >= 0; i--)
            {
                if (!String.IsNullOrEmpty(NoteList[i].ChatId) && !String.IsNullOrEmpty(ChatId) && NoteList[i].ChatId == ChatId)
                {
                    NoteList.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Pull-to-refresh passes true to each list loader.
        /// </summary>
        async void NoteListViewRefresh(object sender, EventArgs e)
        {
            await NoteListGet(true);
        }
        void EventListViewRefresh(object sender, EventArgs e)
        {
            EventListGet(true);
        }
    }
}
