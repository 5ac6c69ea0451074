/*
 * Code-behind for a page that shows a paged list of chats (Note items) in NoteListView, with three
 * tabs chosen by the codes "f", "p" and "h" and extra list codes "1", "2" and "3". NoteListGet is
 * the one path for data: it builds a paged SQL query for the chosen list, posts it through
 * RestService, lets NoteLib0 parse the rows into NoteList1, and on page zero copies NoteList1 into
 * a fresh NoteList and rebinds the view. ItemAppearing watches scrolling: it tracks direction to
 * hide or show the title and tab bar through TitleSet, and asks for the next page when the user
 * nears the end. Ini or NoteListGetFirst must run first to pick the starting tab, and the
 * Public/Private toggles are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using static System.Net.WebUtility;

namespace Local
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotePage : ContentPage
    {
        /// <summary>
        /// Static, so the filter survives new page instances; the tap handlers keep at least one of
        /// the two flags true.
        /// </summary>
        public static bool ShowPrivateF = true;
        public static bool ShowPublicF = true;
        /// <summary>
        /// Cleared by Ini and by every NoteListGet, so Ini starts the first load only once.
        /// </summary>
        public bool IniF = true;
        public bool OnAppearingF = false;
        public double SizeMarginLeft = 6;
        /// <summary>
        /// Together with SizeMarginRight this is taken from the list width to size images; for
        /// example a 390-wide list gives 390 - 68 - 15 = 307.
        /// </summary>
        public double SizeMarginIndent = 68;
        public double SizeMarginRight = 15;
        public double SizeImageWidthMax = 384;
        /// <summary>
        /// Upper bound for SizeImageWidthMax; a 600-wide list would give 517, which is capped to
        /// 384.
        /// </summary>
        public double SizeImageWidthMax1 = 384;
        /// <summary>
        /// Index of the last cell seen by ItemAppearing; it is compared with the next cell's index
        /// to tell scroll direction.
        /// </summary>
        public int ItemAppearingIndex = -1;
        /// <summary>
        /// Signed run length: positive counts cells appearing at rising indexes in a row, negative
        /// counts falling ones, and a change of direction resets it to zero before counting.
        /// </summary>
        public int ItemAppearingDir = 0;
        public int NoteListPageI = 0;
        /// <summary>
        /// Highest page index that may be loaded; -1 means no limit, and lists "1", "2" and "3" set
        /// it to 3.
        /// </summary>
        public int NoteListPageX = -1;
        public int NoteListPageZ = 25;
        public string ListF;
        public string ListName;
        public Random Rnd = new Random(Guid.NewGuid().GetHashCode());
        public Note BackNote = null;
        /// <summary>
        /// NoteList is bound to NoteListView; NoteList1 receives each freshly parsed page before
        /// page zero is copied into a new NoteList.
        /// </summary>
        public ObservableCollection<Note> NoteList = new ObservableCollection<Note>();
        public ObservableCollection<Note> NoteList1 = new ObservableCollection<Note>();
        public NoteLib NoteLib0;

        public NotePage()
        {
            InitializeComponent();
            // On iOS 11 and later the safe-area top inset is passed, otherwise -1.
            App.PageOnAppearing(this, (Device.RuntimePlatform == Device.iOS && Lib.Lib.VersionCompare(DeviceInfo.VersionString, "11.0") >= 0) ? On<iOS>().SafeAreaInsets().Top : -1, NewMainImage, NewNoteImage, NewEventImage, TabbarGrid, null, WaitImage);
            NoteLib0 = new NoteLib(null, NoteListView, NoteList, NoteList1);
            NoteListView.On<iOS>().SetRowAnimationsEnabled(false);
            // The uneven-rows flag is switched off while ItemsSource is set and back on
            // afterwards, the same sequence NoteListGet uses when it rebinds.
            NoteListView.HasUnevenRows = false;
            NoteListView.ItemsSource = NoteList;
            NoteListView.HasUnevenRows = true;
            LabelSet(ShowPublicF, ShowPrivateF);
            NoteListView.ItemAppearing += new EventHandler<ItemVisibilityEventArgs>(ItemAppearing);
            BindingContext = this;
        }

        protected override void OnAppearing()
        {
            // OnAppearing1 calls base.OnAppearing itself, so the override does not call it again.
            OnAppearing1();
            App.ColorStart();
            ConnectionChk();
        }

        protected override void OnDisappearing()
        {
            App.ColorStop();
        }

        public void OnAppearing1()
        {
            base.OnAppearing();
            // The result F gates the one-time blur and margin setup below.
            bool F = App.PageOnAppearing(this, (Device.RuntimePlatform == Device.iOS && Lib.Lib.VersionCompare(DeviceInfo.VersionString, "11.0") >= 0) ? On<iOS>().SafeAreaInsets().Top : -1, NewMainImage, NewNoteImage, NewEventImage, TabbarGrid, null, WaitImage);
            TabbarGrid.Margin = new Thickness(TabbarGrid.Margin.Left, App.BottomMargin, TabbarGrid.Margin.Right, TabbarGrid.Margin.Bottom);
            NewNoteImage1.IsVisible = App.NewNoteF;
            BackSet();
            TitleSet("t");
            NoteLib0.ListRef(NoteList);
            // The blur layer is added only once per instance, the first time PageOnAppearing
            // reports true, so later appearances don't stack more layers.
            if (!OnAppearingF && F)
            {
                OnAppearingF = true;
                AppLib.BlurStackLayoutAdd(this.BlurStackLayout, (int)App.Top + App.HeightTitleNavbar + App.HeightTitleTab, (string)App.SettingsA[21, 3]);
                BlurStackLayout.Margin = new Thickness(0, -App.Top, 0, 0);
                ListViewMargin(true);
            }
            // Width is -1 before layout, so the image width is recomputed only once the list has a
            // real size.
            if (NoteListView.Width != -1)
            {
                SizeImageWidthMax = (int)NoteListView.Width - SizeMarginIndent - SizeMarginRight;
                SizeImageWidthMax = (SizeImageWidthMax > SizeImageWidthMax1) ? SizeImageWidthMax1 : SizeImageWidthMax;
            }
        }

        /// <summary>
        /// Runs for every cell the ListView realises, so it acts as a scroll tracker: it records
        /// the current index, detects direction, toggles the title bar and triggers paging.
        /// </summary>
        void ItemAppearing(object Sender, ItemVisibilityEventArgs e)
        {
            LiveLib.NoteListIndexCell = NoteList.IndexOf((Note)e.Item);
            // Within the last four cells the paging request flag is set; it is acted on below only
            // when the scroll is not going up.
            if (LiveLib.NoteListIndexCell >= (NoteList.Count - 4)) NoteLib0.ItemAppearingF2 = "t";
            if (NoteLib0.ItemAppearingF1 == "t") return;
            // While ItemAppearingF is "t", Delay sets ItemAppearingF1 and the line above discards
            // every cell event for three seconds.
            if (NoteLib0.ItemAppearingF == "t") { Delay(3000); return; }
            if (LiveLib.NoteListIndexCell >= ItemAppearingIndex)
            {
                if (ItemAppearingDir < 0) ItemAppearingDir = 0;
                ItemAppearingDir++;
            }
            else
            {
                if (ItemAppearingDir > 0) ItemAppearingDir = 0;
                ItemAppearingDir--;
            }

            // Three cells in a row at rising indexes hide the title ("o"); three at falling
            // indexes show it again ("t"). The TabTitleF checks stop repeated calls once the state
            // is reached.
            if ((ItemAppearingDir >= 3) && (NoteLib0.TabTitleF != "o")) TitleSet("o");
            if ((ItemAppearingDir <= -3) && (NoteLib0.TabTitleF != "t")) TitleSet("t");

            ItemAppearingIndex = LiveLib.NoteListIndexCell;
            // The flag is cleared before loading, so further cell events near the end don't
            // request the same page again. With NoteListPageX = 3 the pages loaded are 0 to 3: at
            // I = 3 the test 3 < 3 fails.
            if ((ItemAppearingDir >= 0) && (NoteLib0.ItemAppearingF2 == "t"))
            {
                NoteLib0.ItemAppearingF2 = "f";
                if (NoteListPageX == -1 || NoteListPageI < NoteListPageX)
                {
                    NoteListPageI++;
                    // "c" keeps the scroll position and false keeps the page counter just
                    // incremented.
                    NoteListGet(ListF, ListName, "c", false);
                }
            }

        }

        /// <summary>
        /// async void, so the caller doesn't wait; both flags are cleared together once the time is
        /// up.
        /// </summary>
        async void Delay(int Delay)
        {
            NoteLib0.ItemAppearingF1 = "t";
            await Task.Delay(Delay);
            NoteLib0.ItemAppearingF = "f";
            NoteLib0.ItemAppearingF1 = "f";
        }

        /// <summary>
        /// Pulls the list up under the title area by the same height that OnAppearing1 gives the
        /// blur layer; the OnOffF argument is not read.
        /// </summary>
        public void ListViewMargin(bool OnOffF)
        {
            NoteListView.Margin = new Thickness(0, -((int)App.Top + App.HeightTitleNavbar + App.HeightTitleTab), 0, 0);
        }

        public void Ini()
        {
            // Does nothing until App.DelayF is set and runs only while IniF is still true, so the
            // first load happens once.
            if (!App.DelayF) return;
            if (!IniF) return;

            IniF = false;
            TabSet("f");
            TitleSet("t");

            NoteListGetFirst();
        }

        async void ConnectionChk()
        {
            // Only shows an alert; the list is not reloaded here.
            bool ConnectionF = AppLib.ConnectionChk();
            if (!ConnectionF) await DisplayAlert("", "Internet error. Please check your connection.", "OK");
        }

        void MenuButtonClicked(object sender, EventArgs e)
        {
            Menu.GoMenu();
        }

        void CloseButtonClicked(object sender, EventArgs e)
        {
            Menu.GoClose();
        }

        void BackButtonClicked(object sender, EventArgs e)
        {
            Menu.GoBack();
        }

        void ShowPublicTapped(object Sender, EventArgs Args)
        {
            // The "p" list always shows public items only, so the toggles are ignored there.
            if (ListF == "p") return;

            AppLib.HapticLight();
            ShowPublicF = !ShowPublicF;
            // Turning off the last active filter turns the other one on, so the query never
            // filters out both kinds; for example, with Private already off, tapping Public turns
            // Public off and Private back on.
            if ((!ShowPublicF) && (!ShowPrivateF)) ShowPrivateF = true;
            LabelSet(ShowPublicF, ShowPrivateF);
            // The list reloads from page zero and scrolls to the top with the new filter.
            NoteListGet(ListF, ListName, "t", true);
        }

        void ShowPrivateTapped(object Sender, EventArgs Args)
        {
            if (ListF == "p") return;
            AppLib.HapticLight();
            ShowPrivateF = !ShowPrivateF;
            if ((!ShowPublicF) && (!ShowPrivateF)) ShowPublicF = true;
            LabelSet(ShowPublicF, ShowPrivateF);
            NoteListGet(ListF, ListName, "t", true);
        }

        /// <summary>
        /// The tapped image's parent carries the Note as its BindingContext; notes without a UserId
        /// show no menu.
        /// </summary>
        public async Task UserMenuImageTapped(object Sender, EventArgs Args)
        {
            Image Icon0 = (Image)Sender;
            Note Note0 = (Note)((Element)Icon0).Parent.BindingContext;
            if (string.IsNullOrEmpty(Note0.UserId)) return;

            AppLib.HapticLight();
            // Users who are not logged in get the login screen instead of the menu.
            if (!App.LoginF)
            {
                Menu.Login("x", -1);
                return;
            }

            // A stored contact for the user decides whether the sheet offers Follow or Unfollow.
            bool FollowF = await LiveLib.ContactGet(Note0.UserId) != null;
            string Action;
            // Own chats get a short menu, AdminLevel 9 and above gets every action, and everyone
            // else gets all but the admin items.
            if (Note0.UserId == App.UserId)
            {
                Action = await DisplayActionSheet(null, "Cancel", null, "Share", "Save", "Copy Link", "Delete Stream");
            }
            else if (App.AdminLevel >= 9)
            {
                Action = await DisplayActionSheet(null, "Cancel", null, "Stream", "Send Private Message", "Share", "Save", "Copy Link", "Delete Stream", FollowF ? "Unfollow" : "Follow", "Block", "Report", "Email Rules");
            }
            else
            {
                Action = await DisplayActionSheet(null, "Cancel", null, "Stream", "Send Private Message", "Share", "Save", "Copy Link", FollowF ? "Unfollow" : "Follow", "Block", "Report");
            }

            // LiveLib.DisplayActionSheet1 carries out the chosen action; a false result only shows
            // a generic alert, and the Block and Delete Stream steps below still run.
            if (!await LiveLib.DisplayActionSheet1(Action, Note0.UserId, Note0.UserName, Note0.ChatId, Note0.ServerId)) await DisplayAlert("", "Error", "OK");

            if (Action == "Block")
            {
                // The user is added to the block list first, so BlockRemove sees the new entry and
                // drops that user's chats from the page at once.
                App.BlockPage0.ListAdd(Note0.UserId, Note0.UserName);
                BlockRemove();
            }

            // ChatDelete is not awaited; it asks for confirmation on its own.
            if (Action == "Delete Stream") ChatDelete(Note0.ChatId);
         }

        async void ChatDelete(string ChatId)
        {
            // "No" leaves the server and the list untouched.
            if (!await DisplayAlert("", "Delete stream?", "Yes", "No")) return;
            LiveLib.ChatDelete(ChatId);
            ChatRemove(ChatId);
        }

        //Remove chat in CurrentPage
        public void ChatRemove(string ChatId)
        {
            // Walking backwards lets RemoveAt run without skipping the item that moves into the
            // freed slot; an empty ChatId removes nothing.
            for (int i = NoteList.Count - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(NoteList[i].ChatId)) continue;
                if (string.IsNullOrEmpty(ChatId)) continue;
                if (NoteList[i].ChatId == ChatId) NoteList.RemoveAt(i);
            }
        }

        //Remove block in CurrentPage
        public void BlockRemove()
        {
            if (App.BlockPage0.List == null) return;

            // Every blocked user is checked against every note, so the cost is blocks times notes;
            // entries with an empty UserId on either side never match.
            foreach (Block Block0 in App.BlockPage0.List)
            {
                for (int i = NoteList.Count - 1; i >= 0; i--)
                {
                    if (string.IsNullOrEmpty(NoteList[i].UserId)) continue;
                    if (string.IsNullOrEmpty(Block0.UserId)) continue;
                    if (NoteList[i].UserId == Block0.UserId) NoteList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The parameters hide the static fields, so callers can show a fixed state, as NoteListGet
        /// does for the "p" list, without changing the stored filter.
        /// </summary>
        private void LabelSet(bool ShowPublicF, bool ShowPrivateF)
        {
            // A "-" label marks an active filter and "+" an inactive one; inactive buttons take
            // the medium gray color.
            if (ShowPublicF)
            { ShowPublicFrame.BackgroundColor = AppLib.ColorGetAdj(1); ShowPublicLabel.Text = "- Public"; }
            else
            { ShowPublicFrame.BackgroundColor = App.ColorButtonGrayMedium; ShowPublicLabel.Text = "+ Public"; }
            if (ShowPrivateF)
            { ShowPrivateFrame.BackgroundColor = AppLib.ColorGet(); ShowPrivateLabel.Text = "- Private"; }
            else
            { ShowPrivateFrame.BackgroundColor = App.ColorButtonGrayMedium; ShowPrivateLabel.Text = "+ Private"; }
        }

        private void TabSet(string F)
        {
            Color ColorInactive = Color.FromHex("#c0c0c0");
            Color ColorActive = Color.FromHex("#000000");
            Color ColorBackgroundInactive = Color.FromHex("#e8e8e8");
            Color ColorBackgroundActive = Color.FromHex("#000000");

            try
            {
                // Every tab is reset to inactive first, so exactly one tab is highlighted for "f",
                // "p" or "h" and none for any other code, such as "1" to "3".
                TabLabel0.TextColor = ColorInactive;
                TabLabel1.TextColor = ColorInactive;
                TabLabel2.TextColor = ColorInactive;
                TabBoxView0.BackgroundColor = ColorBackgroundInactive;
                TabBoxView1.BackgroundColor = ColorBackgroundInactive;
                TabBoxView2.BackgroundColor = ColorBackgroundInactive;
                if (F == "f")
                {
                    TabLabel0.TextColor = ColorActive;
                    TabBoxView0.BackgroundColor = ColorBackgroundActive;
                }
                if (F == "p")
                {
                    TabLabel1.TextColor = ColorActive;
                    TabBoxView1.BackgroundColor = ColorBackgroundActive;
                }
                if (F == "h")
                {
                    TabLabel2.TextColor = ColorActive;
                    TabBoxView2.BackgroundColor = ColorBackgroundActive;
                }
            }
            catch (Exception) { }
        }

        public void BackSet()
        {
            // PushBackI of -1 shows only the menu button; any other value shows the close and back
            // buttons.
            if (AppLib.PushBackI == -1)
            {
                MenuStackLayout.IsVisible = true;
                CloseStackLayout.IsVisible = false;
                BackStackLayout.IsVisible = false;
            }
            else
            {
                MenuStackLayout.IsVisible = false;
                CloseStackLayout.IsVisible = true;
                BackStackLayout.IsVisible = true;
            }
        }

        /// <summary>
        /// Animates only on a real change: "t" slides the blur layer and TabGrid back down when the
        /// state was "o", and "o" slides them up when it was "t", each over 100 ms. The new state
        /// is stored in every case, even when nothing moved.
        /// </summary>
        public void TitleSet(string TabTitleF)
        {
            switch (TabTitleF)
            {
                case "t":
                    if (NoteLib0.TabTitleF != "o") break;
                    App.Tabbar(true, TabbarGrid, null);
                    this.BlurStackLayout.TranslateTo(0, 0, 100);
                    TabGrid.TranslateTo(0, 0, 100);
                    break;
                case "o":
                    if (NoteLib0.TabTitleF != "t") break;
                    App.Tabbar(false, TabbarGrid, null);
                    // The blur layer moves up by only the tab height so the navigation bar part
                    // stays visible, while TabGrid moves a fixed 200 out of sight.
                    this.BlurStackLayout.TranslateTo(0, -App.HeightTitleTab, 100);
                    TabGrid.TranslateTo(0, -200, 100);
                    break;
            }
            NoteLib0.TabTitleF = TabTitleF;
        }

        void TabFollowingTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();
            // Following and History need a login; when Menu.Login returns false the tab does not
            // change.
            if (!Menu.Login("g", 2)) return;
            NoteListGet("f", "", "t", true);
        }

        void TabTrendingTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();
            NoteListGet("p", "", "t", true);
        }

        void TabHistoryTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();
            if (!Menu.Login("g", 5)) return;
            NoteListGet("h", "", "t", true);
        }

         /// <summary>
         /// Pull-to-refresh reloads the current list from page zero and scrolls to the top;
         /// PopWaitAll ends the refresh indicator.
         /// </summary>
         void NoteListViewRefresh(object sender, EventArgs e)
        {
            NoteListGet(ListF, ListName, "t", true);
        }

        void NoteListViewTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();
            ((Xamarin.Forms.ListView)Sender).SelectedItem = null;
        }

        void HomeButtonClicked(object Sender, EventArgs Args)
        {
            Menu.GoTabbar(0);
        }

        void MessageButtonClicked(object Sender, EventArgs Args)
        {
            Menu.GoTabbar(1);
        }

        void SearchButtonClicked(object Sender, EventArgs Args)
        {
            Menu.GoTabbar(2);
        }

        void ProfileButtonClicked(object Sender, EventArgs Args)
        {
            Menu.GoTabbar(3);
        }

        public void NoteListClear1()
        {
            NoteList1.Clear();
        }


        void PushWait(string ScrollF)
        {
            // The wait image appears only for full reloads ("t"), not when paging ("c").
            if (ScrollF == "t")
            {
                AppLib.PushWait(WaitImage, "m");
            }
        }

        void PopWaitAll(string ScrollF)
        {
            if (ScrollF == "t")
            {
                AppLib.PopWaitAll();
            }
            // The refresh spinner is stopped for every scroll mode.
            if (NoteListView != null) NoteListView.IsRefreshing = false;
        }

        /// <summary>
        /// Logged-out users start on the "p" list. Logged-in users start on "f", and only if this
        /// was the first load (ListF still empty) and it returned nothing does the page fall back
        /// to "p".
        /// </summary>
        public async void NoteListGetFirst()
        {
            if (!App.LoginF)
            {
                await NoteListGet("p", "", "t", true);
                TabSet("p");
                return;
            }

            // Read before NoteListGet, because NoteListGet sets ListF.
            bool NoteListIniF = string.IsNullOrEmpty(ListF);
            await NoteListGet("f", "", "t", true);
            if (NoteListIniF && NoteList.Count == 0)
            {
                await NoteListGet("p", "", "t", true);
                TabSet("p");
            }
            else TabSet("f");
        }

        /// <summary>
        /// The ListF parameter hides the field of the same name until it is stored below. ScrollF
        /// "t" means a full reload that shows the wait image and scrolls to the top; "c" means
        /// paging. RequeryF restarts from page zero.
        /// </summary>
        public async Task NoteListGet(string ListF, string Name, string ScrollF, bool RequeryF)
        {
            string QueryS = "";
            string PublicPrivateS = "";
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);

            // An empty list code falls back to "f" with no name.
            if (string.IsNullOrEmpty(ListF)) { ListF = "f"; Name = ""; }
            if (RequeryF) NoteListPageI = 0;

            LiveLib.NoteListIndexCell = -1;
            // Reset to no limit for every list; lists "1" to "3" set it again in the switch below.
            NoteListPageX = -1;
            this.ListF = ListF;
            ListName = Name;
            // The last index and direction are saved before ItemAppearingDir is reset, so the
            // scroll after a page-zero load can use them.
            int ItemAppearingIndex0 = ItemAppearingIndex;
            int ItemAppearingDir0 = ItemAppearingDir;
            IniF = false;

            if (ListF == "f")
            {
                // Opening the "f" list clears the new-item flag, and a full reload also hides both
                // new-note images.
                App.NewNoteF = false;
                if (ScrollF == "t")
                {
                    NewNoteImage.IsVisible = false;
                    NewNoteImage1.IsVisible = false;
                }
            }

            TabSet(ListF);
            PushWait(ScrollF);
            ItemAppearingDir = 0;
            if (ListF == "p") LabelSet(true, false); else LabelSet(ShowPublicF, ShowPrivateF);
            if (NoteListPageI == 0) TitleSet("t");

            // Saved as the time of this load; the date limits in the query below are counted back
            // from it.
            Helpers.Settings.NoteListGetDate = DateTime.UtcNow;
            // At most one clause applies, because the toggles never leave both flags false:
            // public-only drops Public_PrivateF 'r' rows and private-only drops 'p' rows.
            if (!ShowPublicF) PublicPrivateS = " and a.Public_PrivateF!='p' ";
            if (!ShowPrivateF) PublicPrivateS = " and a.Public_PrivateF!='r' ";

            // For example, page 2 with 25 rows per page asks for rows 51 to 75.
            int RowFrom = NoteListPageI * NoteListPageZ + 1;
            int RowTo = RowFrom + NoteListPageZ - 1;

            switch (ListF)
            {
                case "f":
                    // The "f" list combines public chats by followed users (Follow type 'c'),
                    // private chats the user belongs to through Chat_User (only when the matching
                    // toggle is on) and the user's own chats with the filter clause. All rows are
                    // numbered by Create_Date, newest first, for paging.
                    QueryS = "\r\nselect * from (select *, row_number() over (order by Create_Date desc) as rowid from (\r\nselect * from \r\n(\r\n";
                    if (ShowPublicF) QueryS += "\r\nselect * from\r\n(\r\nselect\r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id\r\nfrom Chat a\r\ninner join \r\n(select * from Follow where User_Id='{0}') b \r\non (a.User_Id=b.Follow_Id and b.Type='c')\r\nwhere a.Public_PrivateF='p' and a.User_Id!='{0}' and (a.StatusF='a' or a.StatusF='v')\r\n) a\r\n\r\nunion all\r\n";
                    if (ShowPrivateF) QueryS += "\r\nselect * from\r\n(\r\nselect\r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id\r\nfrom Chat a\r\ninner join \r\n(select * from Chat_User where User_Id='{0}') b \r\non (a.Chat_Id=b.Chat_Id)\r\nwhere a.Public_PrivateF='r' and a.User_Id!='{0}' and (a.StatusF='a' or a.StatusF='v')\r\n) b\r\n\r\nunion all\r\n";
                    QueryS += "\r\nselect * from\r\n(\r\nselect\r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id\r\nfrom Chat a\r\nwhere User_Id='{0}' and (a.StatusF='a' or a.StatusF='v')" + PublicPrivateS + "\r\n) c\r\n) as d) as e) as f where rowid between {1} and {2}\r\n";
                    break;
                case "p":
                    // The "p" list shows non-private chats with StatusF 'a' or 'v', numbered by
                    // StatusF, then HotF, then newest first.
                    QueryS = "\r\nselect * from (select *, row_number() over (order by StatusF asc, HotF desc, Create_Date desc) as rowid from (\r\nselect * from \r\n(\r\nselect \r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id\r\nfrom Chat a\r\nwhere StatusF='a' and Public_PrivateF!='r'\r\n) a\r\n\r\nunion all\r\n\r\nselect * from\r\n(\r\nselect \r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id\r\nfrom Chat a\r\nwhere a.StatusF='v' and Public_PrivateF!='r'\r\n) b\r\n) as d) as e where rowid between {1} and {2}\r\n";
                    break;
                case "h":
                    // The "h" list shows chats whose Chat_Id appears in the user's Follow rows of
                    // type 'f', newest first, with the public/private filter.
                    QueryS = "\r\nselect * from (select *, row_number() over (order by Create_Date desc) as rowid from (\r\nselect * from \r\n(\r\nselect\r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id\r\nfrom Chat a\r\ninner join \r\n(select * from Follow where User_Id='{0}') b \r\non (a.Chat_Id=b.Follow_Id and b.Type='f')\r\nwhere (a.StatusF='a' or a.StatusF='v')" + PublicPrivateS + ") a\r\n) as d) as e where rowid between {1} and {2}\r\n";
                    break;
                case "1":
                    // These three lists are limited to pages 0 to 3, which is at most 100 rows.
                    NoteListPageX = 3;
                    // {4} is one day before NoteListGetDate, so only chats created in the last day
                    // are ranked, by Auto_Score_1.
                    QueryS = "\r\nselect * from (select *, row_number() over (order by Auto_Score_1 desc) as rowid from (\r\nselect * from\r\n(\r\nselect \r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id,a.Auto_Score_1\r\nfrom Chat a\r\nwhere a.StatusF='v' and Public_PrivateF!='r' and a.Create_Date>'{4}' \r\n) b\r\n) as d) as e where rowid between {1} and {2}\r\n";
                    break;
                case "2":
                    NoteListPageX = 3;
                    // Also needs the owner's Users.Start_Date to be later than {5}, three days
                    // before the load time.
                    QueryS = "\r\nselect * from (select *, row_number() over (order by Create_Date desc) as rowid from (\r\nselect * from\r\n(\r\nselect \r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id\r\nfrom Chat a\r\ninner join Users b on a.User_Id=b.User_Id\r\nwhere a.StatusF='v' and Public_PrivateF!='r' and a.Create_Date>'{4}' and b.Start_Date>'{5}'\r\n) b\r\n) as d) as e where rowid between {1} and {2}\r\n";
                    break;
                case "3":
                    NoteListPageX = 3;
                    QueryS = "\r\nselect * from (select *, row_number() over (order by Chat_Id) as rowid from (\r\nselect * from\r\n(\r\nselect \r\na.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id\r\nfrom Chat a\r\ninner join Users b on a.User_Id=b.User_Id\r\nwhere a.StatusF='v' and Public_PrivateF!='r' and a.Create_Date>'{4}'\r\n) b\r\n) as d) as e where rowid between {1} and {2}\r\n";
                    break;
            }

            // Pairs of column name and type that tell the service how to type each returned
            // column; the order matches the selected columns.
            string DataS = "Chat_Id|string|User_Id|string|User_Name|string|User_Photo|string|Create_Date|datetime|Update_Date|datetime|End_Date|datetime|Comment|string|Note0|string|Image_File|string|Heart_Count|int32|Join_Count|int32|View_Count|int32|Message_Count|int32|Public_PrivateF|string|Hash_Id|string|Hash_Name|string|StatusF|string|Company|string|Message_LockF|string|Join_LockF|string|User_Level|int32|HotF|string|Flower_Count|int32|User_Level_1|int32|Server_Id|int32";

            // Single quotes are doubled because the id is written into the query's quoted '{0}'
            // literals; a null UserId becomes an empty string.
            string UserIdS = (App.UserId ?? "").Replace("'", "''");
            DateTime DateNow = Helpers.Settings.NoteListGetDate;
            // Format slots: {0} user id, {1} and {2} the row range, {4} and {5} dates one and
            // three days before the load time. The SQL is passed through Lib.Lib.SqlNolock and
            // URL-encoded before it goes into the request.
            QueryS = WebUtility.UrlEncode(Lib.Lib.SqlNolock(string.Format(QueryS, UserIdS, RowFrom, RowTo,
                Lib.Lib.ConvertStringDateTime(DateNow - TimeSpan.FromDays(30)),
                Lib.Lib.ConvertStringDateTime(DateNow - TimeSpan.FromDays(1)),
                Lib.Lib.ConvertStringDateTime(DateNow - TimeSpan.FromDays(3)))));

            List<string> ResponseL = await RestService0.Post("AppServiceGet_A", "<Key>" + App.KeyMethod + "</Key><Query>" + QueryS + "</Query><Data>" + DataS + "</Data><F>e</F>");
            // The parse buffer is emptied before parsing, so NoteList1 holds only this response.
            NoteListClear1();

            if (ResponseL != null && ResponseL.Count != 0 && ResponseL[0] != "Error")
            {
                // ResponseL[1] holds the row data.
                NoteLib0.ListGet1(ResponseL[1], NoteListPageI, NoteListPageZ, "n", ListF);
                if (NoteListPageI == 0)
                {
                    // Only page zero replaces NoteList with a copy of NoteList1, and NoteLib0 is
                    // pointed at the new collection; other pages never replace NoteList here.
                    NoteList = new ObservableCollection<Note>(NoteList1);
                    NoteLib0.ListRef(NoteList);
                    try
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            NoteListView.HasUnevenRows = false;
                            NoteListView.ItemsSource = NoteList;
                            NoteListView.HasUnevenRows = true;
                            // For a "t" reload this scrolls to the first row. The index after the
                            // last seen cell and the direction saved before the reset are passed
                            // through for "c".
                            Scroll(ScrollF, ItemAppearingIndex0 + 1, (ItemAppearingDir0 > 0) ? ScrollToPosition.End : ScrollToPosition.Start);
                        });
                    }
                    catch { }
                }
            }

            // Runs even when the request fails, so the wait image and refresh spinner never stay
            // on.
            PopWaitAll(ScrollF);
        }

        public void NoteListSave(Note Note0)
        {
            BackNote = Note0;
        }

        public void Scroll(string ScrollF, int i, ScrollToPosition ScrollToPosition0)
        {
            // An empty list has no row to scroll to.
            if (NoteList.Count == 0) return;

            try
            {
                if (ScrollF == "t")
                {
                    try
                    {
                        Device.BeginInvokeOnMainThread(() => NoteListView.ScrollTo(NoteList[0], ScrollToPosition.Start, false));
                    }
                    catch { }
                }
                // "c" scrolls to row i only when i is a valid index; otherwise nothing moves.
                if (ScrollF == "c" && i > -1 && i < NoteList.Count)
                {
                    try
                    {
                        // The ScrollTo is queued to the main thread.
                        Device.BeginInvokeOnMainThread(() => NoteListView.ScrollTo(NoteList[i], ScrollToPosition0, false));
                    }
                    catch { }
                }
            }
            catch { }
        }
    }
}
