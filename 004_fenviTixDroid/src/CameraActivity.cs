/*
 * Runs a full-screen live broadcast screen that publishes the camera over RTMP through an
 * SrsPublisher and overlays a chat list and a viewer counter. OnCreate inflates the layout, builds
 * the publisher through SetupStreamingSession and wires the buttons, the chat overlay toggles and
 * the list adapter. Pressing record starts a two-second polling timer and then publishing, which
 * fetches from App.Bridge the conversationId that message polls and sent messages use. Leaving or
 * destroying the screen stops publishing and clears getMessage, the flag the timer returns to
 * decide whether to keep running. The RTMP, encode and record listener callbacks at the end only
 * print exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Hardware;
using Android.Util;

using Com.Github.Alnerex.Simplertmp;
using Net.Ossrs.Yasea;
using Java.IO;
using Java.Net;
using Java.Nio;
using Java.Lang;
using Xamarin.Forms;
using fenviTix.Services;
using Refractored.Controls;
using Java.Util;
using fenviTix.Model;
using fenviTix.Helper;
using System.Net;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android;

namespace fenviTix.Droid
{
	[Activity(Label = "fenviTix"
	 , Icon = "@drawable/icon"
	 , Theme = "@style/MainTheme"
	 , ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class CameraActivity : Activity, RtmpHandler.IRtmpListener, SrsEncodeHandler.ISrsEncodeListener, SrsRecordHandler.ISrsRecordListener
    {
        /// <summary>
        /// Seconds since the Unix epoch when this instance is constructed; nothing updates it
        /// afterwards, so an activity created at epoch second T passes T on every message poll.
        /// </summary>
        private int unixTimestamp = (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
        private User _user;

        /// <summary>
        /// Built once in OnCreate; every camera, flash and publish call goes through it, so the
        /// lifecycle methods rely on it being set.
        /// </summary>
        private SrsPublisher mPublisher;
        /// <summary>
        /// Scratch field shared by GetImageBitmapFromUrl and AppGetMessages: it is reset and
        /// refilled once for each message during a poll.
        /// </summary>
        public Bitmap imageBitmap;

        /// <summary>
        /// Returned by the polling timer's callback; once it is false, the timer stops after its
        /// next tick.
        /// </summary>
        public bool getMessage;

        /// <summary>
        /// chatopen tracks whether the chat overlay is shown; edittextenabled remembers whether the
        /// input row belongs in the overlay, and it keeps that value while the overlay is closed.
        /// </summary>
        private bool chatopen = false;
        private bool edittextenabled = false;

        /// <summary>
        /// Mirrors the flash state last sent to the publisher; every SwitchFlash call is paired
        /// with an update here, and StartStreaming reapplies it.
        /// </summary>
        private bool isFlashOn = false;
        /// <summary>
        /// True from a record press until the next stop; the exit handler and OnStop check it
        /// before calling StopStreaming.
        /// </summary>
        private bool isRecording = false;

        private TextView tvWatchCount;
        private TextView tvExit;

        private Android.Widget.Button SendChat;

        private MultiAutoCompleteTextView Edittext;

        private SwipeRefreshLayout mSwipeRefresh;

        private ChatMessagesListAdapter adapter;

        private ImageView bRecordVideo;
        private ImageView bFlashlight;
        private ImageView bSwitchCamera;
        private ImageView bHideChat;
        private ImageView bShowEditText;

        public int unixTimestampFix;

        /// <summary>
        /// Stays null until the AppStartStreaming call in StartStreaming returns; polls and sends
        /// use whatever value it holds at that moment.
        /// </summary>
        public string conversationId;

        protected GestureDetector mAutoFocusDetector;

        public override Android.Content.Res.Resources.Theme Theme
        {
            get
            {
                return base.Theme;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LiveVideo);
            // Must follow SetContentView because it looks up the camera surface view in the
            // inflated layout.
            SetupStreamingSession();
            getMessage = true;

            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            // The user's id forms the publish URL and is matched against the streamer list to find
            // the viewer count.
            _user = fenviTix.Services.UserService.CurrentUser;

            bRecordVideo = FindViewById<ImageView>(Resource.Id.btnRecord);
            bRecordVideo.Click += delegate
            {
                RecordButtonClick();
            };

            bFlashlight = FindViewById<ImageView>(Resource.Id.btnflash);
            bFlashlight.Click += delegate
            {
                FlashlightButtonClick();
            };

            bSwitchCamera = FindViewById<ImageView>(Resource.Id.btnSwitchCamera);
            bSwitchCamera.Click += delegate
            {
                SwitchCameraButtonClick();
            };

            tvWatchCount = FindViewById<TextView>(Resource.Id.WatchCounter);
            tvWatchCount.Click += delegate
            {
            };

            tvExit = FindViewById<TextView>(Resource.Id.tvExit);
            tvExit.Click += delegate
            {
                // Stops publishing only when a broadcast is running, then clears getMessage so the
                // polling timer ends before the activity closes.
                if (isRecording)
                {
                    StopStreaming();
                    isRecording = false;
                }
                getMessage = false;
                Finish();
            };

            mSwipeRefresh = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            // The chat list, the input row and the input toggle all start hidden until bHideChat
            // opens the overlay.
            mSwipeRefresh.Visibility = ViewStates.Invisible;

            SendChat = FindViewById<Android.Widget.Button>(Resource.Id.SendChat);
            Edittext = FindViewById<MultiAutoCompleteTextView>(Resource.Id.Edittext);

            SendChat.Visibility = ViewStates.Invisible;
            Edittext.Visibility = ViewStates.Invisible;

            bShowEditText = FindViewById<ImageView>(Resource.Id.btnShowEditText);
            bShowEditText.Visibility = ViewStates.Invisible;

            // Both click handlers below capture this one params instance: they set its bottom
            // margin to 100 dp to make room for the input row, or back to 0, and then reassign it
            // so the layout picks up the change.
            var margin = mSwipeRefresh.LayoutParameters as ViewGroup.MarginLayoutParams;
            margin.SetMargins(0, 0, 0, 0);
            mSwipeRefresh.LayoutParameters = margin;

            bHideChat = FindViewById<ImageView>(Resource.Id.btnShowComment);

            // Counts presses so that each click animates to a new absolute angle (180, 360, 540
            // degrees), which gives a further half turn in the same direction every time.
            var rotation = 1;
            bHideChat.Click += delegate
            {
                bHideChat.Animate().Rotation(180 * rotation).SetDuration(300);
                rotation += 1;
                // Opening shows the list and the input toggle, and the input row with its margin
                // returns only if edittextenabled was left on; closing hides everything but keeps
                // edittextenabled unchanged.
                if (!chatopen)
                {
                    mSwipeRefresh.Visibility = ViewStates.Visible;
                    bShowEditText.Visibility = ViewStates.Visible;
                    if (edittextenabled)
                    {
                        SendChat.Visibility = ViewStates.Visible;
                        Edittext.Visibility = ViewStates.Visible;
                        margin.SetMargins(0, 0, 0, dpToPx(100));
                        mSwipeRefresh.LayoutParameters = margin;
                    }
                    chatopen = true;
                }
                else
                {
                    mSwipeRefresh.Visibility = ViewStates.Invisible;
                    SendChat.Visibility = ViewStates.Invisible;
                    Edittext.Visibility = ViewStates.Invisible;
                    bShowEditText.Visibility = ViewStates.Invisible;
                    margin.SetMargins(0, 0, 0, 0);
                    mSwipeRefresh.LayoutParameters = margin;
                    chatopen = false;
                }
            };

            bShowEditText.Click += delegate
            {
                if (!edittextenabled)
                {
                    SendChat.Visibility = ViewStates.Visible;
                    Edittext.Visibility = ViewStates.Visible;
                    margin.SetMargins(0, 0, 0, dpToPx(100));
                    mSwipeRefresh.LayoutParameters = margin;
                    edittextenabled = true;
                }
                else
                {
                    SendChat.Visibility = ViewStates.Invisible;
                    Edittext.Visibility = ViewStates.Invisible;
                    margin.SetMargins(0, 0, 0, 0);
                    mSwipeRefresh.LayoutParameters = margin;
                    edittextenabled = false;
                }
            };


            // Pull-to-refresh only dismisses the spinner; new messages arrive through the polling
            // timer.
            mSwipeRefresh.Refresh += delegate
            {
                mSwipeRefresh.Refreshing = false;
            };

            List<Message> p = new List<Message>();
            adapter = new ChatMessagesListAdapter(this, p);

            Android.Widget.ListView listView = FindViewById<Android.Widget.ListView>(Resource.Id.ListView1);

            // Bind to Adapter
            listView.Adapter = adapter;

            // Hides the keyboard and sends the text with the current conversationId; WriteMessage
            // is not awaited, so the box is cleared before the send finishes.
            SendChat.Click += delegate
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(Edittext.WindowToken, 0);
                WriteMessage(Edittext.Text, conversationId);
                Edittext.Text = "";
            };

            Android.Views.View activityRootView = FindViewById(Resource.Id.ActivityeRootView);
            // Runs after every layout pass; if the window root is more than 100 px taller than
            // this view, the view is brought to the front.
            activityRootView.ViewTreeObserver.GlobalLayout += (sender, args) =>
            {
                var heightDiff =
                activityRootView.RootView.Height - activityRootView.Height;
                if (heightDiff > 100)
                {
                    activityRootView.BringToFront();
                }
            };
        }

        /// <summary>
        /// Fetches the whole streamer list and shows the streamViewers of the entry whose id
        /// matches the current user; if no entry matches, the counter keeps its previous text.
        /// </summary>
        public async void UpdateStreamViews()
        {
            var streamerList = await App.Bridge.GetStreamerList();

            foreach (var user in streamerList)
            {
                if (user.id == _user.id)
                {
                    tvWatchCount.Text = user.streamViewers.ToString();
                }
            }
        }

        protected override void OnDestroy()
        {
            // Clears the polling flag, then stops streaming, turns the flash off if it is on, and
            // stops the publisher.
            base.OnDestroy();
            getMessage = false;
            StopStreaming();

            if (isFlashOn)
            {
                mPublisher.SwitchFlash(false);
            }
            mPublisher.StopPublish();
        }

        /// <summary>
        /// Hands this activity to the encode, RTMP and record handlers, so the listener callbacks
        /// below receive the publisher's events. The output size swaps the preview's width and
        /// height (640x360 gives 360x640), and the camera starts here so the preview runs before
        /// any broadcast.
        /// </summary>
        public void SetupStreamingSession()
        {
            mPublisher = new SrsPublisher((SrsCameraView)FindViewById(Resource.Id.glsurfaceview_camera));
            mPublisher.SetEncodeHandler(new SrsEncodeHandler(this));
            mPublisher.SetRtmpHandler(new RtmpHandler(this));
            mPublisher.SetRecordHandler(new SrsRecordHandler(this));

            mPublisher.SetPreviewResolution(640, 360);
            mPublisher.SetOutputResolution(360, 640);
            mPublisher.SetVideoHDMode();
            mPublisher.StartCamera();
        }

        public void StartGettingMessages()
        {
            // Device.StartTimer calls the callback every two seconds and keeps going while it
            // returns true; each tick refreshes the viewer count and reloads the messages.
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                UpdateStreamViews();
                unixTimestampFix = unixTimestamp;
                AppGetMessages(unixTimestampFix, conversationId);
                return getMessage;
            });
        }

        /// <summary>
        /// Rebuilds the list on each poll: it clears the adapter, then adds every returned message,
        /// so the list mirrors only the latest response. A null response leaves the current list in
        /// place.
        /// </summary>
        public async void AppGetMessages(int startTime, string conversation)
        {
            var messages = await App.Bridge.AppGetMessages(unixTimestamp, conversation);

            if (messages != null)
            {
                adapter.removeAllMessages();
                foreach (var message in messages)
                {
                    if (_user.hasProfilePic)
                    {
                        try
                        {
                            // The message's id goes into the image path; any download or decode
                            // exception falls back to a row with no picture.
                            imageBitmap = GetImageBitmapFromUrl("http://server.example/Do/GetImage/User/" +
                       message.id + "/profileImage/0/80/80");
                        }
                        catch (System.Exception)
                        {
                            imageBitmap = null;
                        }
                    }
                    else
                    {
                        imageBitmap = null;
                    }

                    adapter.addItem(new Message(message.nickName + "  ", message.text + "  ", imageBitmap));
                }
            }
        }

        /// <summary>
        /// Downloads with WebClient, which blocks the calling thread until the data arrives. An
        /// empty or null response gives null. DownloadData exceptions propagate to the caller,
        /// which catches them.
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
        /// Declared async void, so callers cannot await the send or observe its completion.
        /// </summary>
        public async void WriteMessage(string message, string conversation)
        {
            await App.Bridge.AppWriteMessage(message, conversation);
        }

        /// <summary>
        /// Multiplies by the screen density and adds 0.5 before truncating, which rounds to the
        /// nearest pixel: 100 dp at density 2.625 gives 262.5 + 0.5, truncated to 263.
        /// </summary>
        public int dpToPx(int dp)
        {
            DisplayMetrics displayMetrics = Resources.DisplayMetrics;
            return (int)(dp * displayMetrics.Density + 0.5);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Restarts the camera preview each time the activity returns to the foreground.
            mPublisher.StartCamera();
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Ends a running broadcast and restores the record icon. Clearing isFlashOn with the
            // flash keeps a later StartStreaming from turning the flash back on.
            if (isRecording)
            {
                StopStreaming();
                bRecordVideo.SetImageResource(Resource.Drawable.watch_video);
                isRecording = false;
            }
            if (isFlashOn)
            {
                mPublisher.SwitchFlash(false);
                isFlashOn = !isFlashOn;
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Only the flash is turned off here; a running broadcast continues until OnStop.
            if (isFlashOn)
            {
                isFlashOn = !isFlashOn;
                mPublisher.SwitchFlash(false);
            }
        }

        public void RecordButtonClick()
        {
            // Polling starts before publishing; its first tick comes two seconds later and uses
            // whatever conversationId StartStreaming has received by then.
            if (!isRecording)
            {
                StartGettingMessages();
                StartStreaming();
                isRecording = true;
                bRecordVideo.SetImageResource(Resource.Drawable.stop_button);
            }
            else
            {

                StopStreaming();
                // After publishing stops, the camera is restarted so the preview keeps running.
                mPublisher.StartCamera();
                isRecording = false;
                bRecordVideo.SetImageResource(Resource.Drawable.watch_video);
            }
        }

        public void FlashlightButtonClick()
        {
            mPublisher.SwitchFlash(!isFlashOn);
            isFlashOn = !isFlashOn;
        }
        public async void StartStreaming()
        {
            // Ends the stream path with the user's id, so each user publishes under a stream name
            // of their own.
            string RawUrl = "rtmp://YOUR_ENTRYPOINT_ID.entrypoint.cloud.wowza.com/YOUR_APP_ID/" + _user.id;

            mPublisher.StartPublish(RawUrl);
            mPublisher.StartCamera();



            // conversationId is assigned only after this await, while publishing has already
            // begun.
            conversationId = await App.Bridge.AppStartStreaming();

            if (isFlashOn)
            {
                mPublisher.SwitchFlash(true);
            }
        }
        /// <summary>
        /// The publisher stops at once, and the bridge is notified afterwards; callers continue
        /// before that call completes.
        /// </summary>
        public async void StopStreaming()
        {
            mPublisher.StopPublish();
            await App.Bridge.AppStopStreaming();
        }
        public void SwitchCameraButtonClick()
        {
            // Cycles through the device's cameras: with two cameras, id 0 goes to 1 and id 1 goes
            // back to 0.
            mPublisher.SwitchCameraFace((mPublisher.CamraId + 1) % Android.Hardware.Camera.NumberOfCameras);
        }

        /// <summary>
        /// The RTMP status callbacks are empty, and the exception callbacks only print the stack
        /// trace, so a publish failure changes neither isRecording nor the UI.
        /// </summary>
        public void OnRtmpAudioBitrateChanged(double p0)
        {

        }

        public void OnRtmpAudioStreaming()
        {
        }

        public void OnRtmpConnected(string p0)
        {
        }

        public void OnRtmpConnecting(string p0)
        {
        }

        public void OnRtmpDisconnected()
        {
        }

        public void OnRtmpIOException(Java.IO.IOException p0)
        {
            p0.PrintStackTrace();
        }

        public void OnRtmpIllegalArgumentException(IllegalArgumentException p0)
        {
            p0.PrintStackTrace();
        }

        public void OnRtmpIllegalStateException(IllegalStateException p0)
        {
            p0.PrintStackTrace();
        }

        public void OnRtmpSocketException(Java.Net.SocketException p0)
        {
            p0.PrintStackTrace();
        }

        public void OnRtmpStopped()
        {
        }

        public void OnRtmpVideoBitrateChanged(double p0)
        {
        }

        public void OnRtmpVideoFpsChanged(double p0)
        {
        }

        public void OnRtmpVideoStreaming()
        {
        }

        /// <summary>
        /// The encoder and recorder callbacks follow the same pattern: network and record events
        /// are ignored, and exceptions are only printed.
        /// </summary>
        public void OnEncodeIllegalArgumentException(IllegalArgumentException p0)
        {
            p0.PrintStackTrace();
        }

        public void OnNetworkResume()
        {
        }

        public void OnNetworkWeak()
        {
        }

        public void OnRecordFinished(string p0)
        {
        }

        public void OnRecordIOException(Java.IO.IOException p0)
        {
            p0.PrintStackTrace();
        }

        public void OnRecordIllegalArgumentException(IllegalArgumentException p0)
        {
            p0.PrintStackTrace();
        }

        public void OnRecordPause()
        {
        }

        public void OnRecordResume()
        {
        }

        public void OnRecordStarted(string p0)
        {
        }
    }
}
