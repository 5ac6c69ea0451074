/*
 * Static state and helpers shared by the live-stream screens. They cover which page is showing,
 * the random tile layout, the current chat with its users and messages, tips, hash lists, media
 * server lists and a device report. Server calls build a RestService on Constants.UrlRest and send
 * a query string (Get) or a tagged body (Post). They read back a List<string> whose element 0 is a
 * status ("Error" on failure) and whose element 1 holds rows split by "[r]" and columns split by
 * "[c]". Paired parse methods turn those rows into the static lists. GuestGet or GuestLocal must
 * fill Guest0 before ChatBeg or ChatChk send it, and ServerGet must fill the server lists before
 * TileUri reads them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Threading.Tasks;
using Local.Helpers;
using Xamarin.Forms;

namespace Local;

/// <summary>
/// Every member is static, so all pages read and write the same fields. Each fetch method replaces
/// its list wholesale rather than merging into it.
/// </summary>
public static class LiveLib
{
    public static bool CameraRelativeLayout1F = false;
    /// <summary>
    /// Set by PageSet when the stream page is requested and read back by PageChk for that page,
    /// because the stream page is never shown through the main carousel.
    /// </summary>
    public static bool PageSetF = false;
    public static bool RecordF = false;
    public static bool RecordF1 = false;
    public static bool StreamRecordOnStartF = false;
    public static bool TileBegF = false;
    public static int ChatChkF = 0;
    public static int ChatChk1F = 0;
    /// <summary>
    /// Cap on contacts in GuestLocal and GuestGet. The loops append an ID before testing Contact
    /// &gt; ContactMax, so one call can join up to 101 IDs.
    /// </summary>
    public static int ContactMax = 100;
    /// <summary>
    /// Cap on hashes in GuestGet. The counter is tested with &gt; after the append, so up to 11
    /// hash IDs can be joined.
    /// </summary>
    public static int HashMax = 10;
    public static int JoinChkF = 0;
    public static int TabX = 0;
    public static int TilePageI = 0;
    /// <summary>
    /// Index into TileA of the enlarged tile, or -1 when none is open. TileDimGetAll gives this
    /// tile camera or maximum dimensions.
    /// </summary>
    public static int TileIOpen = -1;
    /// <summary>
    /// Number of used entries at the front of TileA. TileDimGetAll processes only indices 0 to
    /// TileX-1.
    /// </summary>
    public static int TileX = 0;
    /// <summary>
    /// Highest Message_Index already fetched, or -1 to fetch every message. ChatMessageGet1
    /// advances it, and nothing in this class resets it when the chat changes.
    /// </summary>
    public static int ChatMessageMessageIndex = -1;
    public static string ChatId = "";
    /// <summary>
    /// The chat ID passed to the most recent ChatMessageGet call.
    /// </summary>
    public static string ChatId_ChatMessageGet = "";
    public static string StreamModeF = "";
    public static string EmailReport = "report@mail.example";
    public static string GoProfileModalUserId = "";
    public static string UriShare = "https://share.example";
    /// <summary>
    /// Seeded from the hash of a fresh Guid, so separate runs do not repeat the same layout or tip
    /// sequence.
    /// </summary>
    public static System.Random Rnd = new System.Random(Guid.NewGuid().GetHashCode());
    /// <summary>
    /// The array length comes from the constant TileZ, which is legal even though TileZ is declared
    /// further down.
    /// </summary>
    public static Tile[] TileA = new Tile[TileZ];
    /// <summary>
    /// Placement order for TileFit: TabA[n] holds the TileA index of the n-th tile to place.
    /// </summary>
    public static int[] TabA = new int[64];
    /// <summary>
    /// Grid step, in display units, that TileFit moves by when it scans for a free spot.
    /// </summary>
    public const int FitInc = 12;
    /// <summary>
    /// Tiles per page. TileFit compares only against tiles from TilePageI * TilePageZ onward, for
    /// example from TabA[16] when TilePageI is 2.
    /// </summary>
    public const int TilePageZ = 8;

    public const int TileRadius = 8;
    public const int TileZ = 64;
    /// <summary>
    /// Written by TileDimBeg or NoteDimBeg and read by TileDimGet, NoteDimGet and TileDimGetAll, so
    /// one of the Beg methods has to run first.
    /// </summary>
    public static int TileHeightAvg, TileHeightMax, TileWidthAvg, TileWidthMax;

    /// <summary>
    /// Set the first time Save runs, so the save-location alert appears only once per process.
    /// </summary>
    public static bool SaveAlertF = false;

    /////////////////////// camera - recording ///////////////////////

    public static int CameraHeight, CameraWidth;

    ///////////////////////////////// tile //////////////////////////

    public static int TilePageX = 0, Index = 0, NoteListIndexCell = 0, NoteListIndex = 0;

    /// <summary>
    /// Filled only through GuestSet and later sent by ChatBeg and ChatChk. Its fields stay null
    /// until GuestSet has run.
    /// </summary>
    public static Guest Guest0;

    /// <summary>
    /// The current chat, set by ChatGet (null on failure) or ChatNoteGet. MessageAdd, MessageLock
    /// and JoinLock use it without a null check.
    /// </summary>
    public static Chat ChatA = null;

    public static List<ChatUser> ChatUserA = null;
    public static List<ChatMessage> ChatMessageA = null;

    /// <summary>
    /// Repointed by PageGet to the note list of whichever page is in view.
    /// </summary>
    public static ObservableCollection<Note> NoteList = null;
    public static List<Tip> TipA = null;
    public static List<Hash1> Hash1A = null;

    ///////////////// server ////////////////

    public static List<Server> ServerHlsA = null;
    /// <summary>
    /// Length of both server lists. Valid server IDs run from 1 to 49, and TileUri and ServerGet2
    /// reject anything else.
    /// </summary>
    public static int ServerVodZ = 50;

    public static List<Server> ServerVodA = null;
    //////////////////////////////////// device ///////////////////////

    public const int DeviceZ = 14;

    /// <summary>
    /// One row per reported device field: index, column name, type and value, then three more
    /// cells. DeviceSet overwrites only the value cell (index 3) before serializing the whole
    /// table.
    /// </summary>
    public static object[,] DeviceA = {
        { 0, "User_Id",          "string", "", 1, 1, "" },
        { 1, "User0",            "string", "", 1, 1, "" },
        { 2, "Build",            "string", "", 1, 1, "" },
        { 3, "Device_Type",      "string", "", 1, 1, "" },
        { 4, "Idiom",            "string", "", 1, 1, "" },
        { 5, "Manufacturer",     "string", "", 1, 1, "" },
        { 6, "Model",            "string", "", 1, 1, "" },
        { 7, "Name",             "string", "", 1, 1, "" },
        { 8, "Platform",         "string", "", 1, 1, "" },
        { 9, "Version",          "string", "", 1, 1, "" },
        { 10, "Version_String",   "string", "", 1, 1, "" },
        { 11, "Internet_Type",    "string", "", 1, 1, "" },
        { 12, "Internet_Speed",   "int32", "", 1, 1, "" },
        { 13, "Crash_Count",   "int32", "", 1, 1, "" }
    };

    ///////////////////////////////////// page ///////////////////////////////

    public static void PageSet(ContentPage Page0)
    {
        // The stream page is tracked only through PageSetF. Any other page is shown by making the
        // main carousel the menu detail and then selecting the page inside it.
        if (Page0 == App.StreamPage0)
        {
            PageSetF = true;
        }
        else
        {
            PageSetF = false;
            // Detail is switched first so that the page selection applies to the carousel that is
            // actually on screen.
            App.Menu0.Detail = App.MainCarousel0;
            App.MainCarousel0.CurrentPage = Page0;
        }
    }

    /// <summary>
    /// True when Page0 is what the user sees. For the stream page that is the PageSetF flag.
    /// Otherwise the carousel must be the menu detail, its current page must be Page0, and no modal
    /// may be open.
    /// </summary>
    public static bool PageChk(CarouselPage CarouselPage0, ContentPage Page0)
    {
        if (Page0 == App.StreamPage0)
        {
            return PageSetF;
        }
        else
        {
            // An open modal makes every non-stream page count as hidden, even when the carousel
            // selection matches.
            return (App.Menu0.Detail == CarouselPage0) && (CarouselPage0.CurrentPage == Page0)
                   && (App.Menu0.Detail.Navigation.ModalStack.Count == 0);
        }
    }

    /// <summary>
    /// Returns the page in view and points NoteList at that page's list. Any exception is swallowed
    /// and null is returned, and NoteList then keeps its earlier value.
    /// </summary>
    public static Page PageGet()
    {
        try
        {
            // Checked first because any modal is treated as ProfilePage2, and PageChk would reject
            // every other page while a modal is open.
            if (App.Menu0.Detail.Navigation.ModalStack.Count > 0)
            {
                NoteList = App.ProfilePage2.NoteList;
                return App.ProfilePage2;
            }
            else if (PageChk(App.MainCarousel0, App.NotePage0))
            {
                NoteList = App.NotePage0.NoteList;
                return App.NotePage0;
            }
            else if (PageChk(App.MainCarousel0, App.ProfilePage0))
            {
                NoteList = App.ProfilePage0.NoteList;
                return App.ProfilePage0;
            }
            else if (PageChk(App.ProfileCarousel0, App.SnapshotPage0))
            {
                // The snapshot page in the profile carousel maps to the note page and its list,
                // not to a page of its own.
                NoteList = App.NotePage0.NoteList;
                return App.NotePage0;
            }
            else if (PageChk(App.ProfileCarousel0, App.ProfilePage1))
            {
                NoteList = App.ProfilePage1.NoteList;
                return App.ProfilePage1;
            }
        }
        catch { }

        return null;
    }

    /////////////////////////////////////////////////////////

    public static string UserCompany(string Company, string School,
        string City, string State, string Country)
    {
        // City, State and Country are combined with the " " separator first, and that result is
        // combined with Company and School using ", ".
        return Lib.Lib.StrSep(Company, School, Lib.Lib.StrSep(City, State, Country, " "), ", ");
    }

    public static string SqlQuote(string Value)
    {
        // Doubles each single quote so the value can sit inside a '...' SQL literal, for example
        // O'Neil becomes O''Neil. Null is returned as null.
        return (Value == null) ? null : Value.Replace("'", "''");
    }

    /// <summary>
    /// Runs one action chosen from an action sheet. It returns false only when the Report email
    /// cannot be composed. Cancel, empty and unknown actions all return true.
    /// </summary>
    public static async Task<bool> DisplayActionSheet1(string Action,
        string UserId, string UserName, string ChatId, int ServerId)
    {
        // For example, ChatId "42" gives UriShare followed by "?StreamId=42", and an empty ChatId
        // gives UriShare alone.
        string Uri1 = UriShare + (String.IsNullOrEmpty(ChatId)? "" : "?StreamId="+ChatId);
        
        if (String.IsNullOrEmpty(Action) || (Action == "Cancel"))
        {
            return true;
        }

        if (Action == "Stream")
        {
            // Sets a private guest that holds only this one user before the stream screen opens.
            GuestSet("r", UserId, "", "", "Private - " + App.UserName + ", " + UserName);
            Menu.GoStream("e", "", 0);
        }

        if (Action == "Send Private Message")
        {
            // PrivateSend is async void, so this method goes on and returns before the message has
            // been composed or sent.
            PrivateSend(UserId, UserName, App.UserId, App.UserName, App.UserPhoto);
        }

        if (Action == "Share")
        {
            await Xamarin.Essentials.Share.RequestAsync(new Xamarin.Essentials.ShareTextRequest
            {
                Subject = "Windowpane Stream",
                Text = App.UserName + " shared a stream.\n",
                Uri = Uri1
            });
        }

        // A ServerId of 0 skips saving without any message.
        if (Action == "Save" && ServerId != 0)
        {
            await Save(ChatId, UserId, ServerId);
        }

        if (Action == "Copy Link")
        {
            await Xamarin.Essentials.Clipboard.SetTextAsync(Uri1);
        }

        if (Action == "Follow")
        {
            await App.PlacePage0.AddContact(UserId);
        }

        if (Action == "Unfollow")
        {
            await App.PlacePage0.Delete("c", UserId);
        }

        if (Action == "Report")
        {
            // The report body ends with the reported user's ID and name, separated by a slash.
            if (!(await SendEmail("Windowpane Report", "Please describe the problem in detail:\n\n\n" + UserId + "/" + UserName,
                new List<string> { EmailReport })))
            {
                return false;
            }
        }

        if (Action == "Email Rules")
        {
            // UserRules is async void and is not awaited, so the result never depends on the
            // request.
            UserRules(UserId);
        }

        return true;
    }

    public static async void PrivateSend(string ChatUserId, string ChatUserName,
        string UserId, string UserName, string UserPhoto)
    {
        // AppLib.PushBack("o") is called before the edit modal opens.
        AppLib.PushBack("o");
        string[] ReturnA = await Menu.GoEditModal("", "", "s");
        if ((ReturnA != null) && ReturnA.Length > 0)
        {
            // A null or empty first result from the modal means nothing was entered, and no
            // message is sent.
            if ((ReturnA[0] != null) && (ReturnA[0] != ""))
            {
                await PrivateAdd(ChatUserId, ChatUserName, UserId, UserName, UserPhoto, ReturnA[0], "m");
            }
        }
    }

    /// <summary>
    /// Asks the server to prepare a recording, then downloads it as ChatId_UserId.mp4, for example
    /// "abc_u1.mp4". Failures are swallowed, and nothing reports whether a file was written.
    /// </summary>
    public static async Task Save(string ChatId, string UserId, int ServerId)
    {
        List<string> ReturnA;
        string Filename = ChatId + "_" + UserId + ".mp4";

        if (!(SaveAlertF))
        {
            SaveAlertF = true;
            // The folder named in the alert depends on Device.RuntimePlatform: iOS gets one text
            // and every other platform gets the other.
            await DisplayAlert("The video will be saved to " +
                ((Device.RuntimePlatform == "iOS") ? "Files (Windowpane folder)" : "Files (Downloads folder)"), null);
        }


        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            ReturnA = await RestService0.Get("AppServiceLiveSave",
                    "ChatId=" + ChatId + "&UserId=" + UserId + "&ServerId=" + ServerId.ToString());
            // Only the status element is checked before ReturnA[1] is used as the path of the file
            // to download.
            if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] != "Error"))
            {
                // Save1 starts only after a fixed 10-second delay. The awaited continuation
                // finishes as soon as Save1 reaches its first await, so Save returns before the
                // download completes.
                await Task.Delay(10000).ContinueWith(t => Save1(Filename, Constants.UrlRest1 + "/" + ReturnA[1]));
            }
        }
        catch { }

    }

    /// <summary>
    /// async void, so its result cannot be awaited. A file is written only when the download
    /// returned a byte array.
    /// </summary>
    public static async void Save1(string Filename, string Uri)
    {
        byte[] ByteA = await FileSave.Download(Uri);
        if (ByteA != null)
        {
            FileSave.Save(Filename, ByteA);
        }
    }

    /// <summary>
    /// Posts the user ID in a tagged body. It is async void with swallowed errors, so callers never
    /// learn the outcome.
    /// </summary>
    public static async void UserRules(string UserId)
    {
        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            await RestService0.Post("AppServiceLiveUserRules",
                "<UserId>" + UserId + "</UserId>");
        }
        catch { }
    }

    public static async void ChatDelete(string ChatId)
    {
        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            // The body carries App.KeyMethod as Key next to the chat ID.
            await RestService0.Post("AppServiceLiveChatDelete",
                "<Key>" + App.KeyMethod + "</Key>" +
                "<ChatId>" + ChatId + "</ChatId>");
        }
        catch { }
    }

    /// <summary>
    /// Query is a raw where-clause, so callers quote values with SqlQuote, as FavoriteAdd does.
    /// async void, so completion cannot be awaited.
    /// </summary>
    public static async void Delete(string Table, string Query)
    {
        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            await RestService0.Post("AppServiceDelete",
                "<Key>" + App.KeyMethod + "</Key>" +
                "<Table>" + Table + "</Table>" +
                "<Query>" + Query + "</Query>");
        }
        catch { }
    }

    /// <summary>
    /// Returns true once the compose screen has been opened. It returns false when email is not
    /// supported or on any other exception.
    /// </summary>
    public static async Task<bool> SendEmail(string subject, string body, List<string> recipients)
    {
        try
        {
            await Xamarin.Essentials.Email.ComposeAsync(new Xamarin.Essentials.EmailMessage
            {
                Subject = subject,
                Body = body,
                To = recipients
            });
            return true;
        }
        catch (Xamarin.Essentials.FeatureNotSupportedException)
        {
            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Same pattern as SendEmail: true after the SMS compose screen opens, false on any failure.
    /// </summary>
    public static async Task<bool> SendSms(string Text, List<string> TextList)
    {
        try
        {
            await Xamarin.Essentials.Sms.ComposeAsync(new Xamarin.Essentials.SmsMessage(Text, TextList));
            return true;
        }
        catch (Xamarin.Essentials.FeatureNotSupportedException)
        {
            return false;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Reloads the contact list when it is null, empty or flagged "0", then searches it by UserId.
    /// It returns null when the user is not found.
    /// </summary>
    public static async Task<Contact> ContactGet(string UserId)
    {
        if ((App.PlacePage0.ContactList == null) || (App.PlacePage0.ContactList.Count == 0) ||
            (App.PlacePage0.ContactListF == "0"))
        {
            // ListGet is not awaited. Only ListGetContact is awaited before the list is searched.
            App.PlacePage0.ListGet("c", false);
            await App.PlacePage0.ListGetContact(false, false);
        }

        foreach (Contact Contact0 in App.PlacePage0.ContactList)
        {
            if (Contact0.UserId == UserId)
            {
                return Contact0;
            }
        }

        return null;
    }

    /// <summary>
    /// Same reload-then-search pattern as ContactGet, applied to the hash list and HashId.
    /// </summary>
    public static async Task<Hash> HashGet(string HashId)
    {
        if ((App.PlacePage0.HashList == null) || (App.PlacePage0.HashList.Count == 0) || (App.PlacePage0.HashListF == "0"))
        {
            App.PlacePage0.ListGet("h", false);
            await App.PlacePage0.ListGetHash(false);
        }

        foreach (Hash Hash0 in App.PlacePage0.HashList)
        {
            if (Hash0.HashId == HashId)
            {
                return Hash0;
            }
        }

        return null;
    }


/////////////////////////////// tile ////////////////////////////

    public static void TileDimBeg(int Count)
    {
        // Column count is 2 for four or fewer tiles and grows by 0.25 per extra tile, so Count 8
        // gives 2 + 4 * 0.25 = 3.
        double ClmA;
        double ClmA_Min = 1.5;
        double Horz = AppLib.MetricDisplayWidth;

        if (Count <= 4)
        {
            ClmA = 2.0;
        }
        else
        {
            ClmA = 2.0 + ((Count - 4) * 0.25);
        }

        // Example on a display width of 1080 with Count 8: 1080 / 3 / 1.5 = 240 wide, 426 tall at
        // 16:9 after truncation, and maxima of 420 and 745.
        TileWidthAvg = (int)(Horz / ClmA / ClmA_Min);
        TileHeightAvg = (int) (TileWidthAvg * (16.0 / 9.0));
        TileWidthMax = (int) (TileWidthAvg * 1.75);
        TileHeightMax = (int) (TileHeightAvg * 1.75);
    }

    /// <summary>
    /// Random tile size around the averages. Percent is drawn from 50 to 99 because the upper bound
    /// is exclusive.
    /// </summary>
    public static void TileDimGet(out int Width, out int Height)
    {
        int Percent;

        Percent = Rnd.Next(50, 100);

        Width = (TileWidthAvg * Percent) / 100;
        // Height uses a second percent from Percent - 20 to Percent + 19. With Percent 75 and
        // average width 240, width is 180 and the height percent falls between 55 and 94.
        Percent = Rnd.Next(Percent - 20, Percent + 20);
        Height = (TileHeightAvg * Percent) / 100;
    }

    /// <summary>
    /// Same sizing as TileDimBeg, but columns grow by 0.5 per extra tile. Count 8 gives 4 columns,
    /// so 1080 / 4 / 1.5 = 180 wide.
    /// </summary>
    public static void NoteDimBeg(int Count)
    {
        double ClmA;
        double ClmA_Min = 1.5;
        double Horz = AppLib.MetricDisplayWidth;

        if (Count <= 4)
        {
            ClmA = 2.0;
        }
        else
        {
            ClmA = 2.0 + ((Count - 4) * 0.5);
        }

        TileWidthAvg = (int)(Horz / ClmA / ClmA_Min);
        TileHeightAvg = (int)(TileWidthAvg * (16.0 / 9.0));
        TileWidthMax = (int) (TileWidthAvg * 1.75);
        TileHeightMax = (int) (TileHeightAvg * 1.75);
    }

    /// <summary>
    /// Like TileDimGet but through ref parameters with a wider spread. The height percent lies in
    /// Percent - 25 to Percent + 24, so heights range from 25 to 123 percent of the average.
    /// </summary>
    public static void NoteDimGet(ref int Width, ref int Height)
    {
        int Percent;

        Percent = Rnd.Next(50, 100);

        Width = (TileWidthAvg * Percent) / 100;
        Percent = Rnd.Next(Percent - 25, Percent + 25);
        Height = (TileHeightAvg * Percent) / 100;
    }

    /// <summary>
    /// Assigns random sizes to every used tile, then overrides the open tile. One random size is
    /// drawn per tile, even when that tile's size is replaced afterwards.
    /// </summary>
    public static void TileDimGetAll()
    {
        int H = 0, W = 0;

        for (int I = 0; I < TileX; I++)
        {
            TileDimGet(out W, out H);

            // Tiles with t or t1 equal to 1 are made square by using the random width for both
            // sides.
            if ((TileA[I].t == 1) || (TileA[I].t1 == 1))
            {
                TileA[I].w = W;
                TileA[I].h = W;
            }
            else
            {
                TileA[I].w = W;
                TileA[I].h = H;
            }

            // w1 and h1 keep the random size before the open-tile override, so the tile's normal
            // size is still known while it is enlarged.
            TileA[I].w1 = TileA[I].w;
            TileA[I].h1 = TileA[I].h;

            if (I == TileIOpen)
            {
                if (TileA[I].t == 2)
                {
                    // An open tile of type 2 takes the camera frame size instead of the layout
                    // maximum.
                    TileA[I].w = CameraWidth;
                    TileA[I].h = CameraHeight;
                }
                else
                {
                    TileA[I].w = TileWidthMax;
                    TileA[I].h = TileHeightMax;
                    // Clearing t means a later pass no longer treats this opened tile as type 1 or
                    // type 2.
                    TileA[I].t = 0;
                }
            }
        }
    }

    /// <summary>
    /// Returns { width, height } at a 9:16 ratio that fills the box and overflows on one side. For
    /// 300x800 the ratio is 0.375, so the result is [450, 800]. For 600x800 it is [600, 1066].
    /// </summary>
    public static int[] TileDimGetAspect(int Width, int Height)
    {
        int[] PlayA = new int[2];

        // 0.5625 = 9/16

        if (((double) Width / (double) Height) < 0.5626)
        {
            PlayA[1] = Height;
            PlayA[0] = (Height * 9) / 16;
        }
        else
        {
            PlayA[0] = Width;
            PlayA[1] = (Width * 16) / 9;
        }

        return PlayA;
    }

    /////////////////////////////////////// guest ///////////////////////////////

    public struct Guest
    {
        /// <summary>
        /// "r" when specific contacts were chosen (private), "p" otherwise, as set by GuestGet.
        /// </summary>
        public string PublicPrivateF;
        /// <summary>
        /// Chosen user IDs joined with "|", for example "u1|u2", or empty for a public guest.
        /// </summary>
        public string ContactUserId;
        /// <summary>
        /// Chosen hash IDs joined with "|". HashName holds the matching names in the same order.
        /// </summary>
        public string HashId;
        public string HashName;
        /// <summary>
        /// Display label such as "Private - Me, Ann, Bob" or "Public", limited with StrLeft to 100.
        /// </summary>
        public string Note;
    }

    /// <summary>
    /// Layout record for one tile. x and y come from TileFit; w and h are the current size; w1 and
    /// h1 the size before the open-tile override. t and t1 are type codes read by TileDimGetAll.
    /// </summary>
    public struct Tile
    {
        public string UserId;
        public int s;
        public int t;
        public int t1;
        public int x;
        public int y;
        public int w;
        public int h;
        public int w1;
        public int h1;
        public int x1;
        public int y1;
        public int h2;
    }

    /// <summary>
    /// Builds a private guest from "id[c]name" rows separated by "[r]". For "u1[c]Ann[r]u2[c]Bob",
    /// ContactUserId becomes "u1|u2" and the note becomes "Private - &lt;own name&gt;, Ann, Bob".
    /// Each non-empty row needs at least two columns.
    /// </summary>
    public static void GuestLocal(string Data)
    {
        int Contact = 0;
        string Contact1 = "";
        string UserName = "";
        string[] NameA;

        string[] DataA = Data.Split(new string[] { "[r]" }, StringSplitOptions.None);
        foreach (string Data1 in DataA)
        {
            // Skips empty pieces, such as the one left by a trailing "[r]".
            if (Data1.Length == 0)
            {
                continue;
            }

            NameA = Data1.Split(new string[] { "[c]" }, StringSplitOptions.None);

            if (Contact1 != "")
            {
                Contact1 += "|";
            }

            Contact1 += NameA[0];

            // The "Private - <own name>, " prefix is added only before the first name. Every later
            // name is preceded by ", ".
            if (UserName == "")
            {
                UserName += "Private - " + App.UserName + ", ";
            }
            else
            {
                UserName += ", ";
            }

            UserName += NameA[1];

            Contact++;

            if (Contact > ContactMax)
            {
                break;
            }
        }

        UserName = Lib.Lib.StrLeft(UserName, 100);

        GuestSet("r", Contact1, "", "", UserName);
    }

    /// <summary>
    /// Builds Guest0 from the selections on a PlacePage: selected contacts first, then selected
    /// followers, under one shared counter. With any user chosen the guest is private and hashes
    /// are ignored. Otherwise the guest is public and the selected hashes are collected.
    /// </summary>
    public static void GuestGet(PlacePage PlacePage0)
    {
        int Contact;
        string Contact1 = "";
        string Hash = "";
        string Hash1 = "";
        string PublicPrivateF;
        string UserName = "";

        Contact = 0;

        foreach (Contact Contact0 in PlacePage0.ContactList)
        {
            // Entries are included only when selected and when they have a non-null user ID.
            if (Contact0.SelectF && (Contact0.UserId != null))
            {
                if (Contact1 != "")
                {
                    Contact1 += "|";
                }

                Contact1 += Contact0.UserId;

                if (UserName == "")
                {
                    UserName += "Private - " + App.UserName + ", ";
                }
                else
                {
                    UserName += ", ";
                }

                UserName += Contact0.Name;

                Contact++;

                if (Contact > ContactMax)
                {
                    break;
                }
            }
        }

        // The contact loop's break does not stop this loop. If contacts already reached 101, the
        // first selected follower is still appended before the break, giving 102.
        foreach (Contact Contact0 in PlacePage0.FollowerList)
        {
            if (Contact0.SelectF && (Contact0.UserId != null))
            {
                if (Contact1 != "")
                {
                    Contact1 += "|";
                }

                Contact1 += Contact0.UserId;

                if (UserName == "")
                {
                    UserName += "Private - " + App.UserName + ", ";
                }
                else
                {
                    UserName += ", ";
                }

                UserName += Contact0.Name;

                Contact++;

                if (Contact > ContactMax)
                {
                    break;
                }
            }
        }

        // A non-empty ID list makes the guest private, and the hash selection is then never read.
        if (Contact1 != "")
        {
            PublicPrivateF = "r";
        }
        else
        {
            PublicPrivateF = "p";

            // The counter carries over from the contact loops, which is 0 here unless selected
            // contacts had empty IDs.
            foreach (Hash Hash0 in PlacePage0.HashList)
            {
                if (Hash0.SelectF && (Hash0.HashId != null))
                {
                    if (Hash != "")
                    {
                        Hash += "|";
                    }

                    Hash += Hash0.HashId;

                    if (Hash1 != "")
                    {
                        Hash1 += "|";
                    }

                    Hash1 += Hash0.Name;

                    Contact++;

                    if (Contact > HashMax)
                    {
                        break;
                    }
                }
            }
        }

        UserName = Lib.Lib.StrLeft(UserName, 100);

        // With no users chosen the label is "Public". Hash names go only into HashName, never into
        // the label.
        if (UserName == "")
        {
            UserName = "Public";
        }

        GuestSet(PublicPrivateF, Contact1, Hash, Hash1, UserName);
    }

    /// <summary>
    /// Overwrites all five Guest0 fields together, so nothing from an earlier guest survives.
    /// </summary>
    public static void GuestSet(string PublicPrivateF, string ContactUserId, string HashId, string HashName, string Note)
    {
        Guest0.PublicPrivateF = PublicPrivateF;
        Guest0.ContactUserId = ContactUserId;
        Guest0.HashId = HashId;
        Guest0.HashName = HashName;
        Guest0.Note = Note;
    }

/////////////////////////////// chat ////////////////////////////////

    public static async Task<List<string>> ChatBeg(string ChatId, string Comment)
    {
        // Range, Latitude and Longitude are never assigned after this point, so the request always
        // carries zeros for them.
        int Range = 0;
        double Latitude = 0;
        double Longitude = 0;

        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        // Sends Guest0, so one of GuestGet, GuestLocal or GuestSet must have run first. Company,
        // Comment and Note are URL-encoded; the other values go in as they are. SettingsA[19, 3]
        // supplies the user photo.
        List<string> ReturnA = await RestService0.Post("AppServiceLiveChatBeg_F",
            "<PublicPrivateF>" + Guest0.PublicPrivateF + "</PublicPrivateF>" +
            "<ChatId>" + ChatId + "</ChatId>" +
            "<UserId>" + App.UserId + "</UserId>" +
            "<UserName>" + App.UserName + "</UserName>" +
            "<UserPhoto>" + (string) App.SettingsA[19, 3] + "</UserPhoto>" +
            "<Company>" + WebUtility.UrlEncode(App.Company) + "</Company>" +
            "<Comment>" + WebUtility.UrlEncode(Comment) + "</Comment>" +
            "<Cookie>" + Settings.Cookie + "</Cookie>" +
            "<Latitude>" + Latitude.ToString() + "</Latitude>" +
            "<Longitude>" + Longitude.ToString() + "</Longitude>" +
            "<Range>" + Range.ToString() + "</Range>" +
            "<ContactUserId>" + Guest0.ContactUserId + "</ContactUserId>" +
            "<Note>" + WebUtility.UrlEncode(Guest0.Note) + "</Note>" +
            "<HashId>" + Guest0.HashId + "</HashId>" +
            "<HashName>" + Guest0.HashName + "</HashName>" +
            "<UserLevel>" + (App.UserLevel).ToString() + "</UserLevel>" +
            "<UserLevel1>" + (App.UserLevel1).ToString() + "</UserLevel1>");
        if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] != "Error"))
        {
            // On success the guest label is appended as the last element, so the caller sees the
            // label the chat started with.
            ReturnA.Add(Guest0.Note);
        }

        return ReturnA;
    }

    /// <summary>
    /// Sends Guest0.ContactUserId with the chat and cookie and returns the raw list. Checking for
    /// null or "Error" is left to the caller.
    /// </summary>
    public static async Task<List<string>> ChatChk(string ChatId, string UserId, string EncodingF)
    {
        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        List<string> ReturnA = await RestService0.Get("AppServiceLiveChatChk_A",
            "ChatId=" + ChatId + "&UserId=" + UserId + "&Cookie=" + Settings.Cookie +
            "&ContactUserId=" + Guest0.ContactUserId + "&EncodingF=" + EncodingF);
        return ReturnA;
    }

    public static async Task<List<string>> ChatJoin(string ChatId)
    {
        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        // Posts the current user's ID, name and photo (SettingsA[19, 3]) with the chat ID and
        // returns the raw response.
        List<string> ReturnA = await RestService0.Post("AppServiceLiveChatJoin",
            "<ChatId>" + ChatId + "</ChatId>" +
            "<UserId>" + App.UserId + "</UserId>" +
            "<UserName>" + App.UserName + "</UserName>" +
            "<UserPhoto>" + (string) App.SettingsA[19, 3] + "</UserPhoto>");
        return ReturnA;
    }

    public static async Task<List<string>> ChatView(string ChatId)
    {
        // Returns null without any request when no user is signed in.
        if (String.IsNullOrEmpty(App.UserId)) { return null; }
        
        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        List<string> ReturnA = await RestService0.Post("AppServiceLiveChatView",
            "<ChatId>" + ChatId + "</ChatId>" +
            "<UserId>" + App.UserId + "</UserId>" +
            "<UserName>" + App.UserName + "</UserName>" +
            "<UserPhoto>" + (string) App.SettingsA[19, 3] + "</UserPhoto>");
        return ReturnA;
    }

    /// <summary>
    /// Replaces ChatA with a fresh fetch. ChatA becomes null when the fetch fails, and the result
    /// reports whether it succeeded.
    /// </summary>
    public static async Task<bool> ChatGet(string ChatId)
    {
        ChatA = await ChatGet1(ChatId);
        return (ChatA != null);
    }


    /// <summary>
    /// Fetches one Chat row. Data lists name|type pairs in the same order as the select list, and
    /// ChatGet2 reads the result columns by that position.
    /// </summary>
    public static async Task<Chat> ChatGet1(string ChatId)
    {
        string Query, Data;


        Query = @"
select
Note0,Heart_count,Join_Count,View_Count,Message_Count,StatusF,Message_LockF,Join_LockF,User_Id,Comment,Create_Date,End_Date,Company,User_Level,Hash_Id,Hash_Name,HotF,Flower_Count,User_Level_1,Server_Id
from Chat
where Chat_Id='{0}'
";
        Data =
            "Note0|string|" +
            "Heart_Count|int32|" +
            "Join_Count|int32|" +
            "View_Count|int32|" +
            "Message_Count|int32|" +
            "StatusF|string|" +
            "Message_LockF|string|" +
            "Join_LockF|string|" +
            "User_Id|string|" +
            "Comment|string|" +
            "Create_Date|datetime|" +
            "End_Date|datetime|" +
            "Company|string|" +
            "User_Level|int32|" +
            "Hash_Id|string|" +
            "Hash_Name|string|" +
            "HotF|string|" +
            "Flower_Count|int32|" +
            "User_Level_1|int32|" +
            "Server_Id|int32";

        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        // The chat ID is quoted with SqlQuote, put into the query with String.Format, and the
        // whole query is URL-encoded.
        List<string> ReturnA = await RestService0.Get("AppServiceGet_A", "Key=" + App.KeyMethod +
            "&Query=" + WebUtility.UrlEncode(String.Format(Query, SqlQuote(ChatId))) + "&Data=" + Data + "&F=e");

        if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] != "Error"))
        {
            // Only the first data element is passed on. It holds the row text that ChatGet2
            // splits.
            return ChatGet2(ChatId, ReturnA[1]);
        }

        return null;
    }

    /// <summary>
    /// Turns one "[c]"-separated row into a Chat. Empty data means no such chat and yields null.
    /// The row needs at least 20 columns, indexed 0 (Note0) to 19 (Server_Id).
    /// </summary>
    public static Chat ChatGet2(string ChatId, string Data)
    {
        if (Data.Length == 0)
        {
            return null;
        }

        string[] DataA = Data.Split(new string[] { "[c]" }, StringSplitOptions.None);

        Chat Chat0 = new Chat
        {
            ChatId = ChatId,
            Note0 = DataA[0],
            HeartCount = Lib.Lib.ConvertIntString(DataA[1]),
            JoinCount = Lib.Lib.ConvertIntString(DataA[2]),
            ViewCount = Lib.Lib.ConvertIntString(DataA[3]),
            MessageCount = Lib.Lib.ConvertIntString(DataA[4]),
            StatusF = DataA[5],
            MessageLockF = DataA[6],
            JoinLockF = DataA[7],
            UserId = DataA[8],
            Text = DataA[9],
            DateTime = DateTimeGet(Lib.Lib.ConvertDateTimeString(DataA[10]),
                Lib.Lib.ConvertDateTimeString(DataA[11]), DataA[5], DataA[16]),
            Company = DataA[12],
            Index = -1,
            UserLevel = Lib.Lib.ConvertIntString(DataA[13]),
            HashId = new string[] {},
            HashName = new string[] {},
            FlowerCount = Lib.Lib.ConvertIntString(DataA[17]),
            UserLevel1 = Lib.Lib.ConvertIntString(DataA[18]),
            ServerId = Lib.Lib.ConvertIntString(DataA[19])
        };

        // Hash IDs and names are split in parallel, so "h1|h2" and "A|B" give two matching
        // entries. Without hashes both arrays stay empty rather than null.
        if (!String.IsNullOrEmpty(DataA[14]))
        {
            Chat0.HashId = DataA[14].Split(new string[] { "|" }, StringSplitOptions.None);
            Chat0.HashName = DataA[15].Split(new string[] { "|" }, StringSplitOptions.None);
        }

        // When ChatHash.Get returns -1, the chat is stored with 0 through ChatHash.Set.
        if (ChatHash.Get(ChatId) == -1)
        {
            ChatHash.Set(ChatId, 0);
        }

        return Chat0;
    }

    /// <summary>
    /// Builds the status label after converting both dates with DateTimeLocalUtc. HotF "h" takes
    /// precedence. StatusF "p" or "a" means live and uses the create date. Anything else shows the
    /// end date.
    /// </summary>
    public static string DateTimeGet(DateTime CreateDate, DateTime EndDate, string StatusF, string HotF)
    {
        CreateDate = Lib.Lib.DateTimeLocalUtc(CreateDate);
        EndDate = Lib.Lib.DateTimeLocalUtc(EndDate);

        if (HotF == "h")
        {
            return "HOT: Ended " + Lib.StrDateTime.Get(CreateDate);
        }
        else if ((StatusF == "p") || (StatusF == "a"))
        {
            return "LIVE: Started " + Lib.StrDateTime.Get(CreateDate);
        }
        else
        {
            return "Ended " + Lib.StrDateTime.Get(EndDate);
        }
    }

    /// <summary>
    /// Makes ChatA a copy of a list entry without any server call, keeping the entry's position in
    /// Index. It returns false when Index is at or past the end of the list.
    /// </summary>
    public static bool ChatNoteGet(ObservableCollection<Note> List0, int Index)
    {
        if (Index >= List0.Count)
        {
            return false;
        }

        ChatA = new Chat
        {
            ChatId = List0[Index].ChatId,
            Note0 = List0[Index].Note0,
            HeartCount = List0[Index].HeartCount,
            JoinCount = List0[Index].JoinCount,
            ViewCount = List0[Index].ViewCount,
            MessageCount = List0[Index].MessageCount,
            StatusF = List0[Index].StatusF,
            MessageLockF = List0[Index].MessageLockF,
            JoinLockF = List0[Index].JoinLockF,
            UserId = List0[Index].UserId,
            Text = List0[Index].Text,
            Company = List0[Index].Company,
            DateTime = List0[Index].DateTime,
            Index = Index,
            UserLevel = List0[Index].UserLevel,
            UserLevel1 = List0[Index].UserLevel1,
            HashId = List0[Index].HashId,
            HashName = List0[Index].HashName,
            FavoriteF = List0[Index].FavoriteF,
            FlowerCount = List0[Index].FlowerCount,
            ServerId = List0[Index].ServerId
        };

        if (ChatHash.Get(ChatId) == -1)
        {
            ChatHash.Set(ChatId, 0);
        }

        return true;
    }

    /// <summary>
    /// Refreshes one list entry from the server. It returns false on a null list, an index out of
    /// range, or a failed fetch, and the entry is left unchanged in those cases.
    /// </summary>
    public static async Task<bool> NoteChatGet(ObservableCollection<Note> List0, int Index, string ChatId)
    {
        if ((List0 == null) || (Index < 0) || (Index >= List0.Count))
        {
            return false;
        }

        Chat Chat0 = await ChatGet1(ChatId);
        if (Chat0 == null)
        {
            return false;
        }

        // Every field except Index is copied, so the entry keeps its place while its data is
        // replaced.
        List0[Index].ChatId = Chat0.ChatId;
        List0[Index].Note0 = Chat0.Note0;
        List0[Index].HeartCount = Chat0.HeartCount;
        List0[Index].JoinCount = Chat0.JoinCount;
        List0[Index].ViewCount = Chat0.ViewCount;
        List0[Index].MessageCount = Chat0.MessageCount;
        List0[Index].StatusF = Chat0.StatusF;
        List0[Index].MessageLockF = Chat0.MessageLockF;
        List0[Index].JoinLockF = Chat0.JoinLockF;
        List0[Index].UserId = Chat0.UserId;
        List0[Index].Text = Chat0.Text;
        List0[Index].Company = Chat0.Company;
        List0[Index].DateTime = Chat0.DateTime;

        List0[Index].UserLevel = Chat0.UserLevel;
        List0[Index].UserLevel1 = Chat0.UserLevel1;
        List0[Index].HashId = Chat0.HashId;
        List0[Index].HashName = Chat0.HashName;
        List0[Index].FavoriteF = Chat0.FavoriteF;

        List0[Index].FlowerCount = Chat0.FlowerCount;
        List0[Index].ServerId = Chat0.ServerId;


        return true;
    }



    public static async Task<bool> ChatUserGet(string ChatId, string StatusF)
    {
        string Query, Data;

        // For a live chat ("p" or "a") the query returns active users plus the creator. For an
        // ended chat it returns only the creator row. Newest joins come first.
        if ((StatusF == "p") || (StatusF == "a"))
        {
            Query = @"
select
User_Id,User_Name,Heart_Count,Flower_Count
from Chat_User
where Chat_Id='{0}' and (StatusF='a' or CreateF='c')
order by Join_Date desc
";
        }
        else
        {
            Query = @"
select
User_Id,User_Name,Heart_Count,Flower_Count
from Chat_User
where Chat_Id='{0}' and CreateF='c'
order by Join_Date desc
";
        }

        Data =
            "User_Id|string|" +
            "User_Name|string|" +
            "Heart_Count|int32|" +
            "Flower_Count|int32";

        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        List<string> ReturnA = await RestService0.Get("AppServiceGet_A", "Key=" + App.KeyMethod +
            "&Query=" + WebUtility.UrlEncode(String.Format(Query, SqlQuote(ChatId))) + "&Data=" + Data + "&F=e");

        if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] != "Error"))
        {
            return await ChatUserGet1(ReturnA[1]);
        }

        return false;
    }

    /// <summary>
    /// Replaces ChatUserA with the parsed rows. Each row needs four columns, and it always returns
    /// true.
    /// </summary>
    public static async Task<bool> ChatUserGet1(string Data)
    {
        int Heart, Flower;
        string[] DataA;


        ChatUserA = new List<ChatUser>();

        string[] ValueA = Data.Split(new string[] { "[r]" }, StringSplitOptions.None);
        foreach (string Data1 in ValueA)
        {
            if (Data1.Length == 0)
            {
                continue;
            }

            DataA = Data1.Split(new string[] { "[c]" }, StringSplitOptions.None);
            Heart = Lib.Lib.ConvertIntString(DataA[2]);
            Flower = Lib.Lib.ConvertIntString(DataA[3]);

            // A row is added only when BlockPage0.BlockListChk returns true for its user ID.
            if (App.BlockPage0.BlockListChk(DataA[0])) // block
            {
                ChatUserA.Add(new ChatUser
                {
                    UserId = DataA[0],
                    UserName = DataA[1],
                    HeartCount = Heart,
                    FlowerCount = Flower
                });
            }
        }


        return true;
    }

    /// <summary>
    /// Replaces ChatUserA with a single user taken from the note entry. It returns false when Index
    /// is past the end of the list.
    /// </summary>
    public static bool ChatNoteUserGet(ObservableCollection<Note> List0, int Index)
    {
        if (Index >= List0.Count)
        {
            return false;
        }

        ChatUserA = new List<ChatUser>();

        ChatUserA.Add(new ChatUser
        {
            UserId = List0[Index].UserId,
            UserName = List0[Index].UserName,
            HeartCount = List0[Index].HeartCount,
            FlowerCount = List0[Index].FlowerCount
        });


        return true;
    }

    /// <summary>
    /// Fetches chat messages in creation order. When a last index is known it fetches only newer
    /// ones, for example with "and Message_Index&gt;57".
    /// </summary>
    public static async Task<bool> ChatMessageGet(string ChatId, string MessageAllF)
    {
        string Filter = "";
        string Filter1 = "";
        string Query, Data;

        ChatId_ChatMessageGet = ChatId;

        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);

        if (MessageAllF == "m")
        {
            // MessageAllF "m" limits the result to rows whose Message_InfoF is 'm'.
            Filter1 = " and Message_InfoF='m' ";
        }


        if (ChatMessageMessageIndex != -1)
        {
            // The {1} placeholder appears only with this filter. Otherwise String.Format ignores
            // the extra index argument.
            Filter = " and Message_Index>{1} ";
        }


        Query = "select User_Id,User_Name,User_Photo,Comment,Message_InfoF,Message_Index from Chat_Message where Chat_Id='{0}'" +
                Filter + Filter1 + "order by Create_Date asc";
        Data =
            "User_Id|string|" +
            "User_Name|string|" +
            "User_Photo|string|" +
            "Comment|string|" +
            "Message_InfoF|string|" +
            "Message_Index|int32";


        List<string> ReturnA = await RestService0.Get("AppServiceGet_A", "Key=" + App.KeyMethod +
            "&Query=" + WebUtility.UrlEncode(String.Format(Query, SqlQuote(ChatId), ChatMessageMessageIndex.ToString())) +
            "&Data=" + Data + "&F=e");

        if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] != "Error"))
        {
            return await ChatMessageGet1(ReturnA[1]);
        }

        return false;
    }


    /// <summary>
    /// Replaces ChatMessageA with the parsed rows and advances the shared index. Because the rows
    /// arrive in creation order, Index1 ends as the last row's index, blocked rows included.
    /// </summary>
    public static async Task<bool> ChatMessageGet1(string Data)
    {
        string[] DataA;
        int Index1;

        Index1 = 0;

        ChatMessageA = new List<ChatMessage>();

        string[] ValueA = Data.Split(new string[] { "[r]" }, StringSplitOptions.None);
        foreach (string Data1 in ValueA)
        {
            if (Data1.Length == 0)
            {
                continue;
            }

            DataA = Data1.Split(new string[] { "[c]" }, StringSplitOptions.None);
            // An empty Message_Index column counts as 0 for that row.
            if ((DataA[5] != null) && (DataA[5] != ""))
            {
                Index1 = Lib.Lib.ConvertIntString(DataA[5]);
            }
            else
            {
                Index1 = 0;
            }

            if (App.BlockPage0.BlockListChk(DataA[0])) // block
            {
                ChatMessageA.Add(new ChatMessage
                {
                    UserId = DataA[0],
                    UserName = DataA[1],
                    UserPhoto = DataA[2],
                    Comment = DataA[3],
                    MessageInfoF = DataA[4],
                    MessageIndex = Index1
                });
            }
        }

        // When there are no rows, or the last row has no index, the marker stays where it was and
        // the next call asks for the same range again.
        if (Index1 != 0)
        {
            ChatMessageMessageIndex = Index1;
        }

        return true;
    }

    /// <summary>
    /// Sends a private message with a query-string request. Only Comment is URL-encoded, and errors
    /// are swallowed.
    /// </summary>
    public static async Task PrivateAdd(string ChatUserId, string ChatUserName,
        string UserId, string UserName, string UserPhoto,
        string Comment, string MessageInfoF)
    {
        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            await RestService0.Get("AppServiceLivePrivateAdd", "ChatUserId=" + ChatUserId +
                                                               "&ChatUserName=" + ChatUserName + "&UserId=" + UserId +
                                                               "&UserName=" + UserName + "&UserPhoto=" + UserPhoto +
                                                               "&Comment=" + WebUtility.UrlEncode(Comment) + "&MessageInfoF=" +
                                                               MessageInfoF);
        }
        catch
        {
        }
    }


    public static async Task MessageAdd(string ChatId, string ChatUserId, string UserId, string UserName, string UserPhoto,
        string Comment, string MessageInfoF)
    {
        try
        {
            // The local count and the ChatHash entry change before the request, so they move even
            // when sending fails. When ChatA is null the exception is caught and nothing is sent.
            ChatA.MessageCount++;
            ChatHash.Set(ChatId, ChatA.MessageCount);

            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            await RestService0.Get("AppServiceLiveMessageAdd", "ChatId=" + ChatId + "&ChatUserId=" + ChatUserId +
                                                               "&UserId=" + UserId + "&UserName=" + UserName + "&UserPhoto=" +
                                                               UserPhoto +
                                                               "&Comment=" + WebUtility.UrlEncode(Comment) + "&MessageInfoF=" +
                                                               MessageInfoF);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Toggles the lock: "l" becomes "u", and any other value becomes "l". The new value is sent to
    /// the server. It returns true even when the request fails, and the local change is kept.
    /// </summary>
    public static async Task<bool> MessageLock(string ChatId)
    {
        if (ChatA.MessageLockF == "l")
        {
            ChatA.MessageLockF = "u";
        }
        else
        {
            ChatA.MessageLockF = "l";
        }

        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            await RestService0.Get("AppServiceSet", "Key=" + App.KeyMethod +
                "&Table=Chat&Query=Chat_Id='" + SqlQuote(ChatId) + "'&Data=Message_LockF|string|" + ChatA.MessageLockF);
        }
        catch { }

        return true;
    }

    /// <summary>
    /// Same toggle-and-send pattern as MessageLock, applied to Join_LockF.
    /// </summary>
    public static async Task<bool> JoinLock(string ChatId)
    {
        if (ChatA.JoinLockF == "l")
        {
            ChatA.JoinLockF = "u";
        }
        else
        {
            ChatA.JoinLockF = "l";
        }

        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            await RestService0.Get("AppServiceSet", "Key=" + App.KeyMethod +
                "&Table=Chat&Query=Chat_Id='" + SqlQuote(ChatId) + "'&Data=Join_LockF|string|" + ChatA.JoinLockF);
        }
        catch { }
        
        return true;
    }


    /// <summary>
    /// Generic update. Query is a where-clause such as "Chat_Id='x'" and Data holds name|type|value
    /// triples. Neither is encoded here, and the result is always true.
    /// </summary>
    public static async Task<bool> Set(string Table, string Query, string Data)
    {
        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            await RestService0.Get("AppServiceSet", "Key=" + App.KeyMethod +
                "&Table=" + Table + "&Query=" + Query + "&Data=" + Data);
        }
        catch { }

        return true;
    }

    /// <summary>
    /// Returns [status, value], which stays ["Error", ""] when the request fails or returns
    /// nothing.
    /// </summary>
    public static async Task<string[]> HeartAdd(string ProfileId, string ProfileUserName,
        string ChatId, string UserId, string UserName, string UserPhoto, string Comment, string HotF)
    {
        string[] Return = new string[2];
        Return[0] = "Error";
        Return[1] = "";

        // An admin at level 9 or above turns any non-"h" HotF into "a". "h" from HotSet is passed
        // through unchanged.
        if ((HotF != "h") && (App.AdminLevel >= 9))
        {
            HotF = "a";
        }

        try
        {
            // The message count is bumped only when a current chat exists, and before the request
            // is sent.
            if (ChatA != null)
            {
                ChatA.MessageCount++;
                ChatHash.Set(ChatId, ChatA.MessageCount);
            }

            DependencyService.Get<Interface0>().Haptic("i", "h");

            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            List<string>
                ReturnA = await RestService0.Get("AppServiceLiveHeartAdd_C", "ProfileId=" + ProfileId +
                                                                             "&ProfileUserName=" + ProfileUserName + "&ChatId=" + ChatId +
                                                                             "&UserId=" + UserId + "&UserName=" + UserName + "&UserPhoto=" +
                                                                             UserPhoto + "&Comment=" + WebUtility.UrlEncode(Comment) +
                                                                             "&HotF=" + HotF);
            if ((ReturnA != null) && (ReturnA.Count > 0))
            {
                Return[0] = ReturnA[0];
                Return[1] = ReturnA[1];
            }
        }
        catch
        {
        }

        return Return;
    }

    /// <summary>
    /// Same flow as HeartAdd without the HotF handling: bump the count, play the haptic, send, and
    /// return [status, value] or ["Error", ""].
    /// </summary>
    public static async Task<string[]> FlowerAdd(string ProfileId, string ProfileUserName,
        string ChatId, string UserId, string UserName, string UserPhoto, string Comment)
    {
        string[] Return = new string[2];
        Return[0] = "Error";
        Return[1] = "";


        try
        {
            if (ChatA != null)
            {
                ChatA.MessageCount++;
                ChatHash.Set(ChatId, ChatA.MessageCount);
            }

            DependencyService.Get<Interface0>().Haptic("i", "h");

            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            List<string>
                ReturnA = await RestService0.Get("AppServiceLiveFlowerAdd", "ProfileId=" + ProfileId +
                                                                            "&ProfileUserName=" + ProfileUserName + "&ChatId=" + ChatId +
                                                                            "&UserId=" + UserId + "&UserName=" + UserName + "&UserPhoto=" +
                                                                            UserPhoto + "&Comment=" + WebUtility.UrlEncode(Comment));
            if ((ReturnA != null) && (ReturnA.Count > 0))
            {
                Return[0] = ReturnA[0];
                Return[1] = ReturnA[1];
            }
        }
        catch
        {
        }

        return Return;
    }

    /// <summary>
    /// true inserts a Follow row of type 'f' for the current user and returns the server's first
    /// element. false starts a delete and returns "True" without waiting for the result. Other
    /// failures return "Error".
    /// </summary>
    public static async Task<string> FavoriteAdd(string ChatId, bool FavoriteF)
    {
        string Return = "Error";
        List<string> ReturnA = null;

        try
        {
            DependencyService.Get<Interface0>().Haptic("i", "h");

            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);

            if (FavoriteF)
            {
                ReturnA = await RestService0.Post("AppServiceInsert",
                    "<Key>" + App.KeyMethod + "</Key>" +
                    "<Table>Follow</Table>" +
                    "<Query>Follow_Id='" + SqlQuote(ChatId) + "' and User_Id='" + SqlQuote(App.UserId) + "' and Type='f'</Query>" +
                    "<Column>Follow_Id,User_Id,Create_Date,Type</Column>" +
                    "<Value>'" + SqlQuote(ChatId) + "','" + SqlQuote(App.UserId) + "','" +
                    Lib.Lib.ConvertStringDateTime(DateTime.UtcNow) + "','f'</Value>");
            }
            else
            {
                // Delete is async void, so the delete is still running when "True" is returned.
                Delete("Follow", "Follow_Id='" + SqlQuote(ChatId) + "' and User_Id='" + SqlQuote(App.UserId) + "' and Type='f'");
                Return = "True";
            }

            if ((ReturnA != null) && (ReturnA.Count > 0))
            {
                Return = ReturnA[0];
            }
        }
        catch { }

        return Return;
    }

    /// <summary>
    /// Returns the server's first element, or "Error" when the request fails or returns nothing. A
    /// light haptic plays before the request.
    /// </summary>
    public static async Task<string> HeartBuy(string UserId, string UserName, string ProductF, int Count, double AmountTotal)
    {
        string Return = "Error";

        AppLib.HapticLight();

        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            List<string>
                ReturnA = await RestService0.Get("AppServiceLiveHeartBuy",
                    "Key=" + App.KeyMethod +
                    "&UserId=" + UserId +
                    "&UserName=" + UserName +
                    "&ProductF=" + ProductF +
                    "&Count=" + Count.ToString() + "&AmountTotal=" + AmountTotal.ToString());
            if ((ReturnA != null) && (ReturnA.Count > 0))
            {
                Return = ReturnA[0];
            }
        }
        catch
        { }

        return Return;
    }

    /// <summary>
    /// Only sets Settings.HeartBegF. It makes no request and always returns false.
    /// </summary>
    public static async Task<bool> HeartBeg()
    {
        bool Return = false;

        Settings.HeartBegF = true;

        return Return;
    }

    /// <summary>
    /// True when the user taps "Purchase" rather than "OK".
    /// </summary>
    public static async Task<bool> HeartCount()
    {
        return await DisplayAlert("You have no hearts to give :(\n\nEarn hearts by streaming or purchase them in Windowpane Settings.", "Purchase");
    }

    public static async Task<bool> DisplayAlert(string Message, string Button)
    {
        // Shown on the main carousel's current page with an empty title. Button is the accept
        // choice and "OK" the cancel, so the result is true only for Button.
        return (await App.MainCarousel0.CurrentPage.DisplayAlert("", Message, Button, "OK"));
    }

    /// <summary>
    /// Places tile TabA[TabI] at the first free grid point, scanning rows top to bottom and, in
    /// each row, left to right in FitInc steps. The spot must lie inside the margins and must not
    /// touch the earlier tiles of this page. On success it writes x and y; on failure the old
    /// position stays. Tiles must be placed in TabA order.
    /// </summary>
    public static bool TileFit(int TabI, int Left, int Top, int Right, int Bottom, int Margin)
    {
        bool Fit = true;
        int I, I2, TileI2, TileW, TileH;
        int X1 = 0;
        int Y1 = 0;

        I = TabA[TabI];

        TileW = TileA[I].w;
        TileH = TileA[I].h;

        // Only tiles from the start of the current page up to this one are compared, because later
        // ones have not been placed yet.
        TileI2 = TilePageI * TilePageZ;
        Y1 = 0;
        while (Y1 < AppLib.MetricDisplayHeight)
        {
            X1 = 0;
            while (X1 < AppLib.MetricDisplayWidth)
            {
                Fit = true;

                // Bounds test. With Left 0 and Margin 4, X1 = 0 fails because 0 - 4 < 0, so the
                // first usable column is X1 = 12.
                if (
                    (X1 - Margin < Left)
                    || ((X1 + TileW + Margin) > (AppLib.MetricDisplayWidth - Right))
                    || (Y1 - Margin < Top)
                    || ((Y1 + TileH + Margin) > (AppLib.MetricDisplayHeight - Bottom)))
                {
                    Fit = false;
                }
                else
                {
                    for (I2 = TileI2; I2 < TabI; I2++)
                    {
                        int J = TabA[I2];

                        // Two boxes collide when their margin-widened ranges overlap on both the x
                        // and the y axis. Either start lying inside the other's span counts as
                        // overlap.
                        if ((((X1 + Margin >= TileA[J].x) && (X1 <= (TileA[J].x + TileA[J].w + Margin))) ||
                             (((TileA[J].x + Margin) >= X1) && (TileA[J].x <= (X1 + (TileW + Margin))))) &&
                            (((Y1 + Margin >= TileA[J].y) && (Y1 <= (TileA[J].y + TileA[J].h + Margin))) ||
                             (((TileA[J].y + Margin) >= Y1) && (TileA[J].y <= (Y1 + (TileH + Margin))))))
                        {
                            Fit = false;
                            break;
                        }
                    }

                    // A hit leaves X1 and Y1 at the free spot. The outer test below stops the row
                    // scan as well.
                    if (Fit)
                    {
                        break;
                    }
                }

                X1 += FitInc;
            }

            // When a row ends without a hit, Fit holds the last rejected candidate's false, so the
            // scan moves down one step.
            if (Fit)
            {
                break;
            }

            Y1 += FitInc;
        }


        if (Fit)
        {
            TileA[I].x = X1;
            TileA[I].y = Y1;
        }

        return Fit;
    }

    public static async Task<bool> TipGet()
    {
        string Query, Data;

        // Only tips with StatusF 'a' are fetched. Title, Text and Link_Text use the nstring type.
        Query = "select TypeF, Title, Text, Link_Text, Link, Menu_Id from Tip where StatusF='a'";
        Data =
            "TypeF|string|" +
            "Title|nstring|" +
            "Text|nstring|" +
            "Link_Text|nstring|" +
            "Link|string|" +
            "Menu_Id|int32";

        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        List<string> ReturnA = await RestService0.Get("AppServiceGet_A", "Key=" + App.KeyMethod +
            "&Query=" + WebUtility.UrlEncode(Query) + "&Data=" + Data + "&F=e");

        if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] != "Error"))
        {
            return TipGet1(ReturnA[1]);
        }

        return false;
    }

    /// <summary>
    /// Replaces TipA with one Tip per row. Each row needs six columns, and MenuId is kept as text.
    /// </summary>
    public static bool TipGet1(string Data)
    {
        string[] DataA;


        TipA = new List<Tip>();

        string[] ValueA = Data.Split(new string[] { "[r]" }, StringSplitOptions.None);
        foreach (string Data1 in ValueA)
        {
            if (Data1.Length == 0)
            {
                continue;
            }

            DataA = Data1.Split(new string[] { "[c]" }, StringSplitOptions.None);

            TipA.Add(new Tip
            {
                TypeF = DataA[0],
                Title = DataA[1],
                Text = DataA[2],
                LinkText = DataA[3],
                Link = DataA[4],
                MenuId = DataA[5]
            });
        }

        return true;
    }

    /// <summary>
    /// Picks a tip uniformly at random. TipA must already be filled by TipGet, and an empty list
    /// gives null.
    /// </summary>
    public static Tip TipGetOne()
    {
        if (TipA.Count == 0)
        {
            return null;
        }

        int I = Rnd.Next(0, TipA.Count);

        return TipA[I];
    }

    ///////////////////////// hash1 ////////////////////

    public static async Task<bool> Hash1Get()
    {
        string Query, Data;

        // Only hashes with HashI above 0 are fetched, ordered by HashI.
        Query = "select Hash_Id, Name, Count, Update_Date, Image_File, Comment from Hash where HashI>0 order by HashI asc";
        Data =
            "Hash_Id|string|" +
            "Name|string|" +
            "Count|int32|" +
            "Update_Date|datetime|" +
            "Image_File|string|" +
            "Comment|string";

        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        List<string> ReturnA = await RestService0.Get("AppServiceGet_A", "Key=" + App.KeyMethod +
            "&Query=" + WebUtility.UrlEncode(Query) + "&Data=" + Data + "&F=e");

        if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] != "Error"))
        {
            return Hash1Get1(ReturnA[1]);
        }

        return false;
    }

    /// <summary>
    /// Replaces Hash1A with one entry per row. An empty Count column becomes 0.
    /// </summary>
    public static bool Hash1Get1(string Data)
    {
        string[] DataA;
        int Count = 0;
        DateTime UpdateDate = DateTime.MinValue;


        Hash1A = new List<Hash1>();

        string[] ValueA = Data.Split(new string[] { "[r]" }, StringSplitOptions.None);
        foreach (string Data1 in ValueA)
        {
            if (Data1.Length == 0)
            {
                continue;
            }

            DataA = Data1.Split(new string[] { "[c]" }, StringSplitOptions.None);
            if (!(String.IsNullOrEmpty(DataA[2])))
            {
                Count = Lib.Lib.ConvertIntString(DataA[2]);
            }
            else
            {
                Count = 0;
            }

            UpdateDate = Lib.Lib.ConvertDateTimeString(DataA[3]);

            Hash1A.Add(new Hash1
            {
                HashId = DataA[0],
                Name = DataA[1],
                Count = Count,
                UpdateDate = UpdateDate,
                ImageFile = DataA[4],
                Comment = DataA[5]
            });
        }

        return true;
    }

    /// <summary>
    /// Takes a 1-based position: I = 1 returns the first entry. 0 or anything past the end returns
    /// null.
    /// </summary>
    public static Hash1 Hash1GetI(int I)
    {
        I--;

        if (I < 0 || I >= Hash1A.Count)
        {
            return null;
        }

        return Hash1A[I];
    }


    ////////////////////////// stream level ///////////////////////
    
    public static async Task<bool> ChatLevelSet(string ChatId, int ChatLevel)
    {
        try
        {
            DependencyService.Get<Interface0>().Haptic("i", "h");

            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            // One update resets Heart_Count to 0 and sets Chat_Level. Data chains name|type|value
            // triples.
            await RestService0.Get("AppServiceSet", "Key=" + App.KeyMethod +
                "&Table=Chat&Query=Chat_Id='" + SqlQuote(ChatId) + "'&Data=Heart_Count|int32|0|Chat_Level|int32|" +
                ChatLevel.ToString());
        }
        catch { }

            return true;
    }

    ////////////////////////// user level ///////////////////////
    
    public static async Task<bool> UserLevelSet(string UserId, int UserLevel)
    {
        try
        {
            DependencyService.Get<Interface0>().Haptic("i", "h");

            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            // Writes the level, then reads it back. Success means the read-back with the matching
            // level returns "True" as its first element. Any exception gives false.
            await RestService0.Get("AppServiceSet", "Key=" + App.KeyMethod +
                "&Table=Users&Query=User_Id='" + SqlQuote(UserId) + "'&Data=User_Level|int32|" + UserLevel.ToString());
            
            string Query, Data;

            Query = "select User_Level from Users where User_Id='" + SqlQuote(UserId) + "' and User_Level=" + UserLevel.ToString();
            Data =
                "User_Level|int32";

            List<string> ReturnA = await RestService0.Get("AppServiceGet_A", "Key=" + App.KeyMethod +
                "&Query=" + WebUtility.UrlEncode(Query) + "&Data=" + Data + "&F=e");

            if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] == "True"))
            {
                return true;
            }

            return false;
        }
        catch { return false; }
    }
    
    public static async Task<List<string>> UserChk(string UserId, string ModeF)
    {
        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        // Returns the raw response. Checking for null or "Error" is left to the caller.
        List<string> ReturnA = await RestService0.Get("AppServiceLiveUserChk",
            "UserId=" + UserId + "&Cookie=" + Settings.Cookie + "&ModeF=" + ModeF);
        
        return ReturnA;
    }
    
    /////////////////////////////// hot ////////////////////////

    public static async Task<bool> HotSet(string ProfileId, string ProfileUserName,
        string ChatId, string UserId, string UserName)
    {
        // Sends a heart with HotF "h", which keeps the admin override in HeartAdd from changing
        // it, and then marks the chat hot.
        await HeartAdd(ProfileId, ProfileUserName, ChatId, UserId, UserName, "", "", "h");

        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            // Hot_Date is DateTime.UtcNow.ToString(), so its format follows the current culture.
            await RestService0.Get("AppServiceSet", "Key=" + App.KeyMethod +
                "&Table=Chat&Query=Chat_Id='" + SqlQuote(ChatId) +
                "'&Data=HotF|string|h|Hot_Date|string|" + DateTime.UtcNow.ToString());
        }
        catch { }

        return true;
    }
    
    /////////////////////////////////// chat_hash ///////////////////////////

    public static async Task<bool> ServerChk()
    {
        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        // Sends empty parameters. Any non-empty response, even "Error", counts as the server
        // answering.
        List<string> ReturnA = await RestService0.Get("AppServiceGet_A", "Key=&Query=&Data=&F=");
        if ((ReturnA != null) && (ReturnA.Count > 0))
        {
            return true;
        }

        return false;
    }


    public static async Task<bool> ChatHashAdd(string ChatId, string HashId, string HashName)
    {
        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            // The values go into the query string without encoding. It always returns true.
            await RestService0.Get("AppServiceLiveChatHashAdd",
                "ChatId=" + ChatId + "&HashId=" + HashId + "&HashName=" + HashName);
        }
        catch { }

        return true;
    }


    ///////////////////////////////// tile ///////////////////////////////////

    public static string TileUri(string StatusF, string Filename, int ServerId, string Sub)
    {
        // Server IDs outside 1 to 49 yield an empty URI. ServerGet2 must have filled both lists
        // first.
        if ((ServerId < 1) || (ServerId >= ServerVodZ))
        {
            return "";
        }

        string Uri;

        // Live chats ("p" or "a") use the HLS server with the file directly under its URL. Others
        // use the VOD server with a Sub folder, for example VodA[3].Url + "/v/a.mp4".
        if ((StatusF == "p") || (StatusF == "a"))
        {
            Uri = TileUri1(ServerHlsA[ServerId].Url) + "/" + Filename;
        }
        else
        {
            Uri = TileUri1(ServerVodA[ServerId].Url) + "/" + Sub + "/" + Filename;
        }

        return Uri;
    }

    public static string TileUri1(string Url)
    {
        // An empty server URL starts one ServerGet attempt without awaiting it and returns "". The
        // caller's URI for this call is then just "/" followed by the file name.
        if (String.IsNullOrEmpty(Url))
        {
            ServerGet(1);
            return "";
        }

        return Url;
    }

    /// <summary>
    /// Tries ServerGet1 up to Retry times in a row with no delay and stops at the first success. A
    /// Retry of 0 or less returns false.
    /// </summary>
    public static async Task<bool> ServerGet(int Retry)
    {
        for (int I = 0; I < Retry; I++)
        {
            if (await ServerGet1())
            {
                return true;
            }
        }

        return false;
    }



    public static async Task<bool> ServerGet1()
    {
        string Query, Data;


        // Only servers with Status 'a' are fetched.
        Query = "select Server_Id, Type, Url from Server where Status='a'";
        Data =
            "Server_Id|int32|" +
            "Type|string|" +
            "Url|string";

        RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
        List<string> ReturnA = await RestService0.Get("AppServiceGet_A", "Key=" + App.KeyMethod +
            "&Query=" + WebUtility.UrlEncode(Query) + "&Data=" + Data + "&F=e");

        if ((ReturnA != null) && (ReturnA.Count > 0) && (ReturnA[0] != "Error"))
        {
            return ServerGet2(ReturnA[1]);
        }

        return false;
    }

    /// <summary>
    /// Rebuilds both lists with 50 empty Server entries, so a server's ID is its index. Entries
    /// from any earlier load are dropped.
    /// </summary>
    public static bool ServerGet2(string Data)
    {
        string[] DataA;
        int I;
        bool TypeFs, TypeFv;

        ServerHlsA = new List<Server>();
        ServerVodA = new List<Server>();

        for (I = 0; I < ServerVodZ; I++)
        {
            ServerHlsA.Add(new Server());
        }

        for (I = 0; I < ServerVodZ; I++)
        {
            ServerVodA.Add(new Server());
        }

        string[] ValueA = Data.Split(new string[] { "[r]" }, StringSplitOptions.None);
        foreach (string Data1 in ValueA)
        {
            if (Data1.Length == 0)
            {
                continue;
            }

            DataA = Data1.Split(new string[] { "[c]" }, StringSplitOptions.None);
            if (!(String.IsNullOrEmpty(DataA[0])))
            {
                I = Lib.Lib.ConvertIntString(DataA[0]);
            }
            else
            {
                I = -1;
            }

            // Type "a" goes to the HLS list and "v" to the VOD list. Other types, blank IDs and
            // IDs outside 1 to 49 are ignored.
            TypeFs = (DataA[1] == "a");
            TypeFv = (DataA[1] == "v");

            if (TypeFs && ((I > 0) && (I < ServerVodZ)))
            {
                ServerHlsA[I].ServerId = I;
                ServerHlsA[I].Type = DataA[1];
                ServerHlsA[I].Url = DataA[2];
            }

            if (TypeFv && ((I > 0) && (I < ServerVodZ)))
            {
                ServerVodA[I].ServerId = I;
                ServerVodA[I].Type = DataA[1];
                ServerVodA[I].Url = DataA[2];
            }
        }

        return true;
    }
    
/////////////////////////// device ///////////////////////

    public static async Task<bool> DeviceSet(string UserId)
    {
        // Fills the value cell of each DeviceA row in row order, from user ID through crash count.
        DeviceA[0, 3] = UserId;
        DeviceA[1, 3] = App.UserName;
        DeviceA[2, 3] = App.Build;
        DeviceA[3, 3] = Xamarin.Essentials.DeviceInfo.DeviceType.ToString();
        DeviceA[4, 3] = Xamarin.Essentials.DeviceInfo.Idiom.ToString();
        DeviceA[5, 3] = Xamarin.Essentials.DeviceInfo.Manufacturer;
        DeviceA[6, 3] = Xamarin.Essentials.DeviceInfo.Model;
        DeviceA[7, 3] = Xamarin.Essentials.DeviceInfo.Name;
        DeviceA[8, 3] = Xamarin.Essentials.DeviceInfo.Platform.ToString();
        DeviceA[9, 3] = Xamarin.Essentials.DeviceInfo.Version.ToString();
        DeviceA[10, 3] = Xamarin.Essentials.DeviceInfo.VersionString;
        DeviceA[11, 3] = AppLib.ConnectionType();
        DeviceA[12, 3] = Settings.InternetSpeed.ToString();
        DeviceA[13, 3] = Settings.CrashCount.ToString();

        try
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            // The whole table is serialized by StrListColTypVal into one Data value. Errors are
            // swallowed, and the method always returns true.
            await RestService0.Get("AppServiceDeviceSet",
                "Data=" + Lib.Lib.StrListColTypVal(DeviceA));
        }
        catch
        {
        }

        return true;
    }
}
