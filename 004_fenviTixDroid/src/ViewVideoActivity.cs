/*
 * Plays a video stream whose URL comes from the launching intent and lays a chat panel for the
 * stream's conversation over it. OnCreate starts playback and wires the buttons that show or hide
 * the message list and the input row. It then starts a two-second timer that reloads the whole
 * message list through App.Bridge, and each reload also refreshes the streamer's name and viewer
 * count. The streamer id from the intent is used by the coin button, the viewer lookup and the
 * stop-viewing call that OnDestroy makes after the exit label or back button. The getMessage flag
 * decides whether the timer keeps running.
 */
using Android.App;
using Android.OS;
using System;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Graphics;
using Android.Util;
using System.Net;
using System.Runtime.Serialization.Json;
using Android.Views.InputMethods;
using fenviTix.Model;
using System.IO;
using Refractored.Controls;
using System.Collections.Generic;
using Android.Support.V4.Widget;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using fenviTix.Services;

namespace fenviTix.Droid
{
    /// <summary>
    /// ConfigurationChanges lists orientation and screen size, so rotating the device does not
    /// recreate the activity, and playback and chat toggle state carry on.
    /// </summary>
    [Activity(Label = "fenviTix", Icon = "@drawable/icon", Theme = "@style/MainTheme"
        , ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ViewVideoActivity : Activity
    {
        public Bitmap imageBitmap;
        /// <summary>
        /// Seconds since the Unix epoch, taken once when the activity object is built; it is never
        /// updated, so every poll passes this same value.
        /// </summary>
        private int unixTimestamp = (int)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds;
        /// <summary>
        /// While true, each timer tick schedules the next one; clearing it ends polling after the
        /// current tick.
        /// </summary>
        public bool  getMessage;
        private ImageView bHideChat;
        private ImageView bShowEditText;
        private ImageView SendCoinsButton;
        private CircleImageView chatimage;
        private Button SendChat;
        private MultiAutoCompleteTextView Edittext;
        private TextView tvWatchCount;
        private TextView tvExit; 
        private TextView tvUsername;
        private SwipeRefreshLayout mSwipeRefresh;
        /// <summary>
        /// chatopen tracks the hide/show chat toggle; edittextenabled tracks the input row toggle
        /// and is kept while the chat is hidden, so reopening the chat restores the input row.
        /// </summary>
        private bool chatopen;
        private bool edittextenabled;
        private ChatMessagesListAdapter adapter;
        /// <summary>
        /// Copied from unixTimestamp on each timer tick before the fetch.
        /// </summary>
        public  int unixTimestampFix;
        public string conversationId;
        private string streamerId;
        private string videoUrl;
        /// <summary>
        /// Set only by the exit label and the back button, and read in OnDestroy.
        /// </summary>
        private bool stopWatching;
        private CircleImageView streamerPic;
        User _user;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            getMessage = true;
            SetContentView(Resource.Layout.ViewVideo);
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            // Read once here; the coin button and message loading use this snapshot.
            _user = UserService.CurrentUser;

            VideoView videoView = FindViewById<VideoView>(Resource.Id.videoView1);
            videoUrl = this.Intent.GetStringExtra("videoUrl");
            Android.Net.Uri uri = Android.Net.Uri.Parse(videoUrl);
            conversationId = this.Intent.GetStringExtra("conversation");
            videoView.SetVideoURI(uri);
            videoView.Start();
            tvWatchCount = (TextView)FindViewById(Resource.Id.tvWatchCount);
            tvExit = (TextView)FindViewById(Resource.Id.tvExit);
            // getMessage is cleared so the next tick stops the timer, and stopWatching is set so
            // OnDestroy reports that this viewer left.
            tvExit.Click += (c, @as) =>
            {
                getMessage = false;
                stopWatching = true;
                Finish();
            };
            streamerPic = (CircleImageView)FindViewById(Resource.Id.imagestreamer);
            // ReorderToFront brings an existing MainActivity instance forward instead of stacking
            // a new one, and the stream extras travel with it; stopWatching stays false.
            streamerPic.Click += (c, @as) =>
            {
                Intent i = new Intent(this, typeof(MainActivity));
                i.AddFlags(ActivityFlags.ReorderToFront);
                i.PutExtra("streamerId", streamerId);
                i.PutExtra("videoUrl", videoUrl);
                i.PutExtra("conversationId", conversationId);
                StartActivity(i);
                Finish();
            };
            chatimage = (CircleImageView)FindViewById(Resource.Id.chatimage);
            mSwipeRefresh = (SwipeRefreshLayout)FindViewById(Resource.Id.swipe_container);
            mSwipeRefresh.Visibility = ViewStates.Invisible;
            SendCoinsButton = (ImageView)FindViewById(Resource.Id.SendCoins);
            SendChat = (Button)FindViewById(Resource.Id.SendChat);
            Edittext = (MultiAutoCompleteTextView)FindViewById(Resource.Id.Edittext);
            SendChat.Visibility = ViewStates.Invisible;
            Edittext.Visibility = ViewStates.Invisible;
            bShowEditText = (ImageView)FindViewById(Resource.Id.bShowEditText);
            bShowEditText.Visibility = ViewStates.Invisible;
            // This one MarginLayoutParams object is captured by both toggle handlers, changed,
            // then assigned back so the layout applies it. The bottom margin is 0 while the input
            // row is hidden and 100dp while it shows, so the list sits above the row.
            ViewGroup.MarginLayoutParams listViewMarginParams = (ViewGroup.MarginLayoutParams)mSwipeRefresh.LayoutParameters;
            listViewMarginParams.SetMargins(0, 0, 0, 0);
            mSwipeRefresh.LayoutParameters = listViewMarginParams;
            bHideChat = (ImageView)FindViewById(Resource.Id.bHideChat);
            // Spends one coin through UpdateCoins, then shows a dialog whose single button only
            // closes it when the user's coin count is below one.
            SendCoinsButton.Click += (c, @as) =>
            {
                UpdateCoins(1);
                if (_user.numberOfCoins < 1)
                {
                    AlertDialog.Builder dialog = new AlertDialog.Builder(this);
                    AlertDialog alert = dialog.Create();
                    alert.SetTitle("One IxvaVio");
                    alert.SetMessage("Paraları almalısın ");
                    alert.SetButton("Tamam", (eq, ev) =>
                    {

                    });
                    alert.Show();
                }
               
            };
            // Captured by the click handler and increased on every click, so the arrow goes to
            // absolute angles 180, 360, 540 and so on, turning half a turn the same way each time.
            int rotation = 1;
            bHideChat.Click += (c, @as) =>
            {
                bHideChat.Animate().Rotation(180 * rotation).SetDuration(300);
                rotation++;
                // Opening shows the list and the input toggle; the input row itself comes back
                // only if it was left enabled.
                if (!chatopen)
                {
                    mSwipeRefresh.Visibility = ViewStates.Visible;
                    bShowEditText.Visibility = ViewStates.Visible;
                    if (edittextenabled)
                    {
                        SendChat.Visibility = ViewStates.Visible;
                        Edittext.Visibility = ViewStates.Visible;
                        listViewMarginParams.SetMargins(0, 0, 0, dpToPx(100));
                        mSwipeRefresh.LayoutParameters = listViewMarginParams;
                    }
                    chatopen = true;
                }
                else
                {
                    // Closing hides everything, but edittextenabled is left as it was.
                    mSwipeRefresh.Visibility = ViewStates.Invisible;
                    SendChat.Visibility = ViewStates.Invisible;
                    Edittext.Visibility = ViewStates.Invisible;
                    bShowEditText.Visibility = ViewStates.Invisible;
                    listViewMarginParams.SetMargins(0, 0, 0, 0);
                    mSwipeRefresh.LayoutParameters = listViewMarginParams;
                    chatopen = false;
                }
            };
            // This button is visible only while the chat is open, so this toggle runs only then.
            bShowEditText.Click += (c, @as) =>
            {
                if (!edittextenabled)
                {
                    SendChat.Visibility = ViewStates.Visible;
                    Edittext.Visibility = ViewStates.Visible;
                    listViewMarginParams.SetMargins(0, 0, 0, dpToPx(100));
                    mSwipeRefresh.LayoutParameters = listViewMarginParams;
                    edittextenabled = true;
                }
                else
                {
                    SendChat.Visibility = ViewStates.Invisible;
                    Edittext.Visibility = ViewStates.Invisible;
                    listViewMarginParams.SetMargins(0, 0, 0, 0);
                    mSwipeRefresh.LayoutParameters = listViewMarginParams;
                    edittextenabled = false;
                }
            };
            // The pull-to-refresh spinner is stopped at once; the list is reloaded by the timer,
            // not by this gesture.
            mSwipeRefresh.Refresh += (c, @as) =>
            {
                mSwipeRefresh.Refreshing = false;
            };

            // The adapter starts empty and AppGetMessages refills it.
            List<Message> inputs = new List<Message>();
            adapter = new ChatMessagesListAdapter(this, inputs);
            ListView listView = (ListView)FindViewById(Resource.Id.messagesListView);
            listView.Adapter = adapter;
            // Hides the keyboard, sends the text and clears the field; the send is not awaited, so
            // the field is cleared before the server answers.
            SendChat.Click += (c, @as) =>
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(InputMethodService);
                imm.HideSoftInputFromWindow(Edittext.WindowToken, 0);
                WriteMessage(Edittext.Text,conversationId);
                Edittext.Text = "";
            };
            StartGettingMessages();
            View activityRootView = FindViewById(Resource.Id.scene_root);
            // Runs on every layout pass. When the window's root is more than 100 px taller than
            // the scene root, the scene root is brought to the front.
            activityRootView.ViewTreeObserver.GlobalLayout += (sender, args) =>
            {
                var heightDiff = activityRootView.RootView.Height - activityRootView.Height;
                if (heightDiff > 100) // 99% of the time the height diff will be due to a keyboard.
                {
                    activityRootView.BringToFront();
                }
            };
            tvUsername = (TextView)FindViewById(Resource.Id.tvUsername);
            // streamerId is assigned before the method's first await, so it is already set when
            // OnCreate returns and the handlers above can use it.
            GetCurrentStreamer();

        }
        /// <summary>
        /// Subtracts usedCoins from the user's count. A negative result stores 0 and nothing else.
        /// Otherwise the new count is stored, the streamer is credited one earned coin and a chat
        /// line is posted. Example: 5 coins and usedCoins 1 stores 4 and credits 1; 0 coins gives
        /// -1, so 0 is stored with no credit.
        /// </summary>
        public async Task UpdateCoins(int usedCoins)
        {
            var _currentCoins = _user.numberOfCoins - usedCoins;
            if(_currentCoins < 0)
            {
                await App.Bridge.AppUpdateCoins(0);
            }
            else { 
            await App.Bridge.AppUpdateCoins(_currentCoins);
            await App.Bridge.AppUpdateEarnedCoins(streamerId, 1);
            WriteMessage("1 jeton gönderildi", conversationId);
            }
        }
        /// <summary>
        /// Loads the full streamer list and matches on id to set the name and, if one exists, the
        /// picture; a failed download leaves a null bitmap.
        /// </summary>
        public async void GetCurrentStreamer()
        {
            streamerId = this.Intent.GetStringExtra("streamerId");
            var users = await App.Bridge.GetStreamerList();
            foreach (var user in users)
            {
                if (user.id == streamerId)
                {
                    tvUsername.Text = user.nickName;
                    if (user.hasProfilePic)
                    {
                        try
                        {
                            imageBitmap = GetImageBitmapFromUrl("http://media.example/Do/GetImage/User/" + user.id + "/profileImage/0/80/80");
                        }
                        catch (Exception)
                        {

                            imageBitmap = null;
                        }
                        streamerPic.SetImageBitmap(imageBitmap);
                    }
                }
            }
        }
        /// <summary>
        /// Downloads synchronously with WebClient.DownloadData and decodes the bytes. An empty body
        /// gives null, and download exceptions reach the caller. The imageBitmap field is
        /// overwritten as a side effect.
        /// </summary>
        private Bitmap GetImageBitmapFromUrl(string url)
        {

            imageBitmap = null;

            using (var webClient = new WebClient())
            {
                var imageBytes = webClient.DownloadData(url);
                if (imageBytes != null && imageBytes.Length > 0)
                {
                    imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                }
            }

            return imageBitmap;
        }

        /// <summary>
        /// Refreshes the name and viewer count from the streamer list; if no entry matches
        /// streamerId, nothing changes.
        /// </summary>
        public async void UpdateStreamViews()
        {
            var users = await App.Bridge.GetStreamerList();
            foreach (var user in users)
            {
                if (user.id == streamerId)
                {
                    tvUsername.Text = user.nickName;
                    tvWatchCount.Text = user.streamViewers.ToString();
                }
            }
        }

        /// <summary>
        /// Turns a dp value into pixels: 100 at density 2.0 gives (int)(200 + 0.5) = 200.
        /// </summary>
        public int dpToPx(int dp)
        {
            DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;
            return (int)((dp) * displayMetrics.Density + 0.5);
        }

      /// <summary>
      /// A non-null response clears the adapter and adds every returned message again, so the list
      /// always mirrors the latest response; a null response leaves the list as it was. Pictures
      /// are fetched per message when the current user has one, and UpdateStreamViews runs once per
      /// message.
      /// </summary>
      public async void AppGetMessages(int startTime,string conversation)
        {
            var requestResponse = await App.Bridge.AppGetMessages(unixTimestamp, conversation);
            if (requestResponse != null)
            {
                adapter.removeAllMessages();
                foreach (var msg in requestResponse)
                {
                    if (_user.hasProfilePic)
                    {
                        try
                        {
                            imageBitmap = GetImageBitmapFromUrl("http://media.example/Do/GetImage/User/" + msg.id + "/profileImage/0/80/80");
                        }
                        catch (Exception)
                        {
                            imageBitmap = null;
                        }
                    }
                    else
                    {
                        imageBitmap = null;
                    }
                    adapter.addItem(new Message(msg.nickName + "  ", msg.text + "  ", imageBitmap));
                    UpdateStreamViews();
                }
            }
        }

        /// <summary>
        /// getMessage is cleared here as well, so the timer stops however the activity ends.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            getMessage = false;
            // stopWatching is set by the exit label and the back button. Leaving by the streamer
            // picture keeps the viewer counted: the streamer page's watch button returns to the
            // stream without joining again.
            if (stopWatching)
            {
                 minsViewers();
            }
        }
        public override void OnBackPressed()
        {
            // Set before base.OnBackPressed finishes the activity, so OnDestroy sees it.
            stopWatching = true;
            base.OnBackPressed();
        }
        /// <summary>
        /// Tells the bridge that this viewer stopped watching streamerId.
        /// </summary>
        public async void minsViewers()
        {
            await App.Bridge.AppStopViewing(streamerId);
        }
        /// <summary>
        /// async void: callers cannot await it, so a send runs in the background.
        /// </summary>
        public async void WriteMessage(string message,string conversation)
        {
            await App.Bridge.AppWriteMessage(message, conversation);
        }
        public async void StartGettingMessages()
        {
            // The callback returns getMessage, so polling every two seconds continues until the
            // exit label or OnDestroy sets it false.
            Xamarin.Forms.Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                // Copied to the public field, then passed to the fetch.
                unixTimestampFix = unixTimestamp;
                AppGetMessages(unixTimestampFix,conversationId);
                return getMessage;
            });
        }

    }
}
