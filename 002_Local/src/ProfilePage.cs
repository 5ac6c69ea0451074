/*
 * Drives a profile page that switches between three panels: a profile panel, a paged list of chat
 * notes and an event list. NoteListGet picks one of three SQL queries from ModalF and from whether
 * UserId is the signed-in user, sends it through RestService, and passes the reply to NoteLib0,
 * which fills NoteList1; on the first page the list view is rebound to a fresh collection.
 * LabelSet and ContactTapped keep the follow button in step with the stored contact or hash, and
 * they flip the label before the add or delete finishes. The other handlers add haptic feedback
 * and hand navigation to Menu.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local
{
    public partial class ProfilePage : ContentPage
    {
        /// <summary>
        /// Loads one page of notes, where NoteListPageI is the zero-based page and NoteListPageZ is
        /// the page size; RequeryF restarts at page 0, and only page 0 sets the title and rebinds
        /// the list view.
        /// </summary>
        public async Task NoteListGet(bool RequeryF)
        {
            int RowIdMin = 0;
            int RowIdMax = 0;
            string Query;
            string Sel = "";

            RestService.RestService Service0 = new RestService.RestService(Constants.UrlRest);

            if (RequeryF)
            {
                NoteListPageI = 0;
            }

            LiveLib.NoteListIndexCell = -1;

            PageLib0.ItemAppearingDir = 0;

            if (NoteListPageI == 0)
            {
                PageLib0.TitleSet("t");
            }

            // row_number is 1-based, so page 2 with a page size of 20 gives RowIdMin 41 and
            // RowIdMax 60, and page 0 gives 1 to 20.
            RowIdMin = (NoteListPageI * NoteListPageZ) + 1;
            RowIdMax = RowIdMin + NoteListPageZ - 1;

            // In hash mode UserId holds a hash id: only public chats joined through Chat_Hash to
            // that id, newest first.
            if (ModalF == "h")
            {
                Sel =
@"
select * from (select *, row_number() over (order by Create_Date desc) as rowid from (
select * from 
(
select
a.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id
from Chat a
inner join 
(select * from Chat_Hash where Hash_Id='{0}') b 
on (a.Chat_Id=b.Chat_Id)
where Public_PrivateF='p'
) a
) as d) as e where rowid between {1} and {2}
";
            }
            else if (UserId == App.UserId)
            {
                // On one's own profile private chats are included as well.
                Sel =
@"
select * from (select *, row_number() over (order by Create_Date desc) as rowid from (
select * from 
(
select
a.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id
from Chat a
where User_Id='{0}'
) a
) as d) as e where rowid between {1} and {2}
";
            }
            else
            {
                // For another user only chats flagged public ('p') are listed.
                Sel =
@"
select * from (select *, row_number() over (order by Create_Date desc) as rowid from (
select * from 
(
select
a.Chat_Id,a.User_Id,a.User_Name,a.User_Photo,a.Create_Date,a.Update_Date,a.End_Date,a.Comment,a.Note0,a.Image_File,a.Heart_Count,a.Join_count,a.View_Count,a.Message_Count,a.Public_PrivateF,a.Hash_Id,a.Hash_Name,a.StatusF,a.Company,a.Message_LockF,a.Join_LockF,a.User_Level,a.HotF,a.Flower_Count,a.User_Level_1,a.Server_Id
from Chat a
where User_Id='{0}' and Public_PrivateF='p'
) a
) as d) as e where rowid between {1} and {2}
";
            }

            // Pairs of column name and type, separated by '|', in the same order as the 26
            // selected columns, telling the service how to type each returned field.
            string Data =
"Chat_Id|string|User_Id|string|User_Name|string|User_Photo|string|Create_Date|datetime|Update_Date|datetime|End_Date|datetime|Comment|string|Note0|string|Image_File|string|Heart_Count|int32|Join_Count|int32|View_Count|int32|Message_Count|int32|Public_PrivateF|string|Hash_Id|string|Hash_Name|string|StatusF|string|Company|string|Message_LockF|string|Join_LockF|string|User_Level|int32|HotF|string|Flower_Count|int32|User_Level_1|int32|Server_Id|int32";

            // A null UserId becomes an empty id, and each single quote is doubled so the value
            // stays inside the SQL string literal, e.g. O'Neil becomes O''Neil; the two row bounds
            // then fill {1} and {2}.
            Query = Lib.Lib.SqlNolock(string.Format(Sel, (UserId ?? "").Replace("'", "''"), RowIdMin, RowIdMax));

            // Query, column list and App.KeyMethod go to the AppServiceGet_A endpoint in one
            // argument string.
            List<string> HandleList = await Service0.Get("AppServiceGet_A", "Key=" + App.KeyMethod + "&Query=" + Query + "&Data=" + Data + "&F=");

            // The staging list is emptied before the reply is checked, so a failed request leaves
            // NoteList1 empty.
            NoteListClear1();

            // A usable reply is non-empty and does not start with "Error"; its second element
            // holds the row data parsed by ListGet1.
            if (HandleList != null && HandleList.Count != 0 && HandleList[0] != "Error")
            {
                NoteLib0.ListGet1(HandleList[1], NoteListPageI, NoteListPageZ, "P", ListF);

                // Later pages skip the new collection and the rebinding, so what happens to their
                // rows is left to NoteLib0.
                if (NoteListPageI == 0)
                {
                    NoteList = new ObservableCollection<Note>(NoteList1);

                    NoteLib0.ListRef(NoteList);

                    // The try only guards queuing the work; an exception inside the lambda is
                    // raised later on the main thread, outside this catch.
                    try
                    {
                        Device.BeginInvokeOnMainThread
                        (
                            () =>
                                {
                                    NoteListView.HasUnevenRows = false;

                                    NoteListView.ItemsSource = NoteList;

                                    NoteListView.HasUnevenRows = true;
                                }
                        );
                    }
                    catch
                    {
                    }
                }
            }

            // Runs on every path, including an error reply.
            NoteLib0.ListRefresh(false);
        }

        public void NoteListClear1()
        {
            NoteList1.Clear();
        }

        /// <summary>
        /// Loading is done by ProfileLib0; the first new-event badge is always hidden, while the
        /// shared App.NewEventF flag and the second badge are cleared only when tab "2" is the
        /// current one.
        /// </summary>
        public void EventListGet(bool RequeryF)
        {
            ProfileLib0.ListGet(RequeryF);

            NewEventImage.IsVisible = false;

            if (PageLib0.TabSetF == "2")
            {
                App.NewEventF = false;

                NewEventImage1.IsVisible = false;
            }
        }

        /// <summary>
        /// OnOffF "" reads the stored state, "0" forces Follow and any other value forces Unfollow,
        /// so a tap can show its result before the server call ends. Since this is async void,
        /// callers do not wait for the lookup.
        /// </summary>
        private async void LabelSet(string OnOffF)
        {
            Contact Contact0 = null;
            Hash Hash0 = null;

            ChatLabel.HorizontalTextAlignment = TextAlignment.Center;
            ContactLabel.HorizontalTextAlignment = TextAlignment.Center;

            if (ModalF == "h")
            {

                if (OnOffF == "")
                {
                    // In hash mode the follow state is whether a Hash entry exists for this id.
                    Hash0 = await LiveLib.HashGet(UserId);
                }

                if (OnOffF == "0" || (OnOffF == "" && Hash0 == null))
                {
                    ContactFrame.BackgroundColor = App.ColorButtonGrayMedium;
                    ContactLabel.Text = "+ Follow";
                }
                else
                {
                    ContactFrame.BackgroundColor = AppLib.ColorGet();
                    ContactLabel.Text = "- Unfollow";
                }

                ChatFrame.IsVisible = false;
            }
            else if (UserId == App.UserId)
            {
                ContactFrame.BackgroundColor = AppLib.ColorGet();
                ContactLabel.Text = "Settings";

                ChatFrame.IsVisible = false;
            }
            else
            {
                if (OnOffF == "")
                {
                    // For another user the follow state is whether a Contact exists for them.
                    Contact0 = await LiveLib.ContactGet(UserId);
                }

                if (OnOffF == "0" || (OnOffF == "" && Contact0 == null))
                {
                    ContactFrame.BackgroundColor = App.ColorButtonGrayMedium;
                    ContactLabel.Text = "+ Follow";
                }
                else
                {
                    ContactFrame.BackgroundColor = AppLib.ColorGet();
                    ContactLabel.Text = "- Unfollow";
                }

                ChatFrame.IsVisible = true;
                ChatFrame.BackgroundColor = Color.FromHex("ff9900");
                ChatLabel.Text = "Stream";
            }
        }

        /// <summary>
        /// Stops quietly when UserChk reports a block; otherwise it closes every modal, sets guest
        /// data with a title built from the user's name and the value at row 0, column 3 of
        /// ProfileA, and opens the stream.
        /// </summary>
        private async void ChatTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            if (await UserChk())
            {
                return;
            }

            Menu.PopModalAsyncAll();

            LiveLib.GuestSet("r", UserId, "", "", "Private - " + App.UserName + ", " + (string)ProfileA[0, 3]);

            Menu.GoStream("e", "", 0);
        }

        /// <summary>
        /// Returns true, meaning stop, only when the reply's first item is "False", after showing
        /// its second item in an alert; a null, empty or other reply lets the caller go on.
        /// </summary>
        private async Task<bool> UserChk()
        {
            List<string> HandleList = await LiveLib.UserChk(App.UserId, "s");

            if (HandleList != null && HandleList.Count != 0 && HandleList[0] == "False")
            {
                await DisplayAlert("", HandleList[1], "OK");

                return true;
            }

            return false;
        }

        /// <summary>
        /// Three cases: on one's own profile it opens Settings; in hash mode it toggles the hash;
        /// otherwise it toggles the contact. In each toggle the state is read again here, not taken
        /// from the label.
        /// </summary>
        private async void ContactTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            if (UserId == App.UserId)
            {
                Menu.PopModalAsyncAll();

                AppLib.PushBack("a");

                Menu.GoSettingsModal();
            }
            else if (ModalF == "h")
            {
                Hash Hash0 = await LiveLib.HashGet(UserId);

                if (Hash0 == null)
                {
                    LabelSet("1");

                    await App.PlacePage0.AddHash(UserId);
                }
                else
                {
                    LabelSet("0");

                    await App.PlacePage0.Delete("h", Hash0.HashId);
                }
            }
            else
            {
                Contact Contact0 = await LiveLib.ContactGet(UserId);

                if (Contact0 == null)
                {
                    // Following a user needs a login, so a guest is sent to Login and the label is
                    // left as it is; unfollowing does not check this, and neither does the hash
                    // path.
                    if (!App.LoginF)
                    {
                        Menu.Login("x", -1);
                        return;
                    }

                    // The label flips before AddContact is awaited, so it shows the new state even
                    // if the add later fails.
                    LabelSet("1");

                    await App.PlacePage0.AddContact(UserId);
                }
                else
                {
                    LabelSet("0");

                    await App.PlacePage0.Delete("c", Contact0.UserId);
                }
            }
        }

        private void MenuButtonClicked(object sender, EventArgs e)
        {
            Menu.GoMenu();
        }

        private void CloseButtonClicked(object sender, EventArgs e)
        {
            Menu.GoClose();
        }

        /// <summary>
        /// When the profile carousel is the detail page, Back moves to its first child instead of
        /// leaving the page.
        /// </summary>
        private void BackButtonClicked(object sender, EventArgs e)
        {
            if (App.Menu0.Detail == App.ProfileCarousel0)
            {
                App.ProfileCarousel0.CurrentPage = App.ProfileCarousel0.Children[0];

                return;
            }

            Menu.GoBack();
        }

        private void TabSettingsTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            TabSettingsSet();
        }

        private void TabVideoTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            TabVideoSet(true);
        }

        /// <summary>
        /// Only the owner of the profile can open the events tab.
        /// </summary>
        private void TabEventTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            if (UserId == App.UserId)
            {
                TabEventSet();
            }
        }

        private void PhotoButtonClicked(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            Menu.GoMainNew("p");
        }

        private void CameraButtonClicked(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            Menu.GoMainNew("c");
        }

        private void StartTapped(object Sender, EventArgs Args)
        {
            AppLib.HapticLight();

            Menu.GoMainNew("n");
        }

        private void HomeButtonClicked(object Sender, EventArgs Args)
        {
            Menu.GoTabbar(0);
        }

        private void MessageButtonClicked(object Sender, EventArgs Args)
        {
            Menu.GoTabbar(1);
        }

        private void SearchButtonClicked(object Sender, EventArgs Args)
        {
            Menu.GoTabbar(2);
        }

        private void ProfileButtonClicked(object Sender, EventArgs Args)
        {
            Menu.GoTabbar(3);
        }

        public void TabSettingsSet()
        {
            PageLib0.TabSet("0");

            ProfileStackLayout.IsVisible = true;
            NoteListStackLayout.IsVisible = false;
            EventListStackLayout.IsVisible = false;
        }

        /// <summary>
        /// The note list is loaded only when NoteListGetF is set and the notes tab is already
        /// current (a second tap reloads) or has never been loaded. NoteListGet is not awaited, so
        /// the panels switch before its data arrives.
        /// </summary>
        public void TabVideoSet(bool NoteListGetF)
        {
            if (NoteListGetF)
            {
                if (PageLib0.TabSetF == "1" || !IniNoteF)
                {
                    IniNoteF = true;

                    NoteListGet(true);
                }
            }

            PageLib0.TabSet("1");

            ProfileStackLayout.IsVisible = false;
            NoteListStackLayout.IsVisible = true;
            EventListStackLayout.IsVisible = false;
        }

        /// <summary>
        /// Every visit reloads events from the start and hides both new-event badges.
        /// </summary>
        public void TabEventSet()
        {
            PageLib0.TabSet("2");

            IniEventF = true;

            EventListGet(true);

            NewEventImage.IsVisible = false;
            NewEventImage1.IsVisible = false;

            ProfileStackLayout.IsVisible = false;
            NoteListStackLayout.IsVisible = false;
            EventListStackLayout.IsVisible = true;
        }
    }
}
