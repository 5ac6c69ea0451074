/*
 * Runs the chat screen's conversation flow in two modes chosen by App.App0: "Local", where chats
 * are keyed by ChatId and addressed by location, contact or place, and "QA", where a question
 * conversation is keyed by SessionConversationId. A send goes from SendButtonClicked to
 * CustomerEnter, which checks permissions and input, shows the message in the list at once, and
 * then posts it to the REST service as a first ("Beg") or follow-up ("Next") message; the
 * callbacks then add the server's reply to the chat list. Incoming notifications enter through the
 * Note* methods and reach the wait methods, which fetch the current conversation only when it
 * matches the active session. State shared across these methods includes CustomerStatusAction
 * ("Active"/"Inactive"), StatusTurn, SessionChatId, SessionConversationId, CustomerEnterKey and
 * the Send* attachment fields that a photo or camera pick fills. CustomerStart resets all of this
 * and, when an active session is left, tells the server it has ended.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Media.Abstractions;
using Plugin.Settings;
using Plugin.Media;
using Lib;

namespace Local
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Routes the leave tap by App.BackF, which holds where the chat was opened from. "0", "c"
        /// and "n" end the chat; "c" and "n" then show the place or note page. "p" returns to the
        /// profile page without ending the chat, "o" closes the modal page, and any other value
        /// goes to menu entry 0. CustomerStart resets App.BackF to "0" before its first await, so
        /// after one of the ending branches a second tap takes the "0" branch.
        /// </summary>
        private void LeaveTapped(Object Sender, EventArgs Args)
        {
            switch (App.BackF)
            {
                case "0":
                    // Passing "l" as NewLeave lets CustomerStart send the local end call when a
                    // session was active.
                    CustomerStart(App.App0, App.App0, true, "l");
                    return;

                case "c":
                    CustomerStart(App.App0, App.App0, true, "l");
                    App.Menu0.Detail = App.MainCarousel0;
                    App.MainCarousel0.CurrentPage = App.PlacePage0;
                    App.Menu0.Detail.Focus();
                    return;

                case "p":
                    App.Menu0.Detail = App.MainCarousel0;
                    App.MainCarousel0.CurrentPage = App.ProfilePage0;
                    App.Menu0.Detail.Focus();
                    return;

                case "o":
                    App.Menu0.Detail.Navigation.PopModalAsync();
                    return;

                case "n":
                    CustomerStart(App.App0, App.App0, true, "l");
                    App.Menu0.Detail = App.MainCarousel0;
                    App.MainCarousel0.CurrentPage = App.NotePage0;
                    return;
                
                default:
                    Menu.Go(0);
                    return;
            }
        }

        public void StartTapped(Object Sender, EventArgs Args)
        {
            StartTapped1();
        }

        /// <summary>
        /// Kept separate from the event handler so it can be called without sender or event
        /// arguments. With "n", a Local chat is reset without the server end call; for QA, the end
        /// call depends only on whether the session was active.
        /// </summary>
        public void StartTapped1()
        {
            AppLib.HapticLight();
            CustomerStart(App.App0, App.App0, true, "n");
        }

        /// <summary>
        /// CustomerEnter is started without being awaited, so the UI reset that follows can run
        /// before its network requests finish. SendMediaEnd1 only restores the layout. It leaves
        /// SendFile and SendByte set, so the pending send can still read them;
        /// LocalCustomerEnterCallback clears them later through SendMediaEnd2.
        /// </summary>
        public void SendButtonClicked(Object Sender, EventArgs Args)
        {
            TopF = "1";
            ListViewMargin();
            IntroSet(false);
            CustomerEnter();
            SendMediaEnd1();
            EntryCompleted();
            ChatListScrollBottom();
        }

        public void SendMediaEnd()
        {
            SendMediaEnd1();
        }

        /// <summary>
        /// Undoes the preview layout set by PhotoButtonClicked1 and CameraButtonClicked1. During a
        /// preview, the entry grid's top margin is App.BottomMargin - 318; this restores it to
        /// App.BottomMargin - 52. For example, with a BottomMargin of 400 the margin goes from 82
        /// back to 348.
        /// </summary>
        public void SendMediaEnd1()
        {
            ChatStackLayout.BackgroundColor = Color.Transparent;
            ChatListView.BackgroundColor = Color.Transparent;
            ChatStackLayout.Opacity = 1;
            ChatListView.Opacity = 1;
            SendButtonStatus("0");
            EntryGrid.Margin = new Thickness(EntryGrid.Margin.Left, App.BottomMargin - 52, EntryGrid.Margin.Right, EntryGrid.Margin.Bottom);
            SendImage.IsVisible = false;
            CloseButton.IsVisible = false;
        }

        /// <summary>
        /// Drops every attachment reference. Once SendStream is null, CustomerEnterValid treats the
        /// next send as having no image.
        /// </summary>
        public void SendMediaEnd2()
        {
            this.SendFile = null;
            this.SendMedia = null;
            this.SendMediaFile = null;
            this.SendStream = null;
            this.SendByte = null;
        }

        public async void PhotoButtonClicked(Object Sender, EventArgs Args)
        {
            PhotoButtonClicked1();
        }

        /// <summary>
        /// Lets the user pick a photo and shows it as a preview above a dimmed chat. A cancelled
        /// pick returns null, and nothing on screen changes. SendFile receives the name that
        /// Media.FileGet produces, and the file is uploaded here through UploadFileAll. The later
        /// send request then carries only SendFile as ImageFile, while SendByte is kept for the
        /// message shown locally.
        /// </summary>
        public async void PhotoButtonClicked1()
        {
            IntroSet(false);
            SendMedia = new Media();
            SendMediaFile = await SendMedia.PickPhoto();
            if (SendMediaFile == null)
            {
                return;
            }
            ChatStackLayout.BackgroundColor = Color.FromHex("f0f0f0");
            ChatListView.BackgroundColor = Color.FromHex("f0f0f0");
            ChatStackLayout.Opacity = .5;
            ChatListView.Opacity = .5;
            SendButtonStatus("1");
            EntryGrid.Margin = new Thickness(EntryGrid.Margin.Left, App.BottomMargin - 308 - 10, EntryGrid.Margin.Right, EntryGrid.Margin.Bottom);
            SendImage.IsVisible = true;
            CloseButton.IsVisible = true;
            SendFile = Media.FileGet(SendMediaFile, 0, App.SizeImageWidthSmall);
            SendStream = SendMediaFile.GetStream();
            SendByte = Media.ToByteArray(SendStream);
            // ToByteArray has just read the stream, so Position is reset to let the preview read
            // the image from the start. The lambda returns this same stream object each time it is
            // called.
            SendStream.Position = 0;
            SendImage.Source = ImageSource.FromStream(() =>
            {
                return SendStream;
            });
            await SendMedia.UploadFileAll("file", SendFile);
        }

        public async void CameraButtonClicked(Object Sender, EventArgs Args)
        {
            CameraButtonClicked1();
        }

        /// <summary>
        /// Works the same way as PhotoButtonClicked1, but the image comes from the camera through
        /// TakePhoto, and a cancelled capture also returns early with no change.
        /// </summary>
        public async void CameraButtonClicked1()
        {
            IntroSet(false);
            SendMedia = new Media();
            SendMediaFile = await SendMedia.TakePhoto();
            if (SendMediaFile == null) { return; }
            ChatStackLayout.BackgroundColor = Color.FromHex("f0f0f0");
            ChatListView.BackgroundColor = Color.FromHex("f0f0f0");
            ChatStackLayout.Opacity = .5;
            ChatListView.Opacity = .5;
            SendButtonStatus("1");
            EntryGrid.Margin = new Thickness(EntryGrid.Margin.Left, App.BottomMargin - 308 - 10, EntryGrid.Margin.Right, EntryGrid.Margin.Bottom);
            SendImage.IsVisible = true;
            CloseButton.IsVisible = true;
            SendFile = Media.FileGet(SendMediaFile, 0, App.SizeImageWidthSmall);
            SendStream = SendMediaFile.GetStream();
            SendByte = Media.ToByteArray(SendStream);
            SendStream.Position = 0;
            SendImage.Source = ImageSource.FromStream(() =>
            {
                return SendStream;
            });
            await SendMedia.UploadFileAll("file", SendFile);
        }

        /// <summary>
        /// Clears the attachment fields before restoring the layout, so the discarded image is not
        /// included in a later send.
        /// </summary>
        public void CloseButtonClicked(Object Sender, EventArgs Args)
        {
            SendMediaEnd2();
            SendMediaEnd();
        }

        /// <summary>
        /// Clearing the selection lets the same row fire the tap again next time.
        /// </summary>
        private void ChatListViewTapped(Object Sender, System.EventArgs Args)
        {
            AppLib.HapticLight();
            ListView Sender1 = (ListView)Sender;
            Sender1.SelectedItem = null;
        }

        private void HomeButtonClicked(Object Sender, EventArgs Args)
        {
            Menu.GoTabbar(0);
        }

        /// <summary>
        /// Message, search and profile leave the preview layout before switching to tab 1, 2 or 3;
        /// Home switches to tab 0 directly.
        /// </summary>
        private void MessageButtonClicked(Object Sender, EventArgs Args)
        {
            SendMediaEnd();
            Menu.GoTabbar(1);
        }

        private void SearchButtonClicked(Object Sender, EventArgs Args)
        {
            SendMediaEnd();
            Menu.GoTabbar(2);
        }

        private void ProfileButtonClicked(Object Sender, EventArgs Args)
        {
            SendMediaEnd();
            Menu.GoTabbar(3);
        }

        /// <summary>
        /// Updates the local like state through Like.Set before the server call, and the server's
        /// reply is not read. Only Comment is URL-encoded; the other values are added to the query
        /// as they are.
        /// </summary>
        public async void LikeSet(string ProfileId, string ChatId, string MessageId, string Comment, string Column, bool LikeF)
        {
            Like.Set(MessageId, LikeF);
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            await RestService0.Get("AppServiceLocalLikeSet", "ProfileId=" + ProfileId + "&ChatId=" + ChatId + "&UserId=" + App.UserId + "&UserName=" + App.UserName + "&UserPhoto=" + App.UserPhoto + "&MessageId=" + MessageId + "&Comment=" + System.Net.WebUtility.UrlEncode(Comment) + "&Column=" + Column + "&LikeF=" + (LikeF ? "1" : "0"));
        }

        /// <summary>
        /// Handles a Local chat notification. An empty ChatId and ReceivedOpened while a chat is
        /// active on the main page refreshes the current session, returning false only when there
        /// is no SessionChatId. With ReceivedOpened "o" it first navigates to the main page for
        /// ChatId. Every other case goes straight to LocalCustomerWait, which ignores chats that
        /// neither match the active session nor were opened with "o".
        /// </summary>
        public bool NoteLocalCustomerWait(string ChatId, string BegF, string ReceivedOpened)
        {
            if (ChatId == "" && ReceivedOpened == "" && CustomerStatusAction == "Active" && App.MainCarousel0.CurrentPage == App.MainPage0)
            {
                if (SessionChatId == "") { return false; }
                LocalCustomerWait(SessionChatId, "");
                return true;
            }

            if (ReceivedOpened == "o")
            {
                Menu.GoMain(ChatId, "", "n");
                LocalCustomerWait(ChatId, ReceivedOpened);
            }
            else
            {
                LocalCustomerWait(ChatId, ReceivedOpened);
            }
            return true;
        }

        /// <summary>
        /// For "o", shows the main page in QA mode before the wait; either way, CustomerWait
        /// decides whether the conversation matches the session.
        /// </summary>
        public void NoteQaCustomerWait(string ConversationId, string ReceivedOpened)
        {
            if (ReceivedOpened == "o")
            {
                App.Menu0.Detail = App.MainCarousel0;
                App.MainCarousel0.CurrentPage = App.MainPage0;
                App.MainPage0.AppSet("QA", "", "");
                CustomerWait(ConversationId, ReceivedOpened);
            }
            else
            {
                CustomerWait(ConversationId, ReceivedOpened);
            }
        }

        /// <summary>
        /// Same navigation rule as NoteQaCustomerWait, but the result is the "expert accepted" note
        /// from UserAccept.
        /// </summary>
        public void NoteQaUserAccept(string ConversationId, string ReceivedOpened)
        {
            if (ReceivedOpened == "o")
            {
                App.Menu0.Detail = App.MainCarousel0;
                App.MainCarousel0.CurrentPage = App.MainPage0;
                App.MainPage0.AppSet("QA", "", "");
                UserAccept(ConversationId);
            }
            else
            {
                UserAccept(ConversationId);
            }
        }

        /// <summary>
        /// Sends the entry text and any attachment. The order is: permission check, input check,
        /// local echo, clearing the entry, and then the mode-specific server request. A failed
        /// check returns before any state changes, so the typed text stays in the entry.
        /// </summary>
        public async Task CustomerEnter()
        {
            string Note = "";
            bool CustomerEnterPermissionF = await CustomerEnterPermission();
            if (!CustomerEnterPermissionF)
            {
                return;
            }
            bool CustomerEnterValidF = CustomerEnterValid();
            if (!CustomerEnterValidF)
            {
                return;
            }
            // BegF is true when no conversation is active, so this message starts a new one and
            // the old list is cleared.
            bool BegF = CustomerStatusAction != "Active"; 
            if (CustomerStatusAction != "Active")
            {
                ChatListClear();
            }
            CustomerStatusAction = "Active";
            string ChatId, Comment;
            // The placeholder text MessageDefault counts as an empty comment, so an image sent
            // with no typed text goes out with an empty Comment.
            if (SendEntryText != MessageDefault)
            {
                Comment = SendEntryText;
            }
            else
            {
                Comment = "";
            }
            // Only the first message of a Local chat gets a Note describing its audience: a range
            // label for "l", the contact's name for "c" and the place name for "p".
            if (App.App0 == "Local") 
            {
                if (BegF == true)
                {
                    switch (LocationContactF)
                    {
                        case "l":
                            string howFar = Location.DistanceString(Location.MiscLocalDistanceFeetIndex(Range), "w");
                            string RangeS = "Public message to everyone " + howFar;
                            // The same range label is also passed to ContactSet, together with
                            // contact mode "l".
                            ContactSet("l", "", "", "", 0, 0, 0, RangeS);
                            Note = RangeS;
                            break;

                        case "c":
                            Note = "Private message to " + ContactUser;
                            break;

                        case "p":
                            Note = "Public message to " + PlaceName;
                            break;
                    }
                }
            }
            // A new chat gets a fresh 8-character ChatId. Later messages reuse SessionChatId,
            // which LocalCustomerEnter1 sets only after the server accepts the first message. In
            // QA mode this ChatId is used only by the local echo.
            if (BegF == true)
            {
                ChatId = Lib.MyMiscCrypto.CreateKey1(8);
            }
            else
            { 
                ChatId = SessionChatId;
            }
            // Each message gets its own MessageId, and the same value goes to both the local echo
            // and the server request.
            string MessageId = Lib.MyMiscCrypto.CreateKey1(8);
            // The message appears in the list before the server confirms it.
            MiscConversationTextCustomer(ChatId, MessageId, Comment, Note, SendFile, SendByte);
            // The location-settings hint is considered only on a new chat while
            // App.Location0.Status is "w", and is gated by MessageLocationI.
            if (App.Location0.Status == "w" & BegF == true)
            {
                if (MessageLocationI % 10 == 0)
                {
                    MiscConversationTextNote(ChatId, "For the best user experience when using Lanberix, please turn location services for Lanberix to always on in Settings.", null, null);
                    MessageLocationI++;
                }
            }
            // The entry is cleared before the network call, so the user can type the next message
            // while this one is sent.
            SendEntryText = string.Empty;
            CustomerFormatSet("User");
            if (App.App0 == "Local")
            {
                await LocalCustomerEnter1(ChatId, MessageId, Comment, Note, BegF);
            }
            else
            {
                await CustomerEnter1(Comment, BegF);
            }
        }

        /// <summary>
        /// Sends a Local message. A first message ("Beg") carries the audience, coordinates, range,
        /// cookie and push token; a follow-up ("Next") names only the ChatId.
        /// </summary>
        public async Task LocalCustomerEnter1(string ChatId, string MessageId, string Comment, string Note, bool BegF)
        {
            double Latitude = 0;
            double Longitude = 0;
            int Range = 0;
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            // A new key is made for every send, but the Local requests do not include it.
            CustomerEnterKey = Lib.MyMiscCrypto.CreateKey1(8);
            if (BegF == true)
            {
                // SessionChatId stays empty until the server accepts the first message, so
                // notifications for the previous chat stop matching in LocalCustomerWait.
                SessionChatId = "";
                // Location and contact chats use the device's current position, while place chats
                // use the stored place coordinates and PlaceRange.
                switch (LocationContactF)
                {
                    case "l":
                    case "c":
                        Plugin.Geolocator.Abstractions.Position Position0 = await App.Location0.PositionSetRetry("e");
                        // With no position, the session is marked inactive and the method returns
                        // without an alert.
                        if (Position0 == null) { CustomerEnterTimeout1(); return; }
                        Latitude = Position0.Latitude;
                        Longitude = Position0.Longitude;
                        // Only location chats send a range; the local Range shadows the field, so
                        // this.Range reads the field. Contact chats send 0.
                        if (LocationContactF == "l")
                        {
                            Range = this.Range;
                        }
                        else
                        {
                            Range = 0;
                        }
                        break;

                    case "p":
                        Latitude = PlaceLatitude;
                        Longitude = PlaceLongitude;
                        Range = PlaceRange;
                        break;
                }
                
                // Coordinates are formatted with InvariantCulture so the decimal separator is
                // always '.', for example 47.6 rather than "47,6" under a comma locale. Of the
                // free-text values, only Comment is URL-encoded.
                List<string> ReturnA0 = await RestService0.Get("AppServiceLocalEnterBeg", "LocationContactF=" + LocationContactF + "&ChatId=" + ChatId + 
                    "&UserId=" + App.UserId + "&UserName=" + App.UserName + "&UserPhoto=" + App.SettingsA[19, 3] + 
                    "&MessageId=" + MessageId + "&Comment=" + System.Net.WebUtility.UrlEncode(Comment) + "&Cookie=" + 
                    Local.Helpers.Settings.Cookie + "&FcmToken=" + Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Token + 
                    "&Latitude=" + Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&Longitude=" + Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                    "&Range=" + Range.ToString() + "&ImageFile=" + SendFile + 
                    "&ContactUserId=" + ContactUserId + "&PublicPrivateF=&Note=" + Note);
                // A reply counts as received when it is non-null, non-empty and does not start
                // with "Error". A "False" reply is still passed on and handled in the callback.
                if (ReturnA0 != null && ReturnA0.Count != 0 && ReturnA0[0] != "Error")
                {
                    SessionChatId = ChatId;
                    LocalCustomerEnterCallback(ReturnA0);
                }
                else
                {
                    // A failed first message ends the session state and shows MessageFail.
                    CustomerEnterTimeout1();
                    await DisplayAlert("", MessageFail, "OK");
                }
            }
            else
            {
                List<string> ReturnA1 = await RestService0.Get("AppServiceLocalEnterNext", "ChatId=" + ChatId + "&UserId=" + App.UserId + "&UserName=" + App.UserName + 
                        "&UserPhoto=" + App.SettingsA[19, 3] + "&MessageId=" + MessageId + "&Comment=" + System.Net.WebUtility.UrlEncode(Comment) + 
                        "&FcmToken=" + Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Token + "&ImageFile=" + SendFile);
                if (ReturnA1 != null && ReturnA1.Count != 0 && ReturnA1[0] != "Error")
                {
                    LocalCustomerEnterCallback(ReturnA1);
                }
                else
                {
                    // A failed follow-up shows MessageFail but leaves the session active, so the
                    // user can send again.
                    await DisplayAlert("", MessageFail, "OK");
                }
            }
        }

        /// <summary>
        /// Sends a QA message. The Beg reply's element 1 becomes SessionConversationId, and
        /// CustomerEnterCallback checks element 8 against CustomerEnterKey. Each call makes a new
        /// key, so replies to earlier sends are ignored. CustomerRateCallback also calls this with
        /// an empty comment as a follow-up.
        /// </summary>
        public async Task CustomerEnter1(string Comment, bool BegF)
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            CustomerEnterKey = Lib.MyMiscCrypto.CreateKey1(8);
            if (BegF == true)
            {
                SessionConversationId = "";
                List<string> ReturnA0 = await RestService0.Get("AppServiceCustomerEnterBeg", "CustomerId=" + App.UserId + "&CustomerName=" + App.UserName + "&Comment=" + System.Net.WebUtility.UrlEncode(Comment) +
                        "&Cookie=" + Local.Helpers.Settings.Cookie + "&Key=" + CustomerEnterKey +
                        "&FcmToken=" + Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Token);
                if (ReturnA0 != null && ReturnA0.Count != 0 && ReturnA0[0] != "Error")
                {
                    SessionConversationId = ReturnA0[1];
                    CustomerEnterCallback(ReturnA0);
                }
                else
                {
                    CustomerEnterTimeout1();
                    await DisplayAlert("", MessageFail, "OK");
                }
            }
            else
            {
                List<string> ReturnA1 = await RestService0.Get("AppServiceCustomerEnterNext", "CustomerId=" + App.UserId + "&ConversationId=" + SessionConversationId + "&Comment=" + System.Net.WebUtility.UrlEncode(Comment) +
                            "&Cookie=" + Local.Helpers.Settings.Cookie + "&Key=" + CustomerEnterKey +
                            "&FcmToken=" + Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Token);
                if (ReturnA1 != null && ReturnA1.Count != 0 && ReturnA1[0] != "Error")
                {
                    CustomerEnterCallback(ReturnA1);
                }
                else
                {
                    await DisplayAlert("", MessageFail, "OK");
                }
            }
        }

        /// <summary>
        /// Does nothing if the user left the chat before the reply arrived. A "True" reply with
        /// element 3 equal to "n" adds a note saying nobody is near or at the place yet. Any other
        /// first element adds "Unable to start chat." and resets through CustomerStart with the
        /// list kept and no end call. The attachment fields are cleared only on the paths that
        /// reach the end.
        /// </summary>
        public async void LocalCustomerEnterCallback(List<string> ReturnA)
        {
            if (CustomerStatusAction != "Active")
            {
                return;
            }
            if (ReturnA[0] == "True")
            {
                if (LocationContactF == "l" && ReturnA[3] == "n")
                {
                    MiscConversationTextNote(SessionChatId, "Your message has been sent. Someone may reply soon but noone is near you right now. Please try a wider range. Lanberix Local is growing so come back soon! :)", null, null);
                }
                if (LocationContactF == "p" && ReturnA[3] == "n")
                {
                    MiscConversationTextNote(SessionChatId, "Your message has been sent. Someone may reply soon but noone is there right now.", null, null);
                }
            }
            else
            {
                MiscConversationTextNote(SessionChatId, "Unable to start chat.", null, null);
                CustomerStart(App.App0, App.App0, false, "n");
            }
            SendMediaEnd2();
        }

        /// <summary>
        /// The key check needs at least 9 elements in the reply and drops any reply that belongs to
        /// an earlier send. "True" means an answer was found: "[h]" in the text becomes "-", the
        /// answer is shown, a note is added whose Link value is "CustomerRate", and the turn
        /// returns to the customer. "Close", "Login" and "Error" end the wait.
        /// </summary>
        public void CustomerEnterCallback(List<string> ReturnA)
        {
            if (ReturnA[8] != CustomerEnterKey)
            { 
                return; 
            }
            if (CustomerStatusAction != "Active")
            {
                return;
            }
            switch (ReturnA[0])
            {
                case "True":
                    ReturnA[2] = ReturnA[2].Replace("[h]", "-");
                    AppLib.HapticLight();
                    CustomerConversationSet("", ReturnA[2]);
                    MiscConversationTextNote("", "Not a good answer?", "CustomerRate", "Click here for a live expert.");
                    StatusTurn = "Customer";
                    CustomerFormatSet("Customer");
                    break;

                case "Close":
                case "Login":
                    CustomerEnterTimeout();
                    break;

                case "Error":
                    CustomerEnterTimeout();
                    break;

                // Any other status means the question is waiting for an expert. The turn goes to
                // the user and CustomerEnterTimer is armed. CustomerWait, UserAccept and
                // CustomerStart stop that timer before it fires.
                default:
                    ReturnA[2] = ReturnA[2].Replace("[h]", "-");
                    if (ReturnA[5] != "")
                    {
                        MiscConversationTextNote("", "I need help from an expert. Please wait for a second.", null, null);
                    }
                    StatusTurn = "User";
                    Lib.Lib.TimerStart(CustomerEnterTimer, 100000);
                    break;
            }
        }

        /// <summary>
        /// Stops the timer so it fires only once. It then moves to the main thread, because the
        /// handler runs on a timer thread and CustomerEnterTimeout changes the UI.
        /// </summary>
        public void CustomerEnterTimer(Object sender, System.Timers.ElapsedEventArgs e)
        {
            Lib.Lib.TimerStop();
            Device.BeginInvokeOnMainThread(() =>
            {
                CustomerEnterTimeout();
                return;
            });
        }

        /// <summary>
        /// Fetches a Local chat only when ChatId matches the active session or the notification was
        /// opened ("o"). Opening a different chat adopts it as the session and clears the old list.
        /// For example, with session "A" active, a notification for "B" with "r" is ignored, while
        /// one for "B" with "o" replaces the list with "B". Wait popups are closed only after a
        /// fetch.
        /// </summary>
        public async Task LocalCustomerWait(string ChatId, string ReceivedOpened)
        {
            bool OKF = false;
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            if (ChatId != null && ChatId != "")
            {
                if (CustomerStatusAction == "Active" && SessionChatId != null && SessionChatId != "" && ChatId == SessionChatId)
                {
                    OKF = true;
                }
                if (ReceivedOpened == "o")
                {
                    OKF = true;
                    if (ChatId != SessionChatId)
                    {
                        ChatListClear();
                    }
                    CustomerStatusAction = "Active";
                    SessionChatId = ChatId;
                    CustomerFormatSet("User");
                    IntroSet(false);
                }
                if (OKF == true)
                {
                    List<string> ReturnA = await RestService0.Get("AppServiceLocalCustomerWait_A", "ChatId=" + ChatId + "&UserId=" + App.UserId + "&FcmToken=" + Plugin.FirebasePushNotification.CrossFirebasePushNotification.Current.Token);
                    await LocalCustomerWaitCallback(ChatId, ReturnA, ReceivedOpened);
                    AppLib.PopWaitAll();
                }
            }
        }

        /// <summary>
        /// The timer is stopped before the match check, so it is stopped even for a conversation
        /// that does not match. A matching or opened conversation is fetched by
        /// SessionConversationId, which equals ConversationId at that point.
        /// </summary>
        public async void CustomerWait(string ConversationId, string ReceivedOpened)
        {
            bool OKF = false;
            Lib.Lib.TimerStop();
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            if (CustomerStatusAction == "Active" && SessionConversationId != null && SessionConversationId != "" && ConversationId == SessionConversationId)
            {
                OKF = true;
            }
            if (ReceivedOpened == "o")
            {
                OKF = true;
                if (ConversationId != SessionConversationId)
                {
                    ChatListClear();
                }
                CustomerStatusAction = "Active";
                SessionConversationId = ConversationId;
                CustomerFormatSet(StatusTurn);
                IntroSet(false);
            }
            if (OKF == true)
            { 
                List<string> ReturnA = await RestService0.Get("AppServiceCustomerWait", "ConversationId=" + SessionConversationId);
                CustomerWaitCallback(ReturnA, ReceivedOpened);
            }
        }

        /// <summary>
        /// Always returns null; callers only await it. After a non-error "True" reply on an active
        /// session, ReturnA[3] updates the contact header and ReturnA[2] rebuilds the chat list.
        /// The haptic plays only for ReceivedOpened "r".
        /// </summary>
        public async Task<string> LocalCustomerWaitCallback(string ChatId, List<string> ReturnA, string ReceivedOpened)
        {
            if (ReturnA == null || ReturnA.Count == 0 || ReturnA[0] == "Error")
            {
                return null;
            }
            if (CustomerStatusAction != "Active")
            {
                return null;
            }
            if (ReturnA[0] == "True")
            {
                if (ReceivedOpened == "r")
                {
                    AppLib.HapticLight();
                }
                ContactSet("l", "", "", "", 0, 0, 0, ReturnA[3]);
                await CustomerConversationSet(ChatId, ReturnA[2]);
            }
            return null;
        }

        /// <summary>
        /// ReturnA[3] holds whose turn it is, and the controls are reformatted only when the turn
        /// changes. A ReturnA[4] of "End" or "EndU" resets the chat and keeps its messages on
        /// screen.
        /// </summary>
        public void CustomerWaitCallback(List<string> ReturnA, string ReceivedOpened)
        {
            if (ReturnA == null || ReturnA.Count == 0 || ReturnA[0] == "Error") {
                return; 
            }
            if (CustomerStatusAction != "Active")
            {
                return;
            }
            if (ReturnA[0] == "True")
            {
                if (ReceivedOpened == "r")
                {
                    AppLib.HapticLight();
                }
                if (StatusTurn != ReturnA[3]) 
                {
                    StatusTurn = ReturnA[3];
                    CustomerFormatSet(StatusTurn);
                }
                CustomerConversationSet("", ReturnA[2]);
                if (ReturnA[4] == "End" || ReturnA[4] == "EndU")
                {
                    CustomerStart(App.App0, App.App0, false, "n");
                }
            }
        }

        /// <summary>
        /// Stops the expert timeout and adds the "accepted" note only for the conversation that is
        /// currently active.
        /// </summary>
        public void UserAccept(string ConversationId)
        {
            Lib.Lib.TimerStop();
            bool OKF = false;
            if (CustomerStatusAction == "Active" && SessionConversationId != null && SessionConversationId != "" && ConversationId == SessionConversationId)
            {
                OKF = true;
            }
            if (OKF == true)
            {
                MiscConversationTextNote("", "An expert has accepted your question. Please wait for the expert to respond. :)", null, null); 
            }
        }

        /// <summary>
        /// Sends a rating of -1 for the current conversation and posts a holding note first, so the
        /// user sees a response before the request returns.
        /// </summary>
        public async void CustomerRate()
        {
            CustomerFormatSet(StatusTurn);
            string Cookie = Local.Helpers.Settings.Cookie;
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            MiscConversationTextNote("", "Please hold on while I contact an expert.", "", "");
            List<string> ReturnA = await RestService0.Get("AppServiceCustomerRate", "ConversationId=" + SessionConversationId + "&DnleRating=-1" + "&CustomerId=" + App.UserId + "&SourceType=a&Cookie=" + Cookie);
            CustomerRateCallback(ReturnA);
        }

        /// <summary>
        /// Ignores the reply if the chat was left, or if the request failed. Otherwise it makes the
        /// chat active on the user's turn and retags the newest "Lanberix" message as "Note".
        /// Unless the reply is "Manual", it shows ReturnA[3]. It then sends an empty follow-up,
        /// which reaches CustomerEnterCallback and can arm the expert timer.
        /// </summary>
        public void CustomerRateCallback(List<string> ReturnA)
        {
            if (CustomerStatusAction == "Inactive")
            {
                return;
            }
            if (ReturnA == null || ReturnA.Count == 0 || ReturnA[0] == "Error")
            {
                return;
            }
            CustomerStatusAction = "Active";
            StatusTurn = "User";
            CustomerFormatSet("User");
            MiscConversationChangeTag("Lanberix", "Note");
            if (ReturnA[0] != "Manual")
            {
                CustomerConversationSet("", ReturnA[3]);
            }
            CustomerEnter1("", false);
        }

        /// <summary>
        /// Resets to a fresh, inactive chat. The previous status is captured first, because the
        /// server end call is made only when a session was active. For QA, AppServiceCustomerEnd is
        /// sent whenever the old conversation was active. For Local, the end call also needs
        /// NewLeave "l".
        /// </summary>
        public async void CustomerStart(string AppOld, string AppNew, bool ConversationClear, string NewLeave)
        {
            string CustomerStatusActionOld = CustomerStatusAction;
            Lib.Lib.TimerStop();
            App.BackF = "0";
            BackSet();
            // Errors while hiding the two labels are ignored, so the rest of the reset still runs.
            try
            {
                StartLabel.IsVisible = false;
                LeaveLabel.IsVisible = false;
            }
            catch (Exception E0)
            {
            }
            CustomerStatusAction = "Inactive";
            StatusTurn = "Customer";
            ContactSet("l", "", "", "", 0, 0, 0, "");
            SendMediaEnd();
            if (ConversationClear)
            {
                ChatListClear();
            }
            CustomerFormatSet("Customer");
            if (AppOld == "QA")
            {
                if (CustomerStatusActionOld == "Active" && SessionConversationId != null && SessionConversationId != "")
                {
                    RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
                    await RestService0.Get("AppServiceCustomerEnd", "ConversationId=" + SessionConversationId);
                }
            }
            else
            {
                if (NewLeave == "l" && CustomerStatusActionOld == "Active" && SessionChatId != null && SessionChatId != "")
                {
                    RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
                    await RestService0.Get("AppServiceLocalCustomerEnd", "ChatId=" + SessionChatId + "&UserId=" + App.UserId + "&UserName=" + App.UserName);
                }
            }
            if (AppNew == "Local")
            {
                DependencyService.Get<Interface0>().NotificationAlert("1");
            }
            // Only SessionConversationId is cleared here. SessionChatId keeps its value, and the
            // Inactive status is what stops LocalCustomerWait from matching it.
            SessionConversationId = "";
        }

        /// <summary>
        /// Ends a QA wait: posts the apology note, reports the timeout for SessionConversationId,
        /// and then marks the session inactive.
        /// </summary>
        public async void CustomerEnterTimeout()
        {
            RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
            MiscConversationTextNote("", "I'm sorry! An expert is not available. :(", null, null);
            await RestService0.Get("AppServiceCustomerTimeout", "ConversationId=" + SessionConversationId);
            CustomerEnterTimeout1();
        }

        /// <summary>
        /// Changes only local state, with no server call; it is used when a first message fails or
        /// no position is available.
        /// </summary>
        public void CustomerEnterTimeout1()
        {
            CustomerStatusAction = "Inactive";
            CustomerFormatSet("Customer");
            StatusTurn = "Customer";
        }

        /// <summary>
        /// Sets send-button state "0" only in QA mode while the chat is active and it is the user's
        /// turn; every other case uses "1". The labels and title follow the active state. For
        /// example, an inactive Local chat in contact mode "c" calls TitleSet("t"). In Local mode
        /// the notification alert gets "0" while active and "1" otherwise.
        /// </summary>
        public void CustomerFormatSet(string Turn)
        {
            if (App.App0 == "QA" && Turn == "User" && CustomerStatusAction == "Active")
            {
                SendButtonStatus("0");
            }
            else
            {
                SendButtonStatus("1");
            }
            BackSet();
            if (CustomerStatusAction == "Active")
            {
                StartLabel.IsVisible = true;
                if (App.App0 == "Local")
                {
                    TitleSet("t", true);
                    LeaveLabel.IsVisible = true;
                }
                else
                {
                    TitleSet("o", true);
                }
            }
            else
            {
                StartLabel.IsVisible = false;
                LeaveLabel.IsVisible = false;
                if (App.App0 == "Local")
                {
                    if (LocationContactF == "l")
                    {
                        TitleSet("r", true);
                    }
                    else
                    {
                        TitleSet("t", true);
                    }
                }
            }
            if (App.App0 == "Local")
            {
                if (CustomerStatusAction == "Active")
                {
                    DependencyService.Get<Interface0>().NotificationAlert("0");
                }
                else
                {
                    DependencyService.Get<Interface0>().NotificationAlert("1");
                }
            }
         }

        /// <summary>
        /// Adds one message with fixed defaults for the remaining ChatListAdd arguments, then
        /// scrolls to it.
        /// </summary>
        public async void MiscConversationText(string InOut, string ChatId, string UserId, string User, string UserPhoto, string MessageId, string Text, DateTime UpdateDate, 
            string Location, string Note, string Link, string LinkText, bool NoteF, string ImageFile, byte[] ImageByte)
        {
            await ChatListAdd(InOut, ChatId, UserId, User, UserPhoto, MessageId, Text, UpdateDate, Location, "", 0, 0, Note, Link, LinkText, NoteF, ImageFile, ImageByte, false, 0, 0);
            ChatListScrollBottom();
        }

        /// <summary>
        /// An outgoing ("o") message under the current user's id, name and photo from
        /// App.SettingsA[19, 3], stamped with UTC time.
        /// </summary>
        public void MiscConversationTextCustomer(string ChatId, string MessageId, string Text, string Note, string ImageFile, byte[] ImageByte)
        {
            MiscConversationText("o", ChatId, App.UserId, App.UserName, (string)App.SettingsA[19, 3], MessageId, Text, DateTime.UtcNow, null, Note, null, null, false, ImageFile, ImageByte);
        }

        /// <summary>
        /// An incoming ("i") note message with NoteF set, shown under the name in MiscNoteParseTag
        /// and with no user id.
        /// </summary>
        public void MiscConversationTextNote(string ChatId, string Text, string Link, string LinkText)
        {
            MiscConversationText("i", ChatId, "", MiscNoteParseTag, "", "", Text, DateTime.UtcNow, null, null, Link, LinkText, true, null, null);
        }

        /// <summary>
        /// Walks from the newest message backward and renames only the first match, so older
        /// messages with the same tag keep it.
        /// </summary>
        public void MiscConversationChangeTag(string ParseTagOld, string ParseTagNew)
        {
            for (var i = ChatList.Count - 1; i >= 0; i--)
            {
                Local.Message Receive0 = ChatList[i];
                if (Receive0.UserName == ParseTagOld)
                {
                    Receive0.UserName = ParseTagNew;
                    break;
                }
            }
        }
        
        /// <summary>
        /// QA mode parses the whole conversation string with ChatListStr, while Local mode loads
        /// the chat by ChatId. Both then scroll to the bottom, and the method always returns null.
        /// </summary>
        public async Task<string> CustomerConversationSet(string ChatId, string Chat)
        {
            if (App.App0 == "QA")
            {
                await ChatListStr(Chat);
            }
            else
            {
                await LocalChatListGet(ChatId, Chat);
            }
            ChatListScrollBottom();
            return null;
        }

        /// <summary>
        /// The placeholder text with no image fails silently. An empty entry with no image shows an
        /// alert that is not awaited. Any attached image is accepted whatever the text.
        /// </summary>
        public bool CustomerEnterValid()
        {
            if (SendEntryText == MessageDefault & SendStream == null)
            {
                return false;
            }
            if ((SendEntryText == "") & (SendStream == null))
            {
                DisplayAlert("", "You must send a message or image.", "OK");
                return false;
            }
            return true;
        }

        /// <summary>
        /// If location is not ready, waits 5000 and checks once more before showing
        /// MessageLocation. Notification permission is checked only after location passes.
        /// </summary>
        public async Task<bool> CustomerEnterPermission()
        {
            if (App.Location0.Beg() == false)
            {
                await Task.Delay(5000);
                if (App.Location0.Beg() == false)
                {
                    await DisplayAlert("", MessageLocation, "OK");
                    return false;
                }
            }
            bool OKF = DependencyService.Get<Interface0>().PermissionNotification();
            if (OKF == false)
            {
                await DisplayAlert("", MessageNotification, "OK");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes messages from every blocked user. Iterating backward keeps RemoveAt from
        /// shifting messages that have not been checked yet. Messages with an empty UserId, such as
        /// notes, are kept.
        /// </summary>
        public void LocalChatListRemove()
        {
            if (App.BlockPage0.List != null)
            {
                foreach (Local.Block Block0 in App.BlockPage0.List)
                {
                    for (var i = ChatList.Count - 1; i >= 0; i--)
                    {
                        if (ChatList[i].UserId != null && ChatList[i].UserId != "" & Block0.UserId != null && Block0.UserId != "")
                        {
                            if (ChatList[i].UserId == Block0.UserId)
                            {
                                ChatList.RemoveAt(i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when UserId is on the block list and true otherwise. Block entries with a
        /// null or empty UserId never match.
        /// </summary>
        public bool BlockListChk(string UserId)
        {
            if (App.BlockPage0.List != null)
            {
                foreach (Local.Block Block0 in App.BlockPage0.List)
                {
                    if (Block0.UserId != null && Block0.UserId != "" && Block0.UserId == UserId)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
