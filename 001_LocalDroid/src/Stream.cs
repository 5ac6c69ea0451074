using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hardware;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Github.Alnerex.Simplertmp;
using Java.IO;
using Java.Lang;
using Java.Net;
using Lib;
using Net.Ossrs.Yasea;
using System;
using System.Collections.Generic;

using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using ListView = Android.Widget.ListView;
using RelativeLayout = Android.Widget.RelativeLayout;
using View = Android.Views.View;

namespace Local.Droid
{
    [Activity(Label = "Stream", Theme = "@style/MainTheme", MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class Stream : FormsAppCompatActivity, RtmpHandler.IRtmpListener, SrsRecordHandler.ISrsRecordListener, SrsEncodeHandler.ISrsEncodeListener
    {
        public TextView ContactsTextView, InfoTextView, HashTextView;
        public TextView LogoTextView;
        public TextView TaglineTextView, TaglineTextView1, TaglineTextView2;
        public TextView TitleTextView;
        private EditText DescriptionEditText, MessageEditText;

        public ImageView BackImageView, CloseImageView, DescriptionImageView;
        public ImageView JoinLockImageView, LogoImageView, MenuImageView;
        public ImageView MessageCloseImageView, MessageNewImageView, MessageLockImageView, MessageSendImageView, NewEventImageView, NewNoteImageView, NoteImageView;
        public ImageView PlaceImageView, ProfileImageView, StreamImageView, SwitchImageView;
        public ImageView TaglineImageView;

        private LinearLayout BackLinearLayout, CloseLinearLayout, JoinLinearLayout, MenuLinearLayout, RecordLinearLayout, RecordLinearLayout1, SelectLinearLayout, TabbarLinearLayout;
        private RelativeLayout CameraRelativeLayout, CameraRelativeLayout1;
        private RelativeLayout MessageRelativeLayout;
        private RelativeLayout TileRelativeLayout;
        private RelativeLayout TitleRelativeLayout;
        private RelativeLayout SwitchRelativeLayout, StreamRelativeLayout, TopRelativeLayout, WhiteRelativeLayout;
        
        private ListView MessageListView;
        public VerticalViewPager_A ShowViewPager;
        public LiveViewPager ShowViewPager0;

        readonly RelativeLayout[] StackLayoutA = new RelativeLayout[LiveLib.TileZ];
        readonly FrameLayout[] FrameA = new FrameLayout[LiveLib.TileZ];

        private struct Player0
        {
            public bool Status;
            public Com.Google.Android.Exoplayer2.SimpleExoPlayer PlayerE;
            public SurfaceView SurfaceView0;
        }

        /// <summary>
        /// One slot per tile index, up to 64. The struct is stored in the array, so fields must be
        /// set through PlayerA[i] and not through a copy.
        /// </summary>
        readonly Player0[] PlayerA = new Player0[LiveLib.TileZ];

        /// <summary>
        /// MessageStatusF: "c" collapsed to a bar, "o" open read-only, "a" typing. MessageHeightF
        /// picks a third of the screen ("l") or the full screen ("h") when open.
        /// </summary>
        public string MessageHeightF = "l";               //l = low, h = high
        public string MessageNewF = "";                   //Message new
        public string MessageStatusF = "";                //c = close, o - open, a = active

        private const int ChatInterval = 6000;
        private const int PlayerInterval = 6000;
        private const int ShowInterval = 6000;

        /// <summary>
        /// Static so the double-start guard holds across activity recreation.
        /// </summary>
        private static bool StreamRecordF = false;

        private SrsCameraView SrsCameraView0;
        private SrsPublisher Publisher;

        public static string UrlRtmp = "";

        public static System.Timers.Timer ColorTimer0;

        private CustomListAdapter ListAdapter;

        private bool TimerPlayerEventF;
        private bool TimerChatEventF;
        private bool TimerShowEventF;

        private int SelectLinearLayoutClickF;
        private static bool TimerMainChatOnOffF = false;
        private static bool TimerMainPlayerOnOffF = false;
        private static bool TimerMainShowOnOffF = false;

        private System.Timers.Timer BlinkTimer;
        private System.Timers.Timer ChatTimer;
        private System.Timers.Timer PlayerTimer;
        private System.Timers.Timer ScrollTimer;

        private static System.Timers.Timer ShowTimer;

        private ImageView TimerImageView;

        private string TabbarColorF = "w";

        private int MessageScrollF = 0;                   //Message scroll
        private bool TimerImageViewF = true;

        public string TileShowF = "";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            AndroidLib.UiFullscreen(Window.DecorView);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            Window.AddFlags(WindowManagerFlags.Fullscreen);

            SetContentView(Resource.Layout.activity_stream);

            ContactsTextView = (TextView)FindViewById(Resource.Id.contactsTextView);
            DescriptionEditText = (EditText)FindViewById(Resource.Id.descriptionEditText);
            HashTextView = (TextView)FindViewById(Resource.Id.hashTextView);
            BackImageView = (ImageView)FindViewById(Resource.Id.backImageView);
            BackLinearLayout = (LinearLayout)FindViewById(Resource.Id.backLinearLayout);
            CameraRelativeLayout = (RelativeLayout)FindViewById(Resource.Id.cameraRelativeLayout);
            CameraRelativeLayout1 = (RelativeLayout)FindViewById(Resource.Id.cameraRelativeLayout1);
            CloseImageView = (ImageView)FindViewById(Resource.Id.closeImageView);
            CloseLinearLayout = (LinearLayout)FindViewById(Resource.Id.closeLinearLayout);
            DescriptionImageView = (ImageView)FindViewById(Resource.Id.descriptionImageView);
            InfoTextView = (TextView)FindViewById(Resource.Id.infoTextView);
            JoinLinearLayout = (LinearLayout)FindViewById(Resource.Id.joinLinearLayout);
            JoinLockImageView = (ImageView)FindViewById(Resource.Id.joinLockImageView);
            LogoImageView = (ImageView)FindViewById(Resource.Id.logoImageView);
            LogoTextView = (TextView)FindViewById(Resource.Id.logoTextView);
            MenuImageView = (ImageView)FindViewById(Resource.Id.menuImageView);
            MenuLinearLayout = (LinearLayout)FindViewById(Resource.Id.menuLinearLayout);
            MessageCloseImageView = (ImageView)FindViewById(Resource.Id.messageCloseImageView);
            MessageEditText = (EditText)FindViewById(Resource.Id.messageEditText);
            MessageListView = (ListView)FindViewById(Resource.Id.messageListView);
            MessageLockImageView = (ImageView)FindViewById(Resource.Id.messageLockImageView);
            MessageNewImageView = (ImageView)FindViewById(Resource.Id.messageNewImageView);
            MessageRelativeLayout = (RelativeLayout)FindViewById(Resource.Id.messageRelativeLayout);
            MessageSendImageView = (ImageView)FindViewById(Resource.Id.messageSendImageView);
            NewEventImageView = (ImageView)FindViewById(Resource.Id.profileImageView);
            NewNoteImageView = (ImageView)FindViewById(Resource.Id.newNoteImageView);
            NoteImageView = (ImageView)FindViewById(Resource.Id.noteImageView);
            PlaceImageView = (ImageView)FindViewById(Resource.Id.placeImageView);
            ProfileImageView = (ImageView)FindViewById(Resource.Id.profileImageView0);
            RecordLinearLayout = (LinearLayout)FindViewById(Resource.Id.recordLinearLayout);
            RecordLinearLayout1 = (LinearLayout)FindViewById(Resource.Id.recordLinearLayout1);
            SelectLinearLayout = (LinearLayout)FindViewById(Resource.Id.selectLinearLayout);
            ShowViewPager = (VerticalViewPager_A)FindViewById(Resource.Id.showViewPager);
            StreamImageView = (ImageView)FindViewById(Resource.Id.streamImageView);
            StreamRelativeLayout = (RelativeLayout)FindViewById(Resource.Id.streamRelativeLayout);
            SwitchImageView = (ImageView)FindViewById(Resource.Id.switchImageView);
            SwitchRelativeLayout = (RelativeLayout)FindViewById(Resource.Id.switchRelativeLayout);
            TabbarLinearLayout = (LinearLayout)FindViewById(Resource.Id.tabbarLinearLayout);
            TaglineImageView = (ImageView)FindViewById(Resource.Id.taglineImageView);
            TaglineTextView = (TextView)FindViewById(Resource.Id.taglineTextView);
            TaglineTextView1 = (TextView)FindViewById(Resource.Id.taglineTextView1);
            TaglineTextView2 = (TextView)FindViewById(Resource.Id.taglineTextView2);
            TileRelativeLayout = (RelativeLayout)FindViewById(Resource.Id.tileRelativeLayout);
            TitleRelativeLayout = (RelativeLayout)FindViewById(Resource.Id.titleRelativeLayout);
            TitleTextView = (TextView)FindViewById(Resource.Id.titleTextView);
            TopRelativeLayout = (RelativeLayout)FindViewById(Resource.Id.topRelativeLayout);
            WhiteRelativeLayout = (RelativeLayout)FindViewById(Resource.Id.whiteRelativeLayout);

            ShowViewPager0 = new LiveViewPager();

            ShowViewPager.Stream0 = this;

            ShowViewPagerMargin();

            ColorStart();

            var TypeFace = Typeface.CreateFromAsset(Assets, "Quicksand_Regular.ttf");
            LogoTextView.Typeface = TypeFace;

            App.PageOnAppearingStream(0);

            RelativeLayout.LayoutParams TopRelativeLayoutPar = (RelativeLayout.LayoutParams)TopRelativeLayout.LayoutParameters;
            TopRelativeLayoutPar.TopMargin = AppLib.ConvertPxDp((int)App.TopStream);
            TopRelativeLayout.LayoutParameters = TopRelativeLayoutPar;

            MessageCreate();
            
            SrsCameraView0 = (SrsCameraView)FindViewById(Resource.Id.cameraView);
            CameraBeg();

            /* Click */

            BackImageView.Click += BackImageViewClick;
            CloseImageView.Click += CloseImageViewClick;
            ContactsTextView.Click += ContactsTextViewClick;
            HashTextView.Click += HashTextViewClick;
            DescriptionEditText.Touch += DescriptionEditTextTouch;
            DescriptionEditText.Click += DescriptionEditTextClick;
            DescriptionImageView.Click += DescriptionImageViewClick;
            JoinLinearLayout.Click += JoinLinearLayoutClick;
            JoinLockImageView.Click += JoinLockImageViewClick;
            MenuImageView.Click += MenuImageViewClick;
            MessageCloseImageView.Click += MessageCloseImageViewClick;
            MessageEditText.Click += MessageEditTextClick;
            MessageLockImageView.Click += MessageLockImageViewClick;
            MessageRelativeLayout.Click += MessageRelativeLayoutClick;
            MessageSendImageView.Click += MessageSendImageViewClick;
            NewEventImageView.Click += ProfileImageViewClick;
            NewNoteImageView.Click += NoteImageViewClick;
            NoteImageView.Click += NoteImageViewClick;
            PlaceImageView.Click += PlaceImageViewClick;
            ProfileImageView.Click += ProfileImageViewClick;
            RecordLinearLayout.Click += RecordLinearLayoutClick;
            StreamImageView.Click += StreamImageViewClick;
            SwitchImageView.Click += SwitchImageViewClick;
            TaglineImageView.Click += TaglineImageViewClick;
            InfoTextView.Click += InfoTextViewClick;

            /* Touch */

            StreamRelativeLayout.Touch += SelectLinearLayoutClick;
 
            /* Focus */

            MessageEditText.FocusChange += MessageEditTextFocusChange;

            /* ListView */

            MessageListView.ItemClick += MessageListViewItemClick;
            MessageListView.ItemLongClick += MessageListViewItemLongClick;

            if ((int)Build.VERSION.SdkInt >= 23)
            {
              MessageListView.ScrollChange += MessageListViewScrollChange;
            }

            MessagingCenter.Subscribe<object, string>(this, "OnNotePage", (sender, msg) =>
            {
                RunOnUiThread(() =>
                {
                    NewNoteImageView.Visibility = App.NewNoteF ? ViewStates.Visible : ViewStates.Invisible;
                });
            });

            MessagingCenter.Subscribe<object, string>(this, "OnEventPage", (sender, msg) =>
            {
                RunOnUiThread(() =>
                {
                    NewEventImageView.Visibility = App.NewEventF ? ViewStates.Visible : ViewStates.Invisible;
                });
            });
        }

        /// <summary>
        /// Fits the pager to a 16:9 portrait frame. On screens taller than 16:9 the width is height
        /// × 9/16 and the rest becomes a right margin. Otherwise the height is width × 16/9 and the
        /// rest becomes a bottom margin. Example: 1080×2400 has ratio 2.22 &gt; 1.78, frame width
        /// 1350, margin 1080 − 1350 = −270.
        /// </summary>
        public void ShowViewPagerMargin()
        {
            double Size0 = 0;
            double Y = 0;

            ViewGroup.MarginLayoutParams ViewPagerPar = (ViewGroup.MarginLayoutParams)ShowViewPager.LayoutParameters;

            // 1.77777778 is 16/9 and 0.5625 is 9/16.
            if (AppLib.MetricDisplayRatio > 1.77777778)
            {
                Size0 = AppLib.MetricDisplayHeightPixel;
                Y = Size0 * 0.5625;

                ViewPagerPar.RightMargin = AppLib.MetricDisplayWidthPixel - (int)Y;
            }
            else
            {
                Size0 = AppLib.MetricDisplayWidthPixel;
                Y = Size0 * 1.7777777777777777;

                ViewPagerPar.BottomMargin = AppLib.MetricDisplayHeightPixel - (int)Y;
            }
        }

        /// <summary>
        /// The colour timer is static and created once, so all instances share it. Each Elapsed
        /// tick changes views from a timer thread.
        /// </summary>
        public void ColorStart()
        {
            ColorSet1();

            if (ColorTimer0 == null)
            {
                ColorTimer0 = new System.Timers.Timer(App.ColorInterval);
                ColorTimer0.Elapsed += (sender, e) =>
                {
                    ColorSet1();
                };
            }
            
            ColorTimer0.Start(); 
        }

        public void ColorStop()
        {
            if (ColorTimer0 != null)
            {
                ColorTimer0.Stop();
            }
        }

        private void ColorSet1()
        {
            AppLib.ColorSet();

            var ColorA = AppLib.ColorGet();

            var Color = ColorA.ToPlatformColor();

            LogoImageView.SetBackgroundColor(Color);
            LogoTextView.SetTextColor(Color);
            TaglineTextView2.SetTextColor(Color);
            ((GradientDrawable)ContactsTextView.Background).SetColor(Color);
            ((GradientDrawable)InfoTextView.Background).SetColor(Color);
        }
       
        /// <summary>
        /// Prepares the publisher once per app run (App.CameraBegF). If the 640×360 preview is
        /// refused, the activity is recreated up to 5 times. After that Publisher stays null and
        /// CameraChk shows the incompatibility alert.
        /// </summary>
        private void CameraBeg()
        {
            if (App.CameraBegF) { return; }

            if (App.CameraBegI >= 5)
            {
                App.CameraBegF = false;
                Publisher = null; return;
            }
            
            Publisher = new SrsPublisher(SrsCameraView0);
            Publisher.SetEncodeHandler(new SrsEncodeHandler(this));
            Publisher.SetRtmpHandler(new RtmpHandler(this));
            Publisher.SetRecordHandler(new SrsRecordHandler(this));

            // Preview and output both use 640×360 so the sent frames match the preview.
            if (!Publisher.SetPreviewResolution(640, 360))
            {
                App.CameraBegI++;

                Recreate();
            }
            else
            {
                App.CameraBegF = true;

                Publisher.SetOutputResolution(640, 360);
                Publisher.SetVideoSmoothMode();
                Publisher.SwitchCameraFace(0);
            }
        }

        /// <summary>
        /// Returns true once the camera was set up. Otherwise it shows an alert whose first button
        /// opens the support page (Menu.Go(15)).
        /// </summary>
        private bool CameraChk()
        {
            if (App.CameraBegF) { return true; }

            DisplayAlert("We're sorry! Your camera may not be compatible with Windowpane. Please try restarting.\n\nIf you continue to experience a problem, send us a message with the model and Android version of your phone and we'll provide support soon.", "Send Message", "s", "OK", "x"); 

            return false;
        }

        private void MessageCreate()
        {
            ListAdapter = new CustomListAdapter(this);

            MessageListView.Adapter = ListAdapter;
        }

        /// <summary>
        /// Chooses the screen for StreamModeF. "b" only shows the tiles again. "r", "e", "a" and
        /// "v" open the tile layout. Any other mode shows the full-size camera preview.
        /// </summary>
        private void Beg()
        {
            NewNoteImageView.Visibility = App.NewNoteF ? ViewStates.Visible : ViewStates.Invisible;
            NewEventImageView.Visibility = App.NewEventF ? ViewStates.Visible : ViewStates.Invisible;

            if (LiveLib.StreamModeF == "b")
            {
                TileVis();

                return;
            }

            if (!LiveLib.CameraRelativeLayout1F)
            {
                CameraRelativeLayout1.Visibility = ViewStates.Visible;
            }
            else
            {
                CameraRelativeLayout1.Visibility = ViewStates.Invisible;
            }

            LiveLib.PageSet(App.StreamPage0);

            // Resets the tab order so tab i shows tile i.
            for (int i = 0; i < LiveLib.TileZ; i++)
            {
                LiveLib.TabA[i] = i;
            }

            BackSet();
            TaglineImageViewClick1();

            if (LiveLib.StreamModeF == "r" | LiveLib.StreamModeF == "e"| LiveLib.StreamModeF == "a" | LiveLib.StreamModeF == "v")
            {
                TileOn1();
                return;
            }

            CameraLarge();
        }

        /// <summary>
        /// Only one of Back, Close and Menu is shown. Back shows when there is a back step
        /// (PushBackI not -1). Without one, Close shows while broadcasting and Menu otherwise.
        /// </summary>
        public void BackSet()
        {
            BackLinearLayout.Visibility = ViewStates.Invisible;
            BackImageView.Visibility = ViewStates.Invisible;
            CloseLinearLayout.Visibility = ViewStates.Invisible;
            CloseImageView.Visibility = ViewStates.Invisible;
            MenuLinearLayout.Visibility = ViewStates.Invisible;
            MenuImageView.Visibility = ViewStates.Invisible;

            if (AppLib.PushBackI == -1)
            {
                if (LiveLib.RecordF)
                {
                    CloseLinearLayout.Visibility = ViewStates.Visible;
                    CloseImageView.Visibility = ViewStates.Visible;
                }
                else
                {
                    MenuLinearLayout.Visibility = ViewStates.Visible;
                    MenuImageView.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                BackLinearLayout.Visibility = ViewStates.Visible;
                BackImageView.Visibility = ViewStates.Visible;
            }
        }
      
        /// <summary>
        /// First touch of a gesture (flag 0) collapses the chat or closes the description keyboard.
        /// Touches are then passed to the swipe detector. A recognised swipe opens notes and blocks
        /// further handling. The flag resets 500 ms after the last touch.
        /// </summary>
        protected void SelectLinearLayoutClick(object sender, View.TouchEventArgs e)
        {
            if (SelectLinearLayoutClickF == 0)
            {
                if (MessageStatusF == "a")
                {
                    MessageOpen();
                }
                else
                {
                    KeyboardClose(DescriptionEditText);
                }

                SelectLinearLayoutClickF = 1;
            }

            if (SelectLinearLayoutClickF < 2)
            {
                if (OnTouchEvent1.Touch("0", this, e))
                {
                    SelectLinearLayoutClickF = 2;

                    GoNote();
                }

                System.Threading.Tasks.Task.Delay(500).ContinueWith(t => SelectLinearLayoutClickF = 0);
            }
        }

        protected void MenuImageViewClick(object sender, System.EventArgs e)
        {
            AppLib.PushBack("s");

            Menu.GoMenu();

            GoXamarin("");
        }

        protected void BackImageViewClick(object sender, System.EventArgs e)
        {
            GoBack();
        }

        protected void CloseImageViewClick(object sender, System.EventArgs e)
        {
            StreamRecord();
        }

        /// <summary>
        /// Switches between front and back camera only when more than one camera is found. Camera2
        /// is tried first and the older Camera API second. Switch errors are ignored.
        /// </summary>
        protected void SwitchImageViewClick(object sender, System.EventArgs e)
        {
            bool b0;
            int Cams;

            new Native().HapticLight();

            if (Publisher == null || !CameraChk()) return;

            try
            {
                Cams = ((Android.Hardware.Camera2.CameraManager)GetSystemService(Android.Content.Context.CameraService)).GetCameraIdList().Length;
                b0 = true;
            }
            catch (System.Exception)
            {
                Cams = 1;
                b0 = false;
            }

            if (!b0)
            {
                try
                {
                    if ((int)Build.VERSION.SdkInt >= 9)
                    {
                        Cams = Android.Hardware.Camera.NumberOfCameras;
                        b0 = true;
                    }
                }
                catch (System.Exception)
                {

                }
            }

            if (b0 && Cams > 1)
            {
                try
                {
                    Publisher.SwitchCameraFace(Publisher.CameraId == 0 ? 1 : 0);
                }
                catch (System.Exception)
                {

                }
            }
        }

        protected void JoinLinearLayoutClick(object sender, System.EventArgs e)
        {
            if (!App.LoginF)
            {
                Menu.Login("s", -1);
                GoXamarin("");

                return;
            }

            LiveLib.JoinChkF = 0;
            JoinOn();
        }

        protected void TaglineImageViewClick(object sender, System.EventArgs e)
        {
            Local.Helpers.Settings.TaglineF = !Local.Helpers.Settings.TaglineF;

            TaglineImageViewClick1();
        }

        protected void TaglineImageViewClick1()
        {
            if (!Local.Helpers.Settings.TaglineF)
            {
                TaglineImageView.SetImageResource(Resource.Drawable.ImageTaglineOn);
                TaglineTextView.Visibility = ViewStates.Visible;
                TaglineTextView1.Visibility = ViewStates.Visible;
                TaglineTextView2.Visibility = ViewStates.Visible;
            }
            else
            {
                TaglineImageView.SetImageResource(Resource.Drawable.ImageTaglineOff);
                TaglineTextView.Visibility = ViewStates.Invisible;
                TaglineTextView1.Visibility = ViewStates.Invisible;
                TaglineTextView2.Visibility = ViewStates.Invisible;
            }
        }

        protected async void RecordLinearLayoutClick(object sender, System.EventArgs e)
        {
            if (!App.LoginF)
            {
                GoXamarin("");
                Menu.Login("s", -1);

                return;
            }

            if (await UserChk())
            {
                return;
            }

            if (DescriptionChk(DescriptionEditText.Text)) return;

            StreamRecord();
        }

        /// <summary>
        /// True means the server refused this user. ReturnA[0] is "False" and ReturnA[1] is the
        /// reason shown.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> UserChk()
        {
            List<string> ReturnA = await LiveLib.UserChk(App.UserId, "s");
            if (ReturnA != null && ReturnA.Count != 0 && ReturnA[0] == "False")
            {
                DisplayAlert(ReturnA[1]);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Descriptions with emoji or asking for hearts are refused before a broadcast starts.
        /// </summary>
        private bool DescriptionChk(string Str)
        {
            if (Lib.Lib.MiscTransSearchEmoji(Str))
            {
                EmojiAlert(); return true;
            }

            if (Lib.Lib.MiscTransSearchHeart(Str))
            {
                HeartAlert(); return true;
            }
            
            return false;
        }

        private void EmojiAlert()
        {
            DisplayAlert("Please do not include emoji's in the description.");
        }

        private void HeartAlert()
        {
            DisplayAlert("Please do not ask for hearts in the description.");
        }

        protected void InviteTextViewClick(object sender, System.EventArgs e)
        {
            AppLib.PushBack("s");

            Menu.GoInvite();

            GoXamarin("");
        }

        protected void ContactsTextViewClick(object sender, System.EventArgs e)
        {
            new Native().HapticLight();
            
            if (!App.LoginF)
            {
                GoXamarin("");
                Menu.Login("s", -1);

                return;
            }

            AppLib.PushBack("s");

            Menu.Go(7);

            GoXamarin("");
        }

        protected void HashTextViewClick(object sender, System.EventArgs e)
        {
            new Native().HapticLight();

            if (!App.LoginF)
            {
                GoXamarin("");
                Menu.Login("s", -1);

                return;
            }

            AppLib.PushBack("s");

            Menu.Go(14);

            GoXamarin("");
        }

        /// <summary>
        /// The "Description" placeholder is cleared on first touch. The touch is left unhandled so
        /// the field still focuses and places the cursor.
        /// </summary>
        protected void DescriptionEditTextTouch(object sender, View.TouchEventArgs e)
        {
            if (DescriptionEditText.Text == "Description")
            {
                DescriptionEditText.Text = "";
            }

            DescriptionEditText.SetCursorVisible(true);

            e.Handled = false;
        }

        protected void DescriptionEditTextClick(object s, EventArgs e)
        {
            if (DescriptionEditText.Text == "Description")
            {
                DescriptionEditText.Text = "";
            }

            DescriptionEditText.SetCursorVisible(true);
        }

        /// <summary>
        /// An empty string is sent to the edit page instead of the placeholder. The edited text
        /// comes back through AppLib.ReturnString0, and Select reads it.
        /// </summary>
        protected void DescriptionImageViewClick(object sender, System.EventArgs e)
        {
            if (DescriptionEditText.Text == "Description") DescriptionEditText.Text = "";

            AppLib.ReturnString0 = null;
            AppLib.PushBack("q");

            Menu.GoEdit("", DescriptionEditText.Text);
           
            GoXamarin("");
        }

        protected void StreamImageViewClick(object sender, System.EventArgs e)
        {

            ShowViewPager0.End("e");
            StreamRecordOff(true, true);
        }

        protected void NoteImageViewClick(object sender, System.EventArgs e)
        {
            GoNote();
        }

        protected void PlaceImageViewClick(object sender, System.EventArgs e)
        {
            GoXamarin("");
            Menu.GoTabbar(2);
        }

        protected void ProfileImageViewClick(object sender, System.EventArgs e)
        {
            GoXamarin("");
            Menu.GoTabbar(3);
        }

        protected void MessageRelativeLayoutClick(object sender, System.EventArgs e)
        {
            MessageOpen();
        }

        protected bool MessageListViewTouch(object s, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Move) return false;

            if (e.Event.Action == MotionEventActions.Up)
            {
                MessageOpen();
            }

            return true;
        }

        protected void MessageListViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (MessageStatusF == "a")
            {
                MessageOpen();
                return;
            }

            if (LiveLib.RecordF) return;

            try
            {
                var Item = ListAdapter.ListMessage[e.Position];

                if (Item != null && Item.UserId != null && Item.UserId != "")
                {
                    GoProfileModal(Item.UserId, "p", "", "", "", 0);
                }
            }
            catch
            {
            }
        }

        protected void MessageListViewItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            if (LiveLib.RecordF) return;

            try
            {
                var Item = ListAdapter.ListMessage[e.Position];

                if (Item != null && Item.UserId != null && Item.UserId != "")
                {
                    MessageEditTextUserName(Item.UserName);
                }
            }
            catch
            {
            }
        }

        protected async void MessageListViewScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            TimerScroll(true);
        }

        protected void MessageEditTextClick(object s, EventArgs e)
        {
            MessageActive();
            MessageEditText.SetCursorVisible(true);
        }

        protected void MessageEditTextFocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                MessageActive();
                MessageEditText.SetCursorVisible(true);
            }
        }

        /// <summary>
        /// With the chat closed it opens tall ("h"). While typing it goes back to read-only. When
        /// open it toggles tall to low, and low to closed.
        /// </summary>
        protected void MessageCloseImageViewClick(object sender, System.EventArgs e)
        {
            if (MessageStatusF == "c")
            {
                MessageHeightF = "h";

                MessageOpen();

                return;
            }
            else if (MessageStatusF == "a")
            {
                MessageOpen();
                return;
            }

            if (MessageHeightF == "l")
            {
                MessageClose();
            }
            else
            {
                MessageHeightF = "l";

                MessageDisplay();
            }
        }

        /// <summary>
        /// Only the chat owner can toggle locks. The alert shows the state being left, since the
        /// server call toggles it afterwards.
        /// </summary>
        protected async void MessageLockImageViewClick(object sender, System.EventArgs e)
        {
            if (LiveLib.ChatA == null)
            {
                return;
            }

            if (LiveLib.ChatA.UserId == App.UserId)
            {
                if (LiveLib.ChatA.MessageLockF == "l")
                {
                    DisplayAlert("Messages unlocked", "OK", "");
                }
                else
                {
                    DisplayAlert("Messages locked", "OK", "");
                }

                await LiveLib.MessageLock(LiveLib.ChatId);
                MiscUpd1();

                return;
            }
        }

        protected async void JoinLockImageViewClick(object sender, System.EventArgs e)
        {
            if (LiveLib.ChatA == null)
            {
                return;
            }

            if (LiveLib.ChatA.UserId == App.UserId)
            {
                await LiveLib.JoinLock(LiveLib.ChatId);
                MiscUpd1();

                return;
            }
        }

        protected void MessageSendImageViewClick(object sender, System.EventArgs e)
        {
            if (!App.LoginF)
            {
                GoXamarin("");
                Menu.Login("x", -1);

                return;
            }

            if (MessageStatusF == "c")
            {
                MessageOpen();
                return;
            }

            MessageSend();
        }

        /// <summary>
        /// The message is sent only when the loaded messages belong to the current chat and, in
        /// pager mode, to the visible page. It is shown in the list before the server call, so it
        /// appears at once.
        /// </summary>
        private async System.Threading.Tasks.Task MessageAdd(string Comment, string MessageInfoF)
        {
            if (LiveLib.ChatA.ChatId != LiveLib.ChatId_ChatMessageGet)
            {
                DisplayAlert("Message error.");
                return;
            }

            if (TileShowF == "s")
            {
                if (LiveLib.ChatA.ChatId != ShowViewPager0.Pages[1].ChatId)
                {
                    DisplayAlert("Message error.");
                    return;
                }
            }

            MessageAdd1(Comment, MessageInfoF);

            await LiveLib.MessageAdd(LiveLib.ChatA.ChatId, LiveLib.ChatA.UserId, App.UserId, App.UserName, App.UserPhoto, Comment, MessageInfoF);
        }

        /// <summary>
        /// "m" is a user message with sender details. Anything else is an info line without a
        /// sender. A closed chat shows the new count, an open one is resized.
        /// </summary>
        private void MessageAdd1(string Comment, string MessageInfoF)
        {
            if (MessageInfoF == "m")
            {
                ListAdapter.ListAdd(App.UserId, App.UserName, App.UserPhoto, Comment, "m", -1);
            }
            else
            {
                ListAdapter.ListAdd("", "", "", Comment, "i", -1);
            }

            if (MessageStatusF == "c")
            {
                MessageCount();
            }
            else
            {
                MessageDisplay();
            }

            MessageScroll();
        }

        private void MessageSend()
        {
            if (!MessageEmpty())
            {
                MessageAdd(MessageEditText.Text, "m");
                MessageEditText.Text = "";
            }
        }

        /// <summary>
        /// Puts the chat into typing mode ("a"). A locked chat (MessageLockF "l") or a collapsed
        /// one is opened read-only instead. The tab bar is hidden while typing.
        /// </summary>
        private void MessageActive()
        {
            try
            {
                if (MessageRelativeLayout == null || MessageEditText == null || TabbarLinearLayout == null || LiveLib.ChatA == null)
                {
                    return;
                }

                if (MessageStatusF == "a")
                {
                    return;
                }

                if (MessageStatusF == "c" || LiveLib.ChatA.MessageLockF == "l")
                {
             
                    MessageStatusF = "c";

                    MessageOpen();
  
                    return;
                }

                MessageStatusF = "a";

                RelativeLayout.LayoutParams MessageRelativeLayoutPar = (RelativeLayout.LayoutParams)MessageRelativeLayout.LayoutParameters;
                if (MessageRelativeLayoutPar == null)
                {
                    return;
                }

                MessageRelativeLayoutPar.Height = MessageListViewHeight();

                MessageRelativeLayout.LayoutParameters = MessageRelativeLayoutPar;

                TabbarLinearLayout.Visibility = ViewStates.Invisible;

                MiscUpd1();
                 
                if (MessageEmpty())
                {
                    MessageEditText.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the chat read-only ("o"). The keyboard closes, the new-message mark clears and the
        /// seen count is stored for this chat. An empty, unlocked input shows the "Add a message"
        /// hint.
        /// </summary>
        private void MessageOpen()
        {
            try
            {
                if (MessageRelativeLayout == null || MessageEditText == null || TabbarLinearLayout == null || LiveLib.ChatA == null)
                {
                    return;
                }

                if (MessageStatusF == "o")
                {
                    return;
                }

                MessageStatusF = "o";

                KeyboardClose(MessageEditText);

                MessageHide(false);
            
                MessageColor(false);

                RelativeLayout.LayoutParams MessageRelativeLayoutPar = (RelativeLayout.LayoutParams)MessageRelativeLayout.LayoutParameters;
                if (MessageRelativeLayoutPar == null)
                {
                    return;
                }

                MessageRelativeLayoutPar.Height = MessageListViewHeight();
                MessageRelativeLayoutPar.BottomMargin = AppLib.ConvertPxDp(50);

                MessageRelativeLayout.LayoutParameters = MessageRelativeLayoutPar;

                MessageEditText.ClearFocus();

                // ClearFocus can move focus back to the input. The tab bar is shown only when
                // focus really left.
                if (!MessageEditText.HasFocus)
                {
                    TabbarLinearLayout.Visibility = ViewStates.Visible;
                }

                MessageNewF = "";

                LiveLib.NoteList[LiveLib.Index].NewMessageImage = "";
                
                if (LiveLib.ChatA.ChatId != null)
                {
                    ChatHash.Set(LiveLib.ChatA.ChatId, LiveLib.ChatA.MessageCount);
                }
                
                MiscUpd1();

                if (MessageEmpty() && LiveLib.ChatA.MessageLockF == "u")
                {
                    MessageEditText.Text = "Add a message";
                }
            }
            catch
            {
            }
        }
 
        public void MessageClose()
        {
            MessageClose1();
            MessageCount();
        }

        /// <summary>
        /// Collapses the chat to a 40 dp bar above the 50 dp tab bar.
        /// </summary>
        public void MessageClose1()
        {
            MessageStatusF = "c";

            KeyboardClose(MessageEditText);

            MessageHide(true);

            MessageColor(false);

            RelativeLayout.LayoutParams MessageRelativeLayoutPar = (RelativeLayout.LayoutParams)MessageRelativeLayout.LayoutParameters;

            MessageRelativeLayoutPar.Height = AppLib.ConvertPxDp(40);
            MessageRelativeLayoutPar.BottomMargin = AppLib.ConvertPxDp(50);

            MessageRelativeLayout.LayoutParameters = MessageRelativeLayoutPar;

            TabbarLinearLayout.Visibility = ViewStates.Visible;

            MiscUpd1();
        }

        private void MessageDisplay()
        {
            MessageHide(true);

            RelativeLayout.LayoutParams MessageRelativeLayoutPar = (RelativeLayout.LayoutParams)MessageRelativeLayout.LayoutParameters;
            MessageRelativeLayoutPar.Height = MessageListViewHeight();

            MessageRelativeLayout.LayoutParameters = MessageRelativeLayoutPar;

            MiscUpd1();
        }

        /// <summary>
        /// In pager mode, hides the page's date label when an open chat with more than 4 messages
        /// is tall or has the keyboard up, so the two do not overlap.
        /// </summary>
        private void MessageHide(bool Visible)
        {
            if (ShowViewPager.Visibility != ViewStates.Visible) return;

            if (ShowViewPager0.Pages.Count < 2) return;
            if (ShowViewPager0.Pages[1] == null) return;
            if (ShowViewPager0.Pages[1].LabelView == null) return;

            if (!Visible && ListAdapter.Count > 4)
            {
                if (MessageHeightF == "h" || KeyboardChk(MessageEditText))
                {
                    ShowViewPager0.Pages[1].LabelView.Visibility = ViewStates.Invisible;
                }
            }
        }

        private void MessageColor(bool Visible)
        {
            string Color;

            if (Visible)
            {
                Color = "#aaf0f0f0";
            }
            else
            {
                Color = "#88f0f0f0";
            }

            MessageEditText.SetBackgroundColor(Android.Graphics.Color.ParseColor(Color));
        }

        /// <summary>
        /// An empty input shows the message count as text: "No Messages", "1 Message" or "N
        /// Messages".
        /// </summary>
        private void MessageCount()
        {
            if (MessageEmpty())
            {
                if (ListAdapter == null) return;

                int ListCount = ListAdapter.Count;

                switch (ListCount)
                {
                    case 0:
                        MessageEditText.Text = "No Messages";
                        break;

                    case 1:
                        MessageEditText.Text = "1 Message";
                        break;

                    default:
                        MessageEditText.Text = ListAdapter.Count.ToString() + " Messages";
                        break;
                }
            }
        }

        /// <summary>
        /// Chat height is the sum of each message's measured text height plus 19 dp, plus 40 dp for
        /// the input. It is capped at the full screen height when MessageHeightF is "h" and one
        /// third of it otherwise. A row that cannot be measured counts as 57.
        /// </summary>
        private int MessageListViewHeight()
        {
            int Height;
            int HeightSum;
            int MaxSize;

            // Text width is the screen width minus 114 dp for the side controls.
            int Width = AppLib.ConvertPxDp(AppLib.MetricDisplayWidth - 114);

            int HeightMargin = 0;
            float Height0 = 0;

            MaxSize = AppLib.ConvertPxDp(19);

            if (MessageHeightF == "h")
            {
                HeightSum = AppLib.ConvertPxDp(AppLib.MetricDisplayHeight);
            }
            else
            {
                HeightSum = AppLib.ConvertPxDp(AppLib.MetricDisplayHeight) / 3;
            }

            for (int i = 0; i < ListAdapter.Count; i++)
            {
                try
                {
                    Height0 = AndroidLib.StrHeight(((TextView)ListAdapter.GetView(i, null, MessageListView).FindViewById(Resource.Id.itemTextView)).Text, Width - 10, 99999999, 14, Resources.DisplayMetrics.Density);
                }
                catch
                {
                    Height0 = 57;
                }

                HeightMargin += ((int)Height0 + MaxSize);
            }

            Height = HeightMargin + AppLib.ConvertPxDp(40);
            if (Height > HeightSum)
            {
                Height = HeightSum;
            }

            return Height;
        }

        /// <summary>
        /// Hint, count and empty texts all count as an empty input. Any text containing "Message"
        /// counts too, so a typed message with that word is treated as empty.
        /// </summary>
        private bool MessageEmpty()
        {
            return MessageEditText.Text == "" || MessageEditText.Text == "Add a message" || !(MessageEditText.Text.IndexOf("Message") == -1);
        }

        public void MessageEditTextUserName(string Text)
        {
            string UserName = "@" + Text;

            string Message;

            if (MessageEmpty())
            {
                Message = "";
            }
            else
            {
                Message = MessageEditText.Text.Trim();
                if (Message.IndexOf(UserName) != -1)
                {
                    return;
                }

                UserName = " " + UserName;
            }

            MessageEditText.Text = Message + UserName + " ";
        }

        protected void OnEncoderSwitch(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Order matters. A notification tap first selects the chat to open. The camera layout is
        /// shrunk before Beg and StreamBeg, which choose what to show for StreamModeF.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            ColorStart();

            if (App.NotificationReceivedOpenedF == "o" && App.NotificationData != "")
            {
                LiveLib.StreamModeF = "a";
                LiveLib.ChatId = App.NotificationData;

                App.NotificationData = "";
                App.NotificationReceivedOpenedF = "";
            }

            CameraHide();
            Beg();
            StreamBeg();
        }

        /// <summary>
        /// Pager players always stop. The broadcast keeps running only when the last back step is
        /// "s", "b", "x" or "q", i.e. when another screen was pushed from here. Any other pause
        /// ends it.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();

            ColorStop();

            string PopBackF = AppLib.PopBackChk();
            ShowViewPager0.End("p");

            if (PopBackF != "s" && PopBackF != "b" && PopBackF != "x" && PopBackF != "q")
            {
                StreamRecordOff(false, true);
            }
        }

        /// <summary>
        /// Unhooks the record button and stops publishing and the camera when the activity is
        /// destroyed.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            RecordLinearLayout.Click -= RecordLinearLayoutClick;
            PublishStop();
            CameraStop();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
        }

        private void ShowShortToast(string message)
        {
        }

        private void HandleException(Java.Lang.Exception e)
        {
        }

        public void OnRtmpConnecting(string message)
        {
            ShowShortToast(message);
        }

        public void OnRtmpConnected(string message)
        {
            ShowShortToast(message);
        }

        public void OnRtmpVideoStreaming() { }
        public void OnRtmpAudioStreaming() { }

        public void OnRtmpStopped()
        {
            ShowShortToast("Stopped");
        }

        public void OnRtmpDisconnected()
        {
            ShowShortToast("Disconnected");
        }

        public void OnRtmpVideoFpsChanged(double fps)
        {
            System.Console.WriteLine(string.Format("Output Fps: {0}", fps));
        }

        public void OnRtmpVideoBitrateChanged(double bitrate)
        {
            int rate = (int)bitrate;
            if ((rate / 1000) > 0)
            {
                System.Console.WriteLine(string.Format("Audio bitrate: {0} kbps", bitrate / 1000));
            }
            else
            {
                System.Console.WriteLine(string.Format("Audio bitrate: {0} bps", rate));
            }
        }

        public void OnRtmpAudioBitrateChanged(double bitrate)
        {
            int rate = (int)bitrate;
            if ((rate / 1000) > 0)
            {
                System.Console.WriteLine(string.Format("Video bitrate: {0} kbps", bitrate / 1000));
            }
            else
            {
                System.Console.WriteLine(string.Format("Video bitrate: {0} bps", rate));
            }
        }

        public void OnNetworkWeak()
        {
        }

        public void OnNetworkResume()
        {
        }

        public void OnRecordPause()
        {
            ShowShortToast("Record paused");
        }

        public void OnRecordResume()
        {
            ShowShortToast("Record resumed");
        }

        public void OnRecordStarted(string msg)
        {
            ShowShortToast("Recording file: " + msg);
        }

        public void OnRecordFinished(string msg)
        {
            ShowShortToast("MP4 file saved: " + msg);
        }

        public void OnRecordIOException(IOException e)
        {
            HandleException(e);
        }

        public void OnRecordIllegalArgumentException(IllegalArgumentException e)
        {
            HandleException(e);
        }

        public void OnRtmpIllegalArgumentException(IllegalArgumentException e)
        {
            OnException();
        }

        public void OnRtmpIllegalStateException(IllegalStateException e)
        {
            OnException();
        }

        public void OnEncodeIllegalArgumentException(IllegalArgumentException e)
        {
            OnException();
        }

        public void OnRtmpIOException(IOException p0)
        {
            OnException();
        }

        public void OnRtmpSocketException(Java.Net.SocketException p0)
        {
            OnException();
        }

        /// <summary>
        /// Called from the library's error callbacks. It marks the start attempt as failed and asks
        /// the watchdog to restart.
        /// </summary>
        public void OnException()
        {
            LiveLib.StreamRecordOnStartF = false;
            LiveLib.ChatChk1F++;
        }

        public void GoNote()
        {
            if (App.StreamPage0.Content == null)
            {
                Snapshot1();
            }
            
            GoXamarin("");
            Menu.GoTabbar(1);
        }

        /// <summary>
        /// Shows a profile over the stream. A snapshot of the current page is kept as a
        /// placeholder, pager playback pauses, and the list position is remembered. With MenuF "m"
        /// the profile menu opens for the chat.
        /// </summary>
        public void GoProfileModal(string UserId, string ModalF, string HashName, string MenuF, string ChatId, int ServerId)
        {
            try
            {
                Snapshot0();

                if (ShowViewPager.Visibility == ViewStates.Visible)
                {
                    if (ShowViewPager0.Pages.Count > 1 && ShowViewPager0.Pages[1] != null && ShowViewPager0.Pages[1].PlayerE != null)
                    {
                        ShowViewPager0.Pages[1].PlayerE.PlayWhenReady = false;
                    }

                    if (ShowViewPager0.Page0 == App.NotePage0)
                    {
                        LiveLib.NoteListIndex = LiveLib.Index;
                    }
                }

                RunOnUiThread(() => ((MasterDetailPage)App.Menu0).Detail = App.ProfileCarousel0);
                RunOnUiThread(() => ((MultiPage<ContentPage>)App.ProfileCarousel0).CurrentPage = App.SnapshotPage0);

                AppLib.PushBack1("b");

                GoXamarin("m");

                RunOnUiThread(() =>
                {
                    GoProfileModal1(UserId, ModalF, HashName);
                    ((MultiPage<ContentPage>)App.ProfileCarousel0).CurrentPage = ((MultiPage<ContentPage>)App.ProfileCarousel0).Children[1];
                    ((MasterDetailPage)App.Menu0).Detail.Focus();

                    App.ProfilePage1.OnAppearing1();

                    if (MenuF == "m")
                    {
                        App.ProfilePage1.NameMenuImageTapped1(MenuF, ChatId, ServerId);
                    }
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// The profile page is rebuilt only when the user changes. A repeat tap on the same user
        /// keeps the existing page. "h" also loads that hashtag's note list.
        /// </summary>
        public void GoProfileModal1(string UserId, string ModalF, string HashName)
        {
            if (UserId == LiveLib.GoProfileModalUserId) return;

            LiveLib.GoProfileModalUserId = UserId;

            RunOnUiThread(() =>
            {
                ((MultiPage<ContentPage>)App.ProfileCarousel0).Children[1] = new ProfilePage(ModalF);
                ((ProfilePage)((MultiPage<ContentPage>)App.ProfileCarousel0).Children[1]).Beg(UserId, true, HashName);
                App.ProfilePage1 = (ProfilePage)((MultiPage<ContentPage>)App.ProfileCarousel0).Children[1];

                if (ModalF == "h")
                {
                    ((ProfilePage)((MultiPage<ContentPage>)App.ProfileCarousel0).Children[1]).NoteListGet(true);
                }
            });
        }

        public void Snapshot0()
        {
            ImageView View = new ImageView(this);

            // Uses the bitmap already held by the page's surface. SurfaceView content cannot be
            // read from the drawing cache.
            Bitmap BitmapA = ShowViewPager0.Pages[1].SurfaceView0.Bitmap;

            View.SetImageBitmap(BitmapA);

            App.SnapshotPage0.Content = View.ToView();
        }

        /// <summary>
        /// Captures the stream area through the drawing cache and passes it to the stream page as a
        /// JPEG-style byte array at quality 100 when that page has no content yet.
        /// </summary>
        public void Snapshot1()
        {
            StreamRelativeLayout.DrawingCacheEnabled = true;
            Bitmap BitmapA = Bitmap.CreateBitmap(StreamRelativeLayout.DrawingCache);
            StreamRelativeLayout.DrawingCacheEnabled = false;

            App.StreamPage0.Snapshot(AndroidLib.ConvertByteBitmap(BitmapA, 100));
        }

        private void GoXamarinPage()
        {
            AppLib.PushBack("b");

            var Page0 = new BlankPage();

            ((MasterDetailPage)App.Menu0).Detail.Navigation.PushModalAsync(Page0);
            ((MasterDetailPage)App.Menu0).Detail.Focus();

            GoXamarin("");
        }

        /// <summary>
        /// Returns to the Forms activity. Unless ModalF is "m", the detail page is first reset to
        /// the main carousel. ReorderToFront brings the existing activity forward instead of
        /// creating a new one.
        /// </summary>
        private void GoXamarin(string ModalF)
        {
            if (ModalF != "m")
            {
                ((MasterDetailPage)App.Menu0).Detail = App.MainCarousel0;
            }

            var intent = new Intent(this, typeof(MainActivity));
            intent.AddFlags(ActivityFlags.ReorderToFront);
            StartActivity(intent);
        }

        /// <summary>
        /// Back-step codes: "t" leaves fullscreen or the open tile, "n"/"x" go to notes, "c" ends
        /// the camera and goes to places, "p" goes to the profile. "z" and "m" clear all back steps
        /// and modals and then show the main or profile carousel. With no step the broadcast ends.
        /// </summary>
        public void GoBack()
        {
            switch (AppLib.PopBack())
            {
                case "t": //LiveLib.TileIOpen
                    if (LiveLib.TileIOpen != -1)
                    {
                        // Fullscreen (2) drops to open (1) before the open tile is shown in the
                        // grid again.
                        if (LiveLib.TileA[LiveLib.TileIOpen].s == 2)
                        {
                            LiveLib.TileA[LiveLib.TileIOpen].s = 1;
                        }
                        if (LiveLib.RecordF && LiveLib.TileIOpen == 0)
                        {
                            TileLabelUpd(0, LiveLib.TileA[0].s);
                        }

                        VideoOff(LiveLib.TileIOpen);
                    }
                    TileOn();

                    break;

                case "n":  //Note
                    Menu.GoTabbar(1);
                    GoXamarin("");

                    break;

                case "c": //Camera
                    StreamRecordOff(false, false);
                    Menu.GoTabbar(2);
                    GoXamarin("");

                    break;

                case "p": //Profile
                    Menu.GoTabbar(3);
                    GoXamarin("");

                    break;

                case "x": //Xamarin.Forms
                    Menu.GoTabbar(1);
                    GoXamarin("");

                    break;

                case "z": //Xamarin.Forms and Back
                    AppLib.PopBackAll();
                    Menu.PopModalAsyncAll();

                    ((MasterDetailPage)App.Menu0).Detail = App.MainCarousel0;
                    GoXamarin("");

                    break;

                case "m": //Xamarin.Forms and Profile
                    AppLib.PopBackAll();
                    Menu.PopModalAsyncAll();

                    ((MasterDetailPage)App.Menu0).Detail = App.ProfileCarousel0;
                    GoXamarin("m");

                    break;

                default:
                    StreamRecordOff(true, false);
                    break;
            }
        }

        /// <summary>
        /// Starts the mode set by StreamModeF. "r"/"e" broadcast, "a"/"v" open the pager, and "b"
        /// resumes the pager. Anything else ends a broadcast and shows the idle camera.
        /// </summary>
        private void StreamBeg()
        {
            switch (LiveLib.StreamModeF)
            {
                case "r": //record
                case "e": //edit
                    LiveLib.ChatChkF = 0;
                    StreamRecordOn(LiveLib.StreamModeF);
                    break;

                case "a": //active local
                    ShowOn();
                    ShowBeg("a");

                    break;

                case "v": //view local
                    ShowOn();
                    ShowBeg("v");

                    break;

                case "b": //note
                    // "b" resumes the page that was playing when it comes from the note list.
                    // Otherwise the pager is rebuilt at the remembered list position.
                    if (ShowViewPager.Visibility == ViewStates.Visible)
                    {
                        if (ShowViewPager0.Page0 == App.NotePage0)
                        {
                            if (ShowViewPager0.Pages.Count > 1 && ShowViewPager0.Pages[1] != null && ShowViewPager0.Pages[1].PlayerE != null)
                            {
                                LiveLib.PageGet();
                                ShowViewPager0.Pages[1].Play(true);
                            }
                        }
                        else if (ShowViewPager0 != null && this != null && Android.App.Application.Context != null)
                        {
                            ShowViewPager0.Beg(this, Android.App.Application.Context, "v", LiveLib.NoteListIndex);
                        }
                    }

                    break;

                default:
                    StreamRecordOff(true, false);
                    break;
            }
        }

        /// <summary>
        /// Guard against double taps. StreamRecordF stays set until the start check, an error or
        /// StreamRecordOff clears it. The same button starts or ends a broadcast.
        /// </summary>
        private void StreamRecord()
        {
            if (StreamRecordF) return;
            StreamRecordF = true;

            new Native().HapticLight();

            LiveLib.CameraRelativeLayout1F = true;

            if (!LiveLib.RecordF)
            {
                LiveLib.ChatChkF = 0;
                StreamRecordOn("r");
            }
            else
            {
                StreamRecordOff(true, true);
            }
        }

        /// <summary>
        /// Starts a broadcast. It clears the back stack, checks the camera, picks the encoder,
        /// makes a new 8-character chat id and registers the chat with the description. After 5 s
        /// ChatChk checks that the stream arrived.
        /// </summary>
        private async System.Threading.Tasks.Task StreamRecordOn(string StreamModeF)
        {
            AppLib.PopBackAll();

            if (!CameraChk()) return;

            EncodeChk();

            RecordLinearLayout.SetBackgroundResource(Resource.Drawable.ImageStreamClose);

            LiveLib.ChatId = MyMiscCrypto.CreateKey1(8);

            string Description;

            // "Description" is the placeholder text and is sent as an empty description.
            if (DescriptionEditText.Text == "Description")
            {
                Description = "";
            }
            else
            {
                Description = DescriptionEditText.Text;
            }

            if (StreamModeF == "r")
            {
                LiveLib.GuestGet(App.PlacePage0);
            }

            List<string> ReturnA = await LiveLib.ChatBeg(LiveLib.ChatId, Description);
            // ReturnA[3] is the RTMP base and ReturnA[4] is the title shown above the stream.
            if (ReturnA != null && ReturnA.Count != 0 && ReturnA[0] != "Error")
            {
                UrlRtmp = ReturnA[3];
                TitleTextView.Text = ReturnA[4];

                StreamRecordOn1(); 
            }
            else
            {
                StreamRecordOff(true, false);
                DisplayAlert("Connection error. Please try again.");

                return;
            }

            await ChatChkDelay();
        }

        private void StreamRecordRetry()
        {
            StreamRecordOn1();
        }

        /// <summary>
        /// Counts every attempt. Every 40th attempt keeps the current encoder, so the hardware
        /// encoder is tried again now and then. Otherwise it switches to the software encoder after
        /// more than 10 stored hardware failures, or after more than one failed check in this
        /// session.
        /// </summary>
        private void EncodeChk()
        {
            // The attempt counter is stored in settings, so the every-40th rule continues across
            // app runs.
            Local.Helpers.Settings.ConnectionCountTry++;
            if (Local.Helpers.Settings.ConnectionCountTry % 40 == 0) return;

            if (Local.Helpers.Settings.ConnectionCountFail > 10 | LiveLib.ChatChkF > 1 || LiveLib.JoinChkF > 1)
            {
                Publisher.SwitchToSoftEncoder();
            }
        }

        private async System.Threading.Tasks.Task ChatChkDelay()
        {
            await System.Threading.Tasks.Task.Delay(5 * 1000);

            ChatChk();
        }

        /// <summary>
        /// Checks with the server that the broadcast is received. On success the hardware failure
        /// count is reset and the once-a-second watchdog starts. On failure the broadcast is
        /// restarted up to 3 times, and then it stops with an error.
        /// </summary>
        private async void ChatChk()
        {
            if (!LiveLib.RecordF)
            {
                StreamRecordF = false;

                return;
            }

            if (Publisher == null)
            {
                ChatChkError();
                return;
            }

            List<string> ReturnA = await LiveLib.ChatChk(LiveLib.ChatId, App.UserId, Publisher.IsSoftEncoder ? "s" : "h");
            if (ReturnA != null && ReturnA.Count != 0 && ReturnA[0] == "True")
            {
                StreamRecordF = false;
                
                // Only hardware-encoder results change ConnectionCountFail, so a working software
                // encoder does not clear the history.
                if (!Publisher.IsSoftEncoder)
                {
                    Local.Helpers.Settings.ConnectionCountFail = 0;
                }

                LiveLib.ChatChk1F = 0;

                await ChatChk1Delay();
            }
            else
            {
                if (LiveLib.ChatChkF < 3)
                {
                    LiveLib.ChatChkF++;

                    if (!Publisher.IsSoftEncoder)
                    {
                        Local.Helpers.Settings.ConnectionCountFail++;
                    }

                    StreamRecordOff(false, false);
                    await StreamRecordOn("r");
                }
                else
                {
                    ChatChkError();
                }
            }
        }

        private void ChatChkError()
        {
            StreamRecordOff(true, false);
            DisplayAlert("Connection error. Please try again.");
            StreamRecordF = false;
        }

        /// <summary>
        /// Runs every second while recording. It stops on its own once RecordF is false.
        /// </summary>
        private async System.Threading.Tasks.Task ChatChk1Delay()
        {
            if (!LiveLib.RecordF) return;

            await System.Threading.Tasks.Task.Delay(1 * 1000);

            ChatChk1();

            await ChatChk1Delay();
        }

        /// <summary>
        /// A positive ChatChk1F means an RTMP or encoder error was reported by OnException since
        /// the last tick. The publisher and camera are stopped and publishing starts again on the
        /// same chat.
        /// </summary>
        private void ChatChk1()
        {
            if (LiveLib.ChatChk1F > 0)
            {
                LiveLib.ChatChk1F = 0;

                PublishStop();
                CameraStop();
                StreamRecordRetry();
            }
        }

        private void StreamRecordOn1()
        {
            LiveLib.RecordF = true;
            LiveLib.RecordF1 = true;
            LiveLib.TileBegF = false;

            TileOn();

            if (!StreamRecordOnStart())
            {
                StreamRecordOff(true, false);
            }
            else
            {
                StreamRecordViewImage(true);
                StreamOn(true);
            }
        }

        /// <summary>
        /// Starts publishing up to 20 times, 500 ms apart, so about 10 s at most. The flag is set
        /// before each try. PublishStart clears it when the server check fails, and OnException
        /// clears it on RTMP or encoder errors.
        /// </summary>
        private bool StreamRecordOnStart()
        {
            bool OkF = false;

            for (int i = 0; i < 20; i++)
            {
                LiveLib.StreamRecordOnStartF = true;

                try
                {
                    PublishStart();

                    if (LiveLib.StreamRecordOnStartF)
                    {
                        OkF = true;
                        break;
                    }

                    Java.Lang.Thread.Sleep(500);
                }
                catch
                {
                    Java.Lang.Thread.Sleep(500);
                }
            }

            return OkF;
        }

        /// <summary>
        /// The server is checked before publishing. The publish URL is built from the RTMP base
        /// returned by ChatBeg.
        /// </summary>
        private async void PublishStart()
        {
            try
            {
                if (Publisher != null && App.CameraBegF)
                {
                    if (await LiveLib.ServerChk())
                    {
                        Publisher.StartPublish(UrlRtmpGet());
                        Publisher.StartCamera();
                    }
                    else
                    {
                       LiveLib.StreamRecordOnStartF = false;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        private void PublishStop()
        {
            try
            {
                if (Publisher != null && App.CameraBegF)
                {
                    Publisher.StopPublish();
                }
            }
            catch
            {

            }
        }

        private void CameraStart()
        {
            try
            {
                if (Publisher != null && App.CameraBegF)
                {
                    Publisher.StartCamera();
                }
            }
            catch
            {

            }
        }

        private void CameraStop()
        {
            try
            {
                if (Publisher != null && App.CameraBegF)
                {
                    Publisher.StopCamera();
                }
            }
            catch
            {

            }
        }

        private string UrlRtmpGet()
        {
            return UrlRtmp + "/" + LiveLib.ChatId + "_" + App.UserId;
        }

        /// <summary>
        /// Ends a broadcast or view. StreamF true keeps the camera preview and returns to the idle
        /// camera screen. False stops the camera. SelectF also clears the audience selection and
        /// the description.
        /// </summary>
        private async void StreamRecordOff(bool StreamF, bool SelectF)
        {
            RecordLinearLayout.SetBackgroundResource(Resource.Drawable.ImageStreamOpen);

            // Timers are stopped before RecordF changes so refresh ticks do not see a half-ended
            // broadcast.
            await TimerMain(false);

            LiveLib.RecordF = false;

            try
            {
                PublishStop();
            }
            catch
            {

            }

            try
            {
                if (StreamF)
                {
                    CameraStart();
                }
                else
                {
                    CameraStop();
                }
            }
            catch { }

            StreamRecordViewImage(false);
            TileEnd();

            if (SelectF)
            {
                try
                {
                    App.PlacePage0.SelectAll(false);
                    DescriptionEditText.Text = "Description";
                }
                catch
                {

                }
            }

            if (StreamF)
            {
                StreamOff(true);
            }

            StreamRecordF = false;
        }

        private void StreamRecordViewImage(bool OnOffF)
        {
            ImageView ImageView0 = CameraRelativeLayout.FindViewById(4) as ImageView;
            if (ImageView0 != null)
            {
                StreamRecordViewImage1(ImageView0, OnOffF);
            }
        }

        /// <summary>
        /// Starts or stops the blinking badge. A new broadcast first shows the record image. After
        /// 65 s StreamRecordViewImageDelay changes it to the live image if still recording.
        /// </summary>
        private void StreamRecordViewImage1(ImageView v0, bool OnOffF)
        {
            if (v0 == null) return;

            if (OnOffF)
            {
                v0.SetBackgroundResource(LiveLib.RecordF1 ? Resource.Drawable.ImageTileRecordOn : Resource.Drawable.ImageTileLive);

                System.Threading.Tasks.Task.Delay(65000).ContinueWith(t => StreamRecordViewImageDelay(v0));
            }

            TimerBlinkImageView(v0, OnOffF);
        }

        private void StreamRecordViewImageDelay(ImageView v0)
        {
            if (!LiveLib.RecordF) return;

            LiveLib.RecordF1 = false;
            
            if (v0 != null)
            {
                RunOnUiThread(() => { v0.SetBackgroundResource(Resource.Drawable.ImageTileLive); });
            }
        }

        private async void ViewOn()
        {
            LiveLib.RecordF = false;
            LiveLib.TileBegF = false;

            await LiveLib.ChatView(LiveLib.ChatId);

            TileOn();
        }
      
        /// <summary>
        /// Joins the current chat as a broadcaster. It uses the same guard flag, camera check and
        /// encoder choice as starting a broadcast. After 5 s JoinChk checks the stream and retries
        /// up to 3 times.
        /// </summary>
        private async void JoinOn()
        {
            if (StreamRecordF) return;

            if (!CameraChk()) return;

            EncodeChk();

            StreamRecordF = true;

            new Native().HapticLight();

            List<string> ReturnA = await LiveLib.ChatJoin(LiveLib.ChatId);
            if (ReturnA != null && ReturnA.Count != 0 && ReturnA[0] != "Error")
            {
                JoinOn1();
            }
            else
            {
                DisplayAlert("Connection error. Please try again.");
                StreamRecordF = false;

                return;
            }

            await JoinChkDelay();
        }

        private async System.Threading.Tasks.Task JoinChkDelay()
        {
            await System.Threading.Tasks.Task.Delay(5 * 1000);

            JoinChk();
        }

        /// <summary>
        /// Join version of ChatChk without the watchdog. With no publisher it returns without
        /// clearing StreamRecordF.
        /// </summary>
        private async void JoinChk()
        {
            if (!LiveLib.RecordF)
            {
                StreamRecordF = false;
                
                return;
            }

            if (Publisher == null)
            {
                return;
            }

            List<string> ReturnA = await LiveLib.ChatChk(LiveLib.ChatId, App.UserId, Publisher.IsSoftEncoder ? "s" : "h");
            if (ReturnA != null && ReturnA.Count != 0 && ReturnA[0] == "True")
            {
                StreamRecordF = false;

               if (!Publisher.IsSoftEncoder)
               {
                    Local.Helpers.Settings.ConnectionCountFail = 0;
               }
            }
            else
            {
                if (LiveLib.JoinChkF < 3)
                {
                    LiveLib.JoinChkF++;

                    if (!Publisher.IsSoftEncoder)
                    {
                        Local.Helpers.Settings.ConnectionCountFail++;
                    }

                    StreamRecordOff(false, false);
                    JoinOn();
                }
                else
                {
                    StreamRecordOff(false, false);
                    DisplayAlert("Connection error. Please try again.");
                    StreamRecordF = false;
                }
            }
        }

        /// <summary>
        /// A joiner is not the chat owner, so RecordF1 stays false and the badge shows live at
        /// once. StreamOn(false) keeps the grid layout.
        /// </summary>
        private async void JoinOn1()
        {
            LiveLib.RecordF = true;
            LiveLib.RecordF1 = false;
            LiveLib.TileBegF = false;

            TileOn();

            if (!StreamRecordOnStart())
            {
                StreamRecordOff(false, false);
            }
            else
            {
                StreamRecordViewImage(true);
                StreamOn(false);
            }
        }

        private void StreamOn(bool LargeF)
        {
            if (LargeF)
            {
                StreamLarge();
            }

            MessageClose();
            BackSet();

            CameraRelativeLayout.Visibility = ViewStates.Visible;
            CameraRelativeLayout1.Visibility = ViewStates.Invisible;
            JoinLinearLayout.Visibility = ViewStates.Invisible;
            LogoImageView.Visibility = ViewStates.Invisible;
            LogoTextView.Visibility = ViewStates.Invisible;
            MessageRelativeLayout.Visibility = ViewStates.Visible;
            RecordLinearLayout1.Visibility = ViewStates.Invisible;
            SelectLinearLayout.Visibility = ViewStates.Invisible;
            ShowViewPager.Visibility = ViewStates.Invisible;
            InfoTextView.Visibility = ViewStates.Invisible;
            SrsCameraView0.Visibility = ViewStates.Visible;
            TitleRelativeLayout.Visibility = ViewStates.Visible;
        }

        private void StreamOff(bool LargeF)
        {
            if (LiveLib.ChatA != null)
            {
                LiveLib.ChatA.StatusF = "v";
            }

            try
            {
                if (LargeF)
                {
                    StreamLarge();
                }

                MessageClose();
                BackSet();

                JoinLinearLayout.Visibility = ViewStates.Invisible;
                LogoImageView.Visibility = ViewStates.Visible;
                LogoTextView.Visibility = ViewStates.Visible;
                MessageRelativeLayout.Visibility = ViewStates.Invisible;
                RecordLinearLayout1.Visibility = ViewStates.Visible;
                SelectLinearLayout.Visibility = ViewStates.Visible;
                SrsCameraView0.Visibility = ViewStates.Visible;
                SwitchRelativeLayout.Visibility = ViewStates.Visible;
                TitleRelativeLayout.Visibility = ViewStates.Invisible;
                WhiteRelativeLayout.Visibility = ViewStates.Invisible;

                TileLabelUpd(0, -1);

                DescriptionEditText.SetCursorVisible(false);
                Select();
            }
            catch
            {

            }
        }

        private void StreamLarge()
        {
            RelativeLayout.LayoutParams Par0 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            Par0.LeftMargin = 0;
            Par0.TopMargin = 0;

            int RadiusX = 0;

            var Drawable0 = new GradientDrawable();

            Drawable0.SetColor(Android.Graphics.Color.Transparent);
            Drawable0.SetCornerRadius(RadiusX);
            Drawable0.SetStroke(0, null);

            TileLabelUpd(0, LiveLib.TileA[0].s);

            CameraRelativeLayout.LayoutParameters = Par0;
            CameraRelativeLayout.SetBackgroundDrawable(Drawable0);

            CameraRelativeLayout.Visibility = ViewStates.Visible;
            ShowViewPager.Visibility = ViewStates.Invisible;
            InfoTextView.Visibility = ViewStates.Invisible;

            TabbarColor("w");
        }

        /// <summary>
        /// Counts selected friends, followers and hashtags. Index 0 of each list is skipped.
        /// Contacts stay enabled when people are chosen or nothing is chosen. Hashtags are enabled
        /// only while no people are chosen. A description returned from the edit page is applied
        /// once.
        /// </summary>
        public void Select()
        {
            int FriendC = 0;
            int FollowerC = 0;
            int TeamC = 0;
            int HashC = 0;

            LiveLib.GuestGet(App.PlacePage0);

            try
            {
                for (int i = 1; i < App.PlacePage0.ContactList.Count; i++)
                {
                    if (App.PlacePage0.ContactList[i].SelectF)
                    {
                        FriendC++;
                    }
                }

                for (int i = 1; i < App.PlacePage0.FollowerList.Count; i++)
                {
                    if (App.PlacePage0.FollowerList[i].SelectF)
                    {
                        FollowerC++;
                    }
                }

                for (int i = 1; i < App.PlacePage0.HashList.Count; i++)
                {
                    if (App.PlacePage0.HashList[i].SelectF)
                    {
                        HashC++;
                    }
                }

                if (FriendC + FollowerC + TeamC + HashC > 0)
                {
                    TitleTextView.Text = LiveLib.Guest0.Note;

                    LogoImageView.Visibility = ViewStates.Invisible;
                    LogoTextView.Visibility = ViewStates.Invisible;
                    TitleRelativeLayout.Visibility = ViewStates.Visible;
                }
                else
                {
                    LogoImageView.Visibility = ViewStates.Visible;
                    LogoTextView.Visibility = ViewStates.Visible;
                    TitleRelativeLayout.Visibility = ViewStates.Invisible;
                }

                if (FriendC + FollowerC > 0 || TeamC + HashC == 0)
                {
                    ContactsTextView.Enabled = true;
                    ContactsTextView.SetBackgroundResource(Resource.Drawable.Rectangle68);
                    ContactsTextView.SetTextColor(Android.Graphics.Color.ParseColor("#ccffffff"));
                }
                else
                {
                    ContactsTextView.Enabled = false;
                    ContactsTextView.SetBackgroundResource(Resource.Drawable.Rectangle69);
                    ContactsTextView.SetTextColor(Android.Graphics.Color.ParseColor("#88ffffff"));
                }


                if (FriendC + FollowerC == 0)
                {
                    HashTextView.Enabled = true;
                    HashTextView.SetBackgroundResource(Resource.Drawable.Rectangle67);
                    HashTextView.SetTextColor(Android.Graphics.Color.ParseColor("#88ffffff"));
                }
                else
                {
                    HashTextView.Enabled = false;
                    HashTextView.SetBackgroundResource(Resource.Drawable.Rectangle682);
                    HashTextView.SetTextColor(Android.Graphics.Color.ParseColor("#44ffffff"));
                }
               

                if (AppLib.ReturnString0 != null)
                {
                    DescriptionEditText.Text = AppLib.ReturnString0;

                    AppLib.ReturnString0 = null;
                }
            }
            catch
            {

            }
        }

        private void VideoOn(int TileI)
        {
            MessageClose();

            VideoLarge(TileI);
            BackSet();

            LogoImageView.Visibility = ViewStates.Invisible;
            LogoTextView.Visibility = ViewStates.Invisible;
            MessageRelativeLayout.Visibility = ViewStates.Visible;
            RecordLinearLayout1.Visibility = ViewStates.Invisible;
            SelectLinearLayout.Visibility = ViewStates.Invisible;
            TitleRelativeLayout.Visibility = ViewStates.Visible;
        }

        private void VideoOff(int TileI)
        {
            TileRelativeLayout.Visibility = ViewStates.Visible;

            if (TileI == -1) return;
            if (TileI == 0 && LiveLib.TileA[0].t == 2) return;

            TileLabelUpd(TileI, LiveLib.TileA[TileI].s);
            TileSetX(TileI, "s");
        }

        private void VideoLarge(int TileI)
        {
            try
            {
                RelativeLayout.LayoutParams Par0 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                Par0.AddRule(LayoutRules.AlignParentBottom);
                Par0.AddRule(LayoutRules.AlignParentLeft);
                Par0.AddRule(LayoutRules.AlignParentStart);
                Par0.AddRule(LayoutRules.AlignParentTop);
                Par0.AddRule(LayoutRules.AlignParentRight);
                Par0.AddRule(LayoutRules.AlignParentEnd);
                Par0.LeftMargin = 0;
                Par0.TopMargin = 0;

                int RadiusX = 0;

                var Drawable0 = new GradientDrawable();

                Drawable0.SetColor(Android.Graphics.Color.Transparent);
                Drawable0.SetCornerRadius(RadiusX);
                Drawable0.SetStroke(0, null);

                TileLabelUpd(TileI, LiveLib.TileA[TileI].s);

                StackLayoutA[TileI].LayoutParameters = Par0;
                PlayerA[TileI].SurfaceView0.LayoutParameters = Par0;
                PlayerA[TileI].SurfaceView0.SetBackgroundDrawable(Drawable0);

                StackLayoutA[TileI].Visibility = ViewStates.Visible;

                TileSetX(TileI, "h");
                TabbarColor("w");
            }
            catch
            {
            }
        }

        private void VideoUri(int TileI)
        {
           
        }
  
        private void TabbarColor(string F)
        {
            TabbarColorF = F;

            MiscUpd1();
        }
    
        /// <summary>
        /// A 1×1 dp frame keeps the camera view attached but practically invisible until a mode is
        /// chosen.
        /// </summary>
        private void CameraHide()
        {
            RelativeLayout.LayoutParams Par0 = new RelativeLayout.LayoutParams(AppLib.ConvertPxDp(1), AppLib.ConvertPxDp(1));

            CameraRelativeLayout.LayoutParameters = Par0;
        }

        private void CameraLarge()
        {
            RelativeLayout.LayoutParams Par0 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            Par0.AddRule(LayoutRules.AlignParentBottom);
            Par0.AddRule(LayoutRules.AlignParentLeft);
            Par0.AddRule(LayoutRules.AlignParentStart);
            Par0.AddRule(LayoutRules.AlignParentTop);
            Par0.AddRule(LayoutRules.AlignParentRight);
            Par0.AddRule(LayoutRules.AlignParentEnd);

            CameraRelativeLayout.LayoutParameters = Par0;

            WhiteRelativeLayout.Visibility = ViewStates.Invisible;
        }

        private async void TileBeg()
        {
            MessageClose();

            BackSet();

            try
            {
                CameraRelativeLayout1.Visibility = ViewStates.Invisible;
                LogoImageView.Visibility = ViewStates.Invisible;
                LogoTextView.Visibility = ViewStates.Invisible;
                MessageRelativeLayout.Visibility = ViewStates.Visible;
                RecordLinearLayout1.Visibility = ViewStates.Invisible;
                SelectLinearLayout.Visibility = ViewStates.Invisible;
                TitleRelativeLayout.Visibility = ViewStates.Visible;

               
                if (LiveLib.RecordF)
                {
                    CameraRelativeLayout.Visibility = ViewStates.Visible;
                    SrsCameraView0.Visibility = ViewStates.Visible;
                    SwitchRelativeLayout.Visibility = ViewStates.Visible;
                    JoinLinearLayout.Visibility = ViewStates.Invisible;
                }
                else
                {
                    CameraRelativeLayout.Visibility = ViewStates.Invisible;
                    SrsCameraView0.Visibility = ViewStates.Invisible;
                    SwitchRelativeLayout.Visibility = ViewStates.Invisible;

                    if (LiveLib.ChatA != null)
                    {
                        if (LiveLib.ChatA.StatusF == "p" || LiveLib.ChatA.StatusF == "a")
                        {
                            if (LiveLib.ChatA.JoinLockF == "u")
                            {
                                JoinLinearLayout.Visibility = ViewStates.Visible;
                            }
                        }
                    }
                }

                TitleTextView.Text = LiveLib.ChatA.Note0;
            }
            catch
            {
            }

            TileBeg1(0, LiveLib.RecordF);

            if (LiveLib.ChatA != null)
            {
                await TimerMain(LiveLib.ChatA.StatusF == "p" | LiveLib.ChatA.StatusF == "a");
            }
        }

        private async void TileOn()
        {
            if (!LiveLib.TileBegF)
            {
                bool OkF = await LiveLib.ChatGet(LiveLib.ChatId);
                if (OkF)
                {
                    OkF = await LiveLib.ChatUserGet(LiveLib.ChatId, LiveLib.ChatA.StatusF);
                }

                if (OkF)
                {
                    ChatMessageGetDelay("t");
                    TileBeg();
                }
                else
                {
                    WhiteRelativeLayout.Visibility = ViewStates.Invisible;

                    if (LiveLib.RecordF)
                    {
                        StreamRecordOff(true, true);
                    }
                    else if (LiveLib.TileIOpen != -1)
                    {
                        VideoOff(LiveLib.TileIOpen);
                    }

                    return;
                }
            }
            else
            {
                TilePosAll(-1);
            }

            TileOn1();

            if (LiveLib.ChatA != null)
            {
                await TimerMain(LiveLib.ChatA.StatusF == "p" | LiveLib.ChatA.StatusF == "a");
            }
        }

        /// <summary>
        /// Loads the chat's messages 100 ms later on the UI thread. TileShowF records whether tiles
        /// ("t") or a pager page ("s") asked. MessageAdd checks it.
        /// </summary>
        public void ChatMessageGetDelay(string TileShowF)
        {
            System.Threading.Tasks.Task.Delay(100).ContinueWith(t => ChatMessageGetCall(TileShowF));
        }

        public void ChatMessageGetCall(string TileShowF)
        {
            RunOnUiThread(async () =>
            {
                this.TileShowF = TileShowF;

                // Index -1 asks for the whole history, not only new messages.
                LiveLib.ChatMessageMessageIndex = -1;

                MessageClear();

                if (MessageStatusF != "c")
                {
                    MessageEditText.Text = "";
                    MessageClose1();
                }

                bool OkF = await LiveLib.ChatMessageGet(LiveLib.ChatA.ChatId, "m");
                if (OkF)
                {
                    MessageClear();
                    MessageUpd();

                    if (MessageStatusF != "c") {
                        MessageClose();
                    }
                }
            });
        }

        private void TileOn1()
        {
            MessageClose();
            BackSet();

            if (LiveLib.TileA[0].s == 2)
            {
                TabbarColor("w");
            }
            else
            {
                TabbarColor("b");
            }

            CameraRelativeLayout1.Visibility = ViewStates.Invisible;
            LogoImageView.Visibility = ViewStates.Invisible;
            LogoTextView.Visibility = ViewStates.Invisible;
            MessageRelativeLayout.Visibility = ViewStates.Visible;
            RecordLinearLayout1.Visibility = ViewStates.Invisible;
            SelectLinearLayout.Visibility = ViewStates.Invisible;
            ShowViewPager.Visibility = ViewStates.Invisible;
            InfoTextView.Visibility = ViewStates.Invisible;
            TitleRelativeLayout.Visibility = ViewStates.Visible;

            if (LiveLib.RecordF)
            {
                CameraRelativeLayout.Visibility = ViewStates.Visible;
                SrsCameraView0.Visibility = ViewStates.Visible;
                SwitchRelativeLayout.Visibility = ViewStates.Visible;
                JoinLinearLayout.Visibility = ViewStates.Invisible;
            }
            else
            {
                CameraRelativeLayout.Visibility = ViewStates.Invisible;
                SrsCameraView0.Visibility = ViewStates.Invisible;
                SwitchRelativeLayout.Visibility = ViewStates.Invisible;

                if (LiveLib.ChatA != null)
                {
                    if (LiveLib.ChatA.StatusF == "p" || LiveLib.ChatA.StatusF == "a")
                    {
                        if (LiveLib.ChatA.JoinLockF == "u")
                        {
                            JoinLinearLayout.Visibility = ViewStates.Visible;
                            return;
                        }
                    }
                }

                JoinLinearLayout.Visibility = ViewStates.Invisible;
            }
        }

        private void ShowOn()
        {
            MessageClose();

            BackSet();
            CameraRelativeLayout.Visibility = ViewStates.Invisible;
            CameraRelativeLayout1.Visibility = ViewStates.Invisible;
            JoinLinearLayout.Visibility = ViewStates.Invisible;
            LogoImageView.Visibility = ViewStates.Invisible;
            LogoTextView.Visibility = ViewStates.Invisible;
            MessageRelativeLayout.Visibility = ViewStates.Visible;
            RecordLinearLayout1.Visibility = ViewStates.Invisible;
            SelectLinearLayout.Visibility = ViewStates.Invisible;
            ShowViewPager.Visibility = ViewStates.Visible;
            SwitchRelativeLayout.Visibility = ViewStates.Invisible;
            TitleRelativeLayout.Visibility = ViewStates.Visible;
            WhiteRelativeLayout.Visibility = ViewStates.Invisible;

            TabbarColor("w");
        }

        public void ShowOff()
        {
            JoinLinearLayout.Visibility = ViewStates.Invisible;
            ShowViewPager.Visibility = ViewStates.Invisible;
            InfoTextView.Visibility = ViewStates.Invisible;
        }
      
        private async void ShowBeg(string ModeF)
        {
            bool OkF = false;
            if (ModeF == "a")
            {
                bool OkF0 = await LiveLib.ChatGet(LiveLib.ChatId);
                if (OkF0)
                {
                    OkF0 = await LiveLib.ChatUserGet(LiveLib.ChatId, LiveLib.ChatA.StatusF);
                }

                OkF = OkF0;
            }

            if (ModeF == "v" | OkF)
            {
                if (ShowViewPager0 != null && this != null && Android.App.Application.Context != null)
                {
                    ShowViewPager0.Beg(this, Android.App.Application.Context, ModeF, LiveLib.Index);
                }
            }
        }

        /// <summary>
        /// Builds the whole tile set for the current user list. It tears down the old tiles first.
        /// Tile index equals the user index. When CameraF is true, tile 0 is the own camera.
        /// </summary>
        private void TileBeg1(int TileI, bool CameraF)
        {
            LiveLib.TileIOpen = TileI;

            TileEnd();
            LiveLib.TileBegF = true;

            int ChatUserC = LiveLib.ChatUserA.Count;

            // Tile sizes are computed for the user count before any tile is created.
            LiveLib.TileDimBeg(ChatUserC);

            LiveLib.CameraWidth = LiveLib.TileWidthMax;
            LiveLib.CameraHeight = LiveLib.TileHeightMax;

            int i = 0;

            for (; i < ChatUserC && i < LiveLib.TileZ; i++)
            {
                TileBeg2(i, i, LiveLib.ChatUserA[i].UserId, TileI, CameraF, 12, 12, LiveLib.CameraWidth, LiveLib.CameraHeight);
            }

            // TileX is the next free tile slot and TabX is the number of tabs. After a build both
            // equal the number of users, capped at 64.
            LiveLib.TileX = i;

            LiveLib.TabX = i;
            TilePosAll(-1);
        }

        /// <summary>
        /// Creates one tile: either the camera frame (tile 0 while broadcasting) or a video player
        /// in its own layout. Each tile also gets its labels.
        /// </summary>
        private void TileBeg2(int TileI, int ChatUserI, string UserId, int TileIOpen, bool CameraF, int CameraLeft, int CameraTop, int CameraWidth, int CameraHeight)
        {
            int TileWidth = 0;
            int TileHeight = 0;
            LiveLib.TileA[TileI].UserId = UserId;

            int TileOpenF = 0;
            int TileType = 0;

            LiveLib.TileDimGet(out TileWidth, out TileHeight);

            // About one tile in four (random 0..3 equal to 0) becomes a circle, with height set to
            // its width.
            if (LiveLib.Rnd.Next(0, 4) == 0)
            {
                TileType = 1;
                TileHeight = TileWidth;
            }
            else
            {
                TileType = 0;
            }

            // w1/h1/t1 keep the tile's normal shape. TileOpen1 restores it from these when another
            // tile is opened.
            LiveLib.TileA[TileI].w1 = TileWidth;
            LiveLib.TileA[TileI].h1 = TileHeight;
            LiveLib.TileA[TileI].t1 = TileType;

            // Own camera tile: t = 2 and s = 2 (fullscreen). It is sized to the camera dimensions.
            // Its Tag "0" routes taps to tile 0.
            if (CameraF && TileI == 0)
            {
                TileOpenF = 2;
                TileType = 2;

                LiveLib.TileA[TileI].s = TileOpenF;
                LiveLib.TileA[TileI].t = TileType;

                LiveLib.TileA[TileI].t1 = TileType;
                LiveLib.TileA[TileI].w = CameraWidth;
                LiveLib.TileA[TileI].h = CameraHeight;

                CameraRelativeLayout.ClipToOutline = true;
                CameraRelativeLayout.Tag = "0";
                CameraRelativeLayout.Touch += TileCameraClick;

                TileBegLabel(CameraRelativeLayout, LiveLib.ChatUserA[ChatUserI].UserId, LiveLib.ChatUserA[ChatUserI].UserName, LiveLib.ChatA.ChatId, LiveLib.ChatA.Index, LiveLib.ChatA.Company, LiveLib.ChatA.Text, "", LiveLib.ChatUserA[ChatUserI].HeartCount, LiveLib.ChatA.JoinCount, LiveLib.ChatA.ViewCount, TileI, true, "t", "", LiveLib.ChatA.UserLevel, LiveLib.ChatA.UserLevel1, LiveLib.ChatA.HashId, LiveLib.ChatA.HashName, LiveLib.ChatA.FavoriteF, LiveLib.ChatA.HotF, LiveLib.ChatA.FlowerCount);
                TileLabelUpd(TileI, TileOpenF);

                // A back step "t" is pushed so Back first leaves the fullscreen camera view.
                AppLib.PushBack("t", false);
                // The camera lives in CameraRelativeLayout, so no stack layout is used for tile 0.
                // Any old one is cleared.
                TileEnd2(0);
            }
            else
            {
                // The tile to open (TileIOpen) starts open, at maximum size and rectangular.
                if (TileI == TileIOpen)
                {
                    TileOpenF = 1;
                    TileWidth = LiveLib.TileWidthMax;
                    TileHeight = LiveLib.TileHeightMax;

                    TileType = 0;    
                }

                LiveLib.TileA[TileI].s = TileOpenF;
                LiveLib.TileA[TileI].t = TileType;

                LiveLib.TileA[TileI].w = TileWidth;
                LiveLib.TileA[TileI].h = TileHeight;

                StackLayoutA[TileI] = new RelativeLayout(this);
                RelativeLayout.LayoutParams Par0 = new RelativeLayout.LayoutParams(TileWidth, TileHeight);
                TileRelativeLayout.AddView(StackLayoutA[TileI], Par0);

                VideoGet(TileI);

                PlayerA[TileI].SurfaceView0.ClipToOutline = true;
                // The Tag holds the tile index. TileVideoClick uses it to know which tile was
                // tapped.
                PlayerA[TileI].SurfaceView0.Tag = TileI.ToString();
                PlayerA[TileI].SurfaceView0.Touch += TileVideoClick;

                ((RelativeLayout)StackLayoutA[TileI]).AddView(PlayerA[TileI].SurfaceView0, Par0);
               
                TileBegLabel(StackLayoutA[TileI], LiveLib.ChatUserA[ChatUserI].UserId, LiveLib.ChatUserA[ChatUserI].UserName, LiveLib.ChatA.ChatId, LiveLib.ChatA.Index, LiveLib.ChatA.Company, LiveLib.ChatA.Text, "", LiveLib.ChatUserA[ChatUserI].HeartCount, LiveLib.ChatA.JoinCount, LiveLib.ChatA.ViewCount, TileI, TileI == TileIOpen, "t", "", LiveLib.ChatA.UserLevel, LiveLib.ChatA.UserLevel1, LiveLib.ChatA.HashId, LiveLib.ChatA.HashName, LiveLib.ChatA.FavoriteF, LiveLib.ChatA.HotF, LiveLib.ChatA.FlowerCount);

                //Move camera to front
                if (LiveLib.RecordF)
                {
                    // The camera view is removed and added again so it is drawn above the video
                    // tiles just added.
                    TileRelativeLayout.RemoveView(CameraRelativeLayout);

                    var CameraPar0 = new RelativeLayout.LayoutParams(LiveLib.TileA[0].w, LiveLib.TileA[0].h);
                    TileRelativeLayout.AddView(CameraRelativeLayout, CameraPar0);
                }
            }
        }
        
        /// <summary>
        /// Stops the refresh timers before tearing down tiles so no tick touches players being
        /// released. All 64 slots are cleared, whether used or not.
        /// </summary>
        private async void TileEnd()
        {
            LiveLib.TileBegF = false;

            await TimerMain(false);

            if (TileRelativeLayout == null) return;

            for (int i = 0; i < LiveLib.TileZ; i++)
            {
                TileEnd1(i);
            }
        }

        /// <summary>
        /// Tile 0 loses its camera handler and the label views with ids 3, 1, 2 and 4. Then the
        /// slot's player is stopped, its surface detached and disposed, and the player released.
        /// Each part has its own try because an empty slot throws at the first null.
        /// </summary>
        private void TileEnd1(int TileI)
        {
            try
            {
                if (TileI == 0)
                {
                    CameraRelativeLayout.Touch -= TileCameraClick;

                    var RelativeLabel = CameraRelativeLayout.FindViewById(3) as RelativeLayout;
                    CameraRelativeLayout.RemoveView(RelativeLabel);

                    var RelativeHeart = CameraRelativeLayout.FindViewById(1) as RelativeLayout;
                    CameraRelativeLayout.RemoveView(RelativeHeart);

                    var ImageView0 = CameraRelativeLayout.FindViewById(2) as ImageView;
                    CameraRelativeLayout.RemoveView(ImageView0);

                    var ImageView1 = CameraRelativeLayout.FindViewById(4) as ImageView;
                    CameraRelativeLayout.RemoveView(ImageView1);
                }
            }
            catch { }

            try
            {
                PlayerA[TileI].PlayerE.Stop();
                if (PlayerA[TileI].SurfaceView0 != null)
                {
                    PlayerA[TileI].SurfaceView0.Touch -= TileVideoClick;
                    PlayerA[TileI].PlayerE.ClearVideoSurfaceView(PlayerA[TileI].SurfaceView0);
                    PlayerA[TileI].SurfaceView0.Dispose();
                    PlayerA[TileI].SurfaceView0 = null;
                }
                PlayerA[TileI].PlayerE.Release();
                PlayerA[TileI].PlayerE.Dispose();
                PlayerA[TileI].PlayerE = null;

                TileEnd2(TileI);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Empties and removes the tile's stack layout. Removing by index while ChildCount shrinks
        /// skips every second child. The parent removal still detaches the whole layout.
        /// </summary>
        private void TileEnd2(int TileI)
        {
            try
            {
                if (StackLayoutA[TileI] != null)
                {
                    for (int i = 0; i < StackLayoutA[TileI].ChildCount; i++)
                    {
                        StackLayoutA[TileI].RemoveView(StackLayoutA[TileI].GetChildAt(i));
                    }
                }

                TileRelativeLayout.RemoveView(StackLayoutA[TileI]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes children of a layout whose own Id is not 0. As in TileEnd2, removing by rising
        /// index skips every second child.
        /// </summary>
        public void TileEnd3(RelativeLayout View0)
        {
            try
            {
                if (View0 != null)
                {
                    for (int i = 0; i < View0.ChildCount; i++)
                    {
                        if (View0.Id != 0)
                        {
                            View0.RemoveView(View0.GetChildAt(i));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// One chat refresh tick. It gets the chat, then its users (updating tiles), then its
        /// messages, then the counters. When the chat is no longer live it stops the timer and
        /// refreshes tiles once more.
        /// </summary>
        private async void ChatUpd()
        {
            try
            {
                if (!TimerMainChatOnOffF) return;

                if (!await LiveLib.ChatGet(LiveLib.ChatId))
                {
                    return;
                }

                MiscUpd();

                if (await LiveLib.ChatUserGet(LiveLib.ChatId, "a"))
                {
                    TileUpd();
                }

                if (await LiveLib.ChatMessageGet(LiveLib.ChatId, "a"))
                {
                    MessageUpd();
                }

                TileLabelUpd1(LiveLib.TileIOpen, LiveLib.TileA[LiveLib.TileIOpen].s);

                // Any status other than "p" or "a" counts as ended. The chat timer stops and the
                // Join button is hidden.
                if (LiveLib.ChatA.StatusF != "p" && LiveLib.ChatA.StatusF != "a")
                {
                    await TimerMainChat(false);

                    TileUpd();

                    JoinLinearLayout.Visibility = ViewStates.Invisible;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pager version of ChatUpd. A failed chat or user fetch skips the whole tick. When the
        /// chat ends, the timer stops and the page's notification is ended.
        /// </summary>
        private async void ShowUpd()
        {
            try
            {
                if (!TimerMainShowOnOffF) return;

                if (!await LiveLib.ChatGet(LiveLib.ChatId))
                {
                    return;
                }

                if (!await LiveLib.ChatUserGet(LiveLib.ChatId, "a"))
                {
                    return;
                }

                if (await LiveLib.ChatMessageGet(LiveLib.ChatId, "a"))
                {
                    MessageUpd();
                }

                if (LiveLib.ChatA.StatusF != "p" && LiveLib.ChatA.StatusF != "a")
                {
                    await TimerMainShow(false);

                    ShowViewPager0.PageActivity0.NotificationEnd();
                }
                
                MiscUpd();

                ShowLabelUpd1(ShowViewPager0.Pages[1].LabelView, LiveLib.ChatA.StatusF, LiveLib.ChatA.DateTime);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refreshes the label of one pager page. It returns false only when a fetch fails. An
        /// exception inside still returns true.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> ShowUpd1(int PageI, string ChatId)
        {
            try
            {
                if (!await LiveLib.ChatGet(ChatId))
                {
                    return false;
                }

                if (!await LiveLib.ChatUserGet(ChatId, "a"))
                {
                    return false;
                }

                ShowLabelUpd1(ShowViewPager0.Pages[PageI].LabelView, LiveLib.ChatA.StatusF, LiveLib.ChatA.DateTime);

                MiscUpd();

            }
            catch
            {
            }

            return true;
        }

        private void MessageClear()
        {
            ListAdapter.ListMessage = new List<Message>();
        }

        private void MiscUpd()
        {
            MiscUpd1();
        }

        /// <summary>
        /// Redraws bar icons in the white ("w") or dark set. It also updates the lock icons, and
        /// the Join button for live, join-unlocked chats when not broadcasting. Send shows while
        /// typing, the new-message mark otherwise when MessageNewF is "n".
        /// </summary>
        public void MiscUpd1()
        {
            try
            {
                if (TabbarColorF == "w")
                {
                    MenuImageView.SetImageResource(Resource.Drawable.ImageMenuW);
                    BackImageView.SetImageResource(Resource.Drawable.ImageArrowBackW);
                    CloseImageView.SetImageResource(Resource.Drawable.ImageTaglineOn);
                    SwitchImageView.SetImageResource(Resource.Drawable.ImageSwicthW);
                    StreamImageView.SetImageResource(Resource.Drawable.ImageStreamW);
                    NoteImageView.SetImageResource(Resource.Drawable.ImageTabNoteActive);
          
                    if (MessageStatusF == "c")
                    {
                        MessageCloseImageView.SetImageResource(Resource.Drawable.arrow_activeW);
                    }
                    else if (MessageStatusF == "a")
                    {
                        MessageCloseImageView.SetImageResource(Resource.Drawable.ImageTaglineOn);
                    }
                    else if (MessageHeightF == "l")
                    {
                        MessageCloseImageView.SetImageResource(Resource.Drawable.ImageTaglineOn);
                    }
                    else
                    {
                        MessageCloseImageView.SetImageResource(Resource.Drawable.area_active);
                    }
                    
                    PlaceImageView.SetImageResource(Resource.Drawable.ImageTabPlace);
                    ProfileImageView.SetImageResource(Resource.Drawable.ImageTabProfile);
                }
                else
                {
                    MenuImageView.SetImageResource(Resource.Drawable.ImageMenuB);
                    BackImageView.SetImageResource(Resource.Drawable.ImageArrowBackB);
                    CloseImageView.SetImageResource(Resource.Drawable.ImageTaglineOff);
                    SwitchImageView.SetImageResource(Resource.Drawable.ImageSwicthB);
                    StreamImageView.SetImageResource(Resource.Drawable.ImageStream);
                    NoteImageView.SetImageResource(Resource.Drawable.ImageTabNote);

                    if (MessageStatusF == "c")
                    {
                        MessageCloseImageView.SetImageResource(Resource.Drawable.arrow_activeW2);
                    }
                    else if (MessageStatusF == "a")
                    {
                        MessageCloseImageView.SetImageResource(Resource.Drawable.ImageTaglineOff);
                    }
                    else if (MessageHeightF == "l")
                    {
                        MessageCloseImageView.SetImageResource(Resource.Drawable.ImageTaglineOff);
                    }
                    else
                    {
                        MessageCloseImageView.SetImageResource(Resource.Drawable.area_active2);
                    }

                    PlaceImageView.SetImageResource(Resource.Drawable.ImageTabPlace2);
                    ProfileImageView.SetImageResource(Resource.Drawable.ImageTabProfile2);
                }

                if (LiveLib.ChatA != null)
                {
                    if (LiveLib.ChatA.MessageLockF == "l")
                    {
                        MessageLockImageView.SetImageResource(Resource.Drawable.ImageMessageLock);
                    }
                    else
                    {
                        MessageLockImageView.SetImageResource(Resource.Drawable.ImageMessageUnLock);
                    }

                    MessageLockImageView.Visibility = ViewStates.Visible;
                }
                else
                {
                    MessageLockImageView.Visibility = ViewStates.Invisible;
                }

                if (LiveLib.ChatA != null && (LiveLib.ChatA.StatusF == "p" || LiveLib.ChatA.StatusF == "a"))
                {
                    if (LiveLib.ChatA.JoinLockF == "l")
                    {
                        JoinLockImageView.SetImageResource(Resource.Drawable.ImageJoinLock);
                    }
                    else
                    {
                        JoinLockImageView.SetImageResource(Resource.Drawable.ImageJoinUnLock);
                    }

                    JoinLockImageView.Visibility = ViewStates.Visible;
                }
                else
                {
                    JoinLockImageView.Visibility = ViewStates.Invisible;
                }

                if (LiveLib.ChatA != null && (LiveLib.ChatA.StatusF == "p" || LiveLib.ChatA.StatusF == "a") && LiveLib.ChatA.JoinLockF == "u" && !LiveLib.RecordF)
                {
                    JoinLinearLayout.Visibility = ViewStates.Visible;
                }
                else
                {
                    JoinLinearLayout.Visibility = ViewStates.Invisible;
                }

                if (MessageStatusF == "a")
                {
                    MessageSendImageView.Visibility = ViewStates.Visible;
                    MessageNewImageView.Visibility = ViewStates.Invisible;
                }
                else if (MessageNewF == "n")
                {
                    MessageSendImageView.Visibility = ViewStates.Invisible;
                    MessageNewImageView.Visibility = ViewStates.Visible;
                }
                else
                {
                    MessageSendImageView.Visibility = ViewStates.Invisible;
                    MessageNewImageView.Visibility = ViewStates.Invisible;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the list from ChatMessageA. ListDelete returns true when something was removed,
        /// and then the list always scrolls to the end.
        /// </summary>
        private void MessageUpd()
        {
            bool OkF = ListAdapter.ListDelete();

            for (int i = 0; i < LiveLib.ChatMessageA.Count; i++)
            {
                if (LiveLib.ChatMessageA[i].MessageInfoF == "m")
                {
                    ListAdapter.ListAdd(LiveLib.ChatMessageA[i].UserId, LiveLib.ChatMessageA[i].UserName, LiveLib.ChatMessageA[i].UserPhoto, LiveLib.ChatMessageA[i].Comment, "m", LiveLib.ChatMessageA[i].MessageIndex);
                }
                else
                {
                    ListAdapter.ListAdd("", "", "", LiveLib.ChatMessageA[i].Comment, "i", LiveLib.ChatMessageA[i].MessageIndex);
                }
            }

            if (MessageStatusF == "c")
            {
                MessageCount();
            }
            else
            {
                MessageDisplay();
            }

            // MessageScrollF counts down for 5 s after the user scrolls. Until then new messages
            // do not pull the list to the bottom.
            if (MessageScrollF == 0 || OkF)
            {
                MessageScroll();
            }
        }

        private void MessageScroll()
        {
            MessageListView.SmoothScrollToPosition(ListAdapter.Count - 1);
        }

        private void MessageBeg()
        {
            LiveLib.ChatMessageMessageIndex = -1;

            ListAdapter.ListClear();
        }

        /// <summary>
        /// Reconciles tiles with the current user list. First, tiles whose user has left are torn
        /// down and their tabs removed. Then each new user gets a tile at the end. Total tiles are
        /// capped at 64.
        /// </summary>
        private void TileUpd()
        {
            int i, j;
            int A = -1;
            int B = -1;

            int ChatUserC = LiveLib.ChatUserA.Count;
            LiveLib.TileDimBeg(ChatUserC);

            for (i = 0; i < LiveLib.TileX; i++)
            {
                if (LiveLib.TileA[i].UserId != "")
                {
                    if (ChatFindUserId(LiveLib.TileA[i].UserId) == null)
                    {
                        TileEnd1(i);
                        TileDel(i);
                        j = TabDel(i);

                        // A is the first tab position that was removed. Tabs before it keep their
                        // layout.
                        if (A == -1) A = j;
                    }
                }
            }

            if (A != -1)
            {
                TilePosAll(A);
            }

            for (i = 0; i < ChatUserC; i++)
            {
                // Tile slots are never reused. New tiles always go to TileX, so after 64 joins in
                // one session no further tiles are added.
                if (TileFindUserId(LiveLib.ChatUserA[i].UserId) == -1 && LiveLib.TileX < LiveLib.TileZ)
                {
                    TileBeg2(LiveLib.TileX, i, LiveLib.ChatUserA[i].UserId, -1, false, 0, 0, 0, 0);

                    LiveLib.TabA[LiveLib.TabX] = LiveLib.TileX;

                    // B is the first tab that was added. If B is set, the page is laid out again.
                    if (B == -1) B = LiveLib.TabX;

                    LiveLib.TileX++;
                    LiveLib.TabX++;
                }
            }

            if (B != -1)
            {
                TilePosAll(-1);
            }

            if (A != -1 || B != -1)
            {
                new Native().HapticLight();
            }
        }

        private int TileFindUserId(string UserId)
        {
            for (int i = 0; i < LiveLib.TileX; i++)
            {
                if (LiveLib.TileA[i].UserId == UserId)
                {
                    return i;
                }
            }

            return -1;
        }

        private ChatUser ChatFindUserId(string UserId)
        {
            return LiveLib.ChatUserA.Find(item => item.UserId == UserId);
        }
 
        /// <summary>
        /// An empty UserId marks a tile slot as deleted. TileUpd skips such slots.
        /// </summary>
        private void TileDel(int TileI)
        {
            LiveLib.TileA[TileI].UserId = "";
        }

        /// <summary>
        /// Removes TileI from the tab order by shifting later entries left. It returns the tab
        /// position that was removed, or -1 when the tile has no tab. Example: TabA [0,1,2,3] with
        /// TileI 1 becomes [0,2,3] and returns 1.
        /// </summary>
        private int TabDel(int TileI)
        {
            for (int i = 0; i < LiveLib.TabX; i++)
            {
                if (LiveLib.TabA[i] == TileI)
                {
                    for (int j = i; j < LiveLib.TabX - 1; j++)
                    {
                        LiveLib.TabA[j] = LiveLib.TabA[j + 1];
                    }

                    LiveLib.TabX--;

                    return i;
                }
            }

            return -1;
        }

        private void VideoGet(int TileI)
        {
            VideoGetE(TileI);
        }

        private void VideoGetE(int TileI)
        {
            var BandwidthMeterA = new Com.Google.Android.Exoplayer2.Upstream.DefaultBandwidthMeter();
            var VideoTrackSelectionFactory = new Com.Google.Android.Exoplayer2.Trackselection.AdaptiveTrackSelection.Factory(BandwidthMeterA);
            var TrackSelectorA = new Com.Google.Android.Exoplayer2.Trackselection.DefaultTrackSelector(VideoTrackSelectionFactory);

            // Small buffers keep latency low: 1000 ms minimum, 3000 ms maximum, and 1000 ms needed
            // before playback starts or resumes. The allocator uses 64 KiB segments. LengthUnset leaves
            // the target buffer size to the library.
            var LoadControl0 = new Com.Google.Android.Exoplayer2.DefaultLoadControl(new Com.Google.Android.Exoplayer2.Upstream.DefaultAllocator(true, 65536), 1000, 3000, 1000, 1000, Com.Google.Android.Exoplayer2.C.LengthUnset, true);
            PlayerA[TileI].PlayerE = Com.Google.Android.Exoplayer2.ExoPlayerFactory.NewSimpleInstance(this, TrackSelectorA, LoadControl0);

            var UserAgent = Com.Google.Android.Exoplayer2.Util.Util.GetUserAgent(this, "Live");
            // Live chats ("p"/"a") get an .m3u8 playlist and ended chats get an .mp4 through the
            // "vod" path. Both are named ChatId_UserId.
            var MediaSource0 = new Com.Google.Android.Exoplayer2.Source.Hls.HlsMediaSource(TileUri(LiveLib.ChatA.StatusF, LiveLib.ChatId, LiveLib.TileA[TileI].UserId, LiveLib.ChatA.ServerId),new Com.Google.Android.Exoplayer2.Upstream.DefaultHttpDataSourceFactory(UserAgent), null, null);

            PlayerA[TileI].PlayerE.AddListener(new ExoPlayerListener(this, TileI, PlayerA[TileI].PlayerE, MediaSource0, LiveLib.ChatA.StatusF));

            // Playback speed 1.1 slowly drains any lag behind the live edge. PlaybackParams exists
            // only from API 23, so older devices play at normal speed.
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                PlayerA[TileI].PlayerE.SetPlaybackParams(new Android.Media.PlaybackParams().SetSpeed(1.1f));
            }

            PlayerA[TileI].PlayerE.Prepare(MediaSource0);

            // A SurfaceView left by an earlier player is reused. This keeps the tile's view, its
            // Tag and its touch handler valid when TimerPlayerEvent2 rebuilds only the player.
            if (PlayerA[TileI].SurfaceView0 == null)
            {
               PlayerA[TileI].SurfaceView0 = new Android.Views.SurfaceView(this);
            }

            PlayerA[TileI].PlayerE.SetVideoSurfaceView(PlayerA[TileI].SurfaceView0);
        }

        /// <summary>
        /// Per-tile ExoPlayer listener. It holds the player and its media source so errors can
        /// re-prepare in place without building a new player.
        /// </summary>
        public class ExoPlayerListener : Java.Lang.Object, Com.Google.Android.Exoplayer2.IExoPlayerEventListener
        {
            private int DurationF = 0;
            private int TileI;

            private long Position;
            private long l0;
            private long l1;

            private string StatusF;

            private Com.Google.Android.Exoplayer2.SimpleExoPlayer Player0;
            private Com.Google.Android.Exoplayer2.Source.Hls.HlsMediaSource MediaSource;

            private Stream This;

            public ExoPlayerListener(Stream This, int TileI, Com.Google.Android.Exoplayer2.SimpleExoPlayer Player0, Com.Google.Android.Exoplayer2.Source.Hls.HlsMediaSource MediaSource, string StatusF)
            {
                this.This = This;

                this.Player0 = Player0;
                this.MediaSource = MediaSource;
                this.StatusF = StatusF;
                this.TileI = TileI;
            }

            public void OnLoadingChanged(bool p0)
            {
            }

            public void OnPlaybackParametersChanged(Com.Google.Android.Exoplayer2.PlaybackParameters p0)
            {
            }
            
            /// <summary>
            /// Every listed error type rebuilds the player from the same HLS source. DurationF is
            /// reset so the next Ready state seeks to the live edge again.
            /// </summary>
            public void OnPlayerError(Com.Google.Android.Exoplayer2.ExoPlaybackException p0)
            {
                DurationF = 0;

                switch (p0.Type)
                {
                    case Com.Google.Android.Exoplayer2.ExoPlaybackException.TypeSource:
                        Player0.Prepare(MediaSource);
                        break;
                    case Com.Google.Android.Exoplayer2.ExoPlaybackException.TypeRenderer:
                        Player0.Prepare(MediaSource);
                        break;
                    case Com.Google.Android.Exoplayer2.ExoPlaybackException.TypeUnexpected:
                        Player0.Prepare(MediaSource);
                    break;
                }
            }

            /// <summary>
            /// Catches up to the live edge once per stretch of playback. DurationF counts seeks
            /// done since the last error or discontinuity. The check below lets through one seek
            /// per reset.
            /// </summary>
            public void OnPlayerStateChanged(bool PlayWhenReady, int PlaybackState)
            {
                if (LiveLib.ChatA != null)
                {
                    // ChatA.StatusF is the current global status. StatusF is the status this tile
                    // was created with. The seek runs if either says the chat is live ("p" or
                    // "a").
                    if (LiveLib.ChatA.StatusF == "p" || StatusF == "a")
                    {
                        if (PlaybackState == Com.Google.Android.Exoplayer2.Player.StateReady && DurationF < 1)
                        {
                            This.VideoGetESeek(Player0);
                            DurationF++;
                        }
                    }
                }
            }

            /// <summary>
            /// A position jump invalidates the earlier live-edge seek. Clearing the counter allows
            /// one new seek.
            /// </summary>
            public void OnPositionDiscontinuity()
            {
                DurationF = 0;
            }

            public void OnPositionDiscontinuity(int p0)
            {
                DurationF = 0;
            }

            public void OnRepeatModeChanged(int p0)
            {
            }

            public void OnSeekProcessed()
            {
            }

            public void OnShuffleModeEnabledChanged(bool p0)
            {
            }

            public void OnTimelineChanged(Com.Google.Android.Exoplayer2.Timeline p0, Java.Lang.Object p1)
            {
            }

            public void OnTimelineChanged(Com.Google.Android.Exoplayer2.Timeline p0, Java.Lang.Object p1, int p2)
            {
            }

            public void OnTracksChanged(Com.Google.Android.Exoplayer2.Source.TrackGroupArray p0, Com.Google.Android.Exoplayer2.Trackselection.TrackSelectionArray p1)
            {
            }
        }

        /// <summary>
        /// Jumps a live stream to near its newest frame. The target is 100 ms before the end. The
        /// seek happens only when that target is more than 100 ms past the buffered position.
        /// Example: duration 30000 and buffered 10000 gives a seek to 29900. Buffered 29850 gives
        /// no seek.
        /// </summary>
        public void VideoGetESeek(Com.Google.Android.Exoplayer2.SimpleExoPlayer Player0)
        {
            int Inc = 100;

            long Position = Player0.BufferedPosition;
            // Duration minus the 100 ms margin. The margin keeps the seek target inside media the
            // player already knows about.
            long Position1 = Player0.Duration - Inc;

            if (Position1 - Position > Inc)
            {
                try
                {
                    Player0.SeekTo(Position1);
                }
                catch (NotSupportedException)
                {
                }
            }
        }

        /// <summary>
        /// Builds the overlay of one tile or page. Child view ids are looked up elsewhere: 1
        /// counter group, 2 play icon, 3 user block, 4 record badge, 5 live icon, 6 date text.
        /// Counter ids: 100/101 heart, 200/201 flower, 102 joins, 103 views, 104 user level, 107
        /// chat level, 108 hot.
        /// </summary>
        public void TileBegLabel(RelativeLayout Tile, string UserId, string UserName, string ChatId, int Index, string Company, string Text, string DateTime, int HeartCount, int JoinCount, int ViewCount, int TileI, bool VisibleF, string TileShowF, string StatusF, int UserLevel, int UserLevel1, string[] HashId, string[] HashName, bool FavoriteF, string HotF, int FlowerCount)
        {
            int MarginTop;

            RelativeLayout.LayoutParams Par0;

            RelativeLayout RelativeLayout0;

            // "t" marks a grid tile. Any other value builds the header row with the live or
            // trending icon and the date. Page labels ("s") use this header.
            if (TileShowF != "t")
            {
                var RelativeLayout3 = new RelativeLayout(this);
                Par0 = new RelativeLayout.LayoutParams(Resources.DisplayMetrics.WidthPixels - App.DimA[0, 6], App.DimA[0, 7]);
                Par0.AddRule(LayoutRules.AlignParentLeft);
                Par0.AddRule(LayoutRules.AlignParentTop);
                Par0.SetMargins(App.DimA[0, 3], (int)App.TopPx + App.DimA[0, 5], 0, 0);
                Tile.AddView(RelativeLayout3, Par0);

                int Limit;
                // Live or hot chats reserve 85 px on the left of the date for the icon. Otherwise
                // the date starts at 0.
                if (StatusF == "p" || StatusF == "a" || HotF == "h")
                {
                    Limit = 85;

                    var ImageView3 = new ImageView(this);
                    ImageView3.Id = 5;
                    
                    if (HotF == "h")
                    {
                        ImageView3.SetBackgroundResource(Resource.Drawable.stateImageTrendingLive);
                    }
                    else
                    {
                        ImageView3.SetBackgroundResource(Resource.Drawable.ImageTileLive);
                    }
                   
                    var ImageViewPar = new RelativeLayout.LayoutParams(App.DimA[5, 6], App.DimA[5, 7]);
                    ImageViewPar.AddRule(LayoutRules.AlignParentLeft);
                    ImageViewPar.AddRule(LayoutRules.AlignParentTop);
                    ImageViewPar.SetMargins(App.DimA[5, 3], -1, 0, 0);
                    RelativeLayout3.AddView(ImageView3, ImageViewPar);
                }
                else
                {
                    Limit = 0;
                }

                var LabelView = new TextView(this);
                LabelView.Id = 6;
                Par0 = new RelativeLayout.LayoutParams(Resources.DisplayMetrics.WidthPixels - App.DimA[0, 6] - Limit, App.DimA[0, 7]);
                Par0.AddRule(LayoutRules.AlignParentLeft);
                Par0.AddRule(LayoutRules.AlignParentTop);
                Par0.SetMargins(Limit, 0, 0, 0);
                LabelView.Text = DateTime;
                LabelView.SetTextColor(App.ColorGrayMedium.ToPlatformColor());
                LabelView.Alpha = 1F;
                LabelView.TextSize = 12;
                RelativeLayout3.AddView(LabelView, Par0);
            }
            
            RelativeLayout0 = new RelativeLayout(this);
            RelativeLayout0.Id = 1;
            // The pipe-separated tag "ChatId|UserId|UserName|Index|Text" is read with StrPck by
            // field number (0–4) in the heart, flower, level and hot handlers.
            RelativeLayout0.SetTag(Resource.Id.OpenUserId, ChatId + "|" + UserId + "|" + UserName + "|" + Index.ToString() + "|" + Text);
            Par0 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            Par0.AddRule(LayoutRules.AlignParentLeft);
            Par0.AddRule(LayoutRules.AlignParentTop);

            if (VisibleF)
            {
                RelativeLayout0.Visibility = ViewStates.Visible;
            }
            else
            {
                RelativeLayout0.Visibility = ViewStates.Invisible;
            }

            int TileMinWidth = 210;
            // Counters are laid out in a row when this is a page, or when tiles are at least 210
            // wide and every count is below 1000. Otherwise they stack vertically and the user
            // block moves down four rows.
            bool Min208F = (TileShowF == "s" || LiveLib.TileWidthMax >= TileMinWidth && HeartCount < 1000 && FlowerCount < 1000 && LiveLib.ChatA.JoinCount < 1000 && LiveLib.ChatA.ViewCount < 1000);

            if (TileShowF == "t")
            {
                Par0.SetMargins(App.DimA[1, 0], App.DimA[1, 2], 0, 0);

                if (Min208F)
                {
                    MarginTop = App.DimA[1, 2] + App.DimA[1, 7];
                }
                else
                {
                    MarginTop = App.DimA[1, 2] + App.DimA[1, 7] * 4;  
                }
            }
            else
            {
                Par0.SetMargins(App.DimA[1, 3], (int)App.TopPx + App.DimA[1, 5], 0, 0);
                MarginTop = (int)App.TopPx + App.DimA[1, 5] + App.DimA[1, 7];
            }

            Tile.AddView(RelativeLayout0, Par0);

            // The visible heart (id -1, label 101) takes taps. The overlay heart with id 100 is
            // the animated one. TileHeartInc finds it by 100 and its label by 100 + 1.
            TileBegLabelHeart(RelativeLayout0, Resource.Drawable.ImageHeart5, 19, 170,
                        0, 23, 2, 0, Lib.Lib.StrComma(HeartCount), -1, 101, Min208F, Android.Graphics.Color.White, 12).Touch += TileHeartClick;

            TileBegLabelHeart(RelativeLayout0, Resource.Drawable.ImageHeart3, 19, 00,
                            0, 23, 2, 0, "", 100, 0, Min208F, Android.Graphics.Color.White, 12);

            // Same pair for flowers: tappable icon with label 201, and animated overlay 200.
            TileBegLabelHeart(RelativeLayout0, Resource.Drawable.ImageFlower3, 23, 170,
                            50, 26, -1, 30, Lib.Lib.StrComma(FlowerCount), -1, 201, Min208F, Android.Graphics.Color.White, 12).Touch += TileFlowerClick;

            TileBegLabelHeart(RelativeLayout0, Resource.Drawable.ImageFlower5, 23, 0,
                            50, 26, -1, 30, "", 200, 0, Min208F, Android.Graphics.Color.White, 12);

            TileBegLabelHeart(RelativeLayout0, Resource.Drawable.ImageTabProfile, 21, 170,
                            100, 21, 0, 60, Lib.Lib.StrComma(JoinCount), -1, 102, Min208F, Android.Graphics.Color.White, 12);

            TileBegLabelHeart(RelativeLayout0, Resource.Drawable.IconVisible1, 26, 170,
                            150, 30, -1, 90, Lib.Lib.StrK(ViewCount), -2, 103, Min208F, Android.Graphics.Color.White, 12);

            if (TileShowF == "s")
            {
                TileBegLabelHeart(RelativeLayout0, FavoriteF ? Resource.Drawable.ImageFavorite1 : Resource.Drawable.ImageFavorite, 24, 170,
                            210, 28, 1, 0, "", -1, 105, Min208F, Android.Graphics.Color.White, 12).Touch += TileFavoriteClick;
            }

            // Level controls are shown only to admin level 9 and above, and only on pages. A tap
            // toggles chat level "+"/"-". A long tap marks the chat hot.
            if (App.AdminLevel >= 9 && TileShowF == "s")
            {
                var View9 = TileBegLabelHeart(RelativeLayout0, -1, 24, 255,
                                    250, 8, 1, 0, "+", 108, 107, Min208F, Android.Graphics.Color.White, 14);

                View9.Clickable = true;
                View9.Click += TileChatLevelClick;
                View9.LongClickable = true;
                View9.LongClick += TileHotClick;

                string UserLevelText = Lib.Lib.StrComma(UserLevel);
                // Non-negative levels get an explicit "+", so 2 shows "+2". Negative values
                // already carry "-".
                if (UserLevel >= 0)
                {
                    UserLevelText = "+" + UserLevelText;
                }

                var View10 = TileBegLabelHeart(RelativeLayout0, -1, 24, 255,
                                    290, 3, 1, 0, UserLevelText, 106, 104, Min208F, Android.Graphics.Color.White, 14);

                View10.Clickable = true;
                View10.Click += TileUserLevelClick;

                string UserLevel1Text = Lib.Lib.StrComma(UserLevel1);
                if (UserLevel1 >= 0)
                {
                    UserLevel1Text = "+" + UserLevel1Text;
                }

                TileBegLabelHeart(RelativeLayout0, -1, 24, 255,
                                    330, 3, 1, 0, UserLevel1Text, 0, 0, Min208F, Android.Graphics.Color.White, 14);
            }

            TileBegLabelUser(Tile, UserId, UserName, Company, Text, DateTime, VisibleF, TileShowF, HashId, HashName, MarginTop);

            if (TileShowF == "t")
            {
                var ImageView0 = new ImageView(this);
                ImageView0.Id = 2;
                ImageView0.SetImageResource(Resource.Drawable.IconStatusPlay);
                ImageView0.SetAlpha(160);
                Par0 = new RelativeLayout.LayoutParams(App.DimA[3, 6], App.DimA[3, 7]);
                Par0.AddRule(LayoutRules.AlignParentRight);
                Par0.AddRule(LayoutRules.AlignParentTop);
                Par0.SetMargins(0, App.DimA[3, 2], App.DimA[3, 1], 0);

                // The play icon shows only on open tiles wider than 225.
                if (VisibleF && LiveLib.TileA[TileI].w > 225)
                {
                    ImageView0.Visibility = ViewStates.Visible;
                }
                else
                {
                    ImageView0.Visibility = ViewStates.Invisible;
                }

                Tile.AddView(ImageView0, Par0);
            }

            // Only the camera tile (t = 2) gets the blinking record badge, id 4.
            if (LiveLib.TileA[TileI].t == 2)
            {
                var ImageView1 = new ImageView(this);
                ImageView1.Id = 4;
                ImageView1.SetBackgroundResource(Resource.Drawable.ImageTileRecordOn);
                Par0 = new RelativeLayout.LayoutParams(App.DimA[4, 6], App.DimA[4, 7]);
                Par0.AddRule(LayoutRules.AlignParentRight);
                Par0.AddRule(LayoutRules.AlignParentTop);
                Par0.SetMargins(0, App.DimA[4, 2], App.DimA[4, 1], 0);

                if (VisibleF)
                {
                    ImageView1.Visibility = ViewStates.Visible;
                }
                else
                {
                    ImageView1.Visibility = ViewStates.Invisible;
                }

                Tile.AddView(ImageView1, Par0);
                StreamRecordViewImage1(ImageView1, LiveLib.RecordF);
            }
        }

        /// <summary>
        /// User block (id 3). It holds the name and, on pages, the menu icon, company, text and
        /// hashtag chips. Chips wrap to a new row 25 units lower when the row would pass screen
        /// width − 150 px.
        /// </summary>
        private void TileBegLabelUser(RelativeLayout View, string UserId, string UserName, string Company, string Text, string DateTime, bool VisibleF, string TileShowF, string[] HashId, string[] HashName, int UserTop)
        {
            if (View == null) return;
            float Height;

            var ImageView0 = new RelativeLayout(this);
            ImageView0.Id = 3;
            RelativeLayout.LayoutParams Par0 = new RelativeLayout.LayoutParams(Resources.DisplayMetrics.WidthPixels - App.DimA[2, 6], TileShowF == "s" ? App.DimA[2, 7] : AppLib.ConvertPxDp(30));
            Par0.AddRule(LayoutRules.AlignParentLeft);
            Par0.AddRule(LayoutRules.AlignParentTop);
            Par0.SetMargins(TileShowF == "t" ? App.DimA[2, 0] : App.DimA[2, 3], UserTop, 0, 0);

            if (VisibleF)
            {
                ImageView0.Visibility = ViewStates.Visible;
            }
            else
            {
                ImageView0.Visibility = ViewStates.Invisible;
            }

            ImageView0.SetTag(Resource.Id.OpenUserId, UserId);

            View.AddView(ImageView0, Par0);

            var LabelView = new TextView(this);
            LabelView.Id = 99;
            Par0 = new RelativeLayout.LayoutParams(Resources.DisplayMetrics.WidthPixels - AppLib.ConvertPxDp(24), AppLib.ConvertPxDp(30));
            Par0.AddRule(LayoutRules.AlignParentLeft);
            Par0.AddRule(LayoutRules.AlignParentTop);
            Par0.SetMargins(0, 0, 0, 0);
            LabelView.Text = UserName;
            LabelView.SetTextColor(App.ColorGrayLight.ToPlatformColor());
            LabelView.Alpha = 1F;

            int UserNameSize;
            if (TileShowF == "t")
            {
                UserNameSize = 16;
            }
            else
            {
                UserNameSize = 20;
            }

            LabelView.TextSize = UserNameSize;
            ImageView0.AddView(LabelView, Par0);

            if (TileShowF == "s")
            {
                int UserHeightA = 35;

                int Limit = Resources.DisplayMetrics.WidthPixels - AppLib.ConvertPxDp(24);
                // The menu icon sits just after the measured name width plus 28.
                int W = (int)AndroidLib.StrWidth(UserName, UserNameSize, Resources.DisplayMetrics.Density) + 28;

                TileBegLabelHeart(ImageView0, Resource.Drawable.ImageMenuW, 28, 170, AppLib.ConvertDpPx(W),
                    0, 3, 0, "", 0, 0, true, Android.Graphics.Color.White, 0).Touch += TileLabelClickMenu;

                Height = AndroidLib.StrHeight(Company, Limit, AppLib.ConvertPxDp(300), 16, Resources.DisplayMetrics.Density) + 5;

                LabelView = new TextView(this);
                LabelView.Id = 99;
                Par0 = new RelativeLayout.LayoutParams(Resources.DisplayMetrics.WidthPixels - AppLib.ConvertPxDp(24), (int)Height);
                Par0.AddRule(LayoutRules.AlignParentLeft);
                Par0.AddRule(LayoutRules.AlignParentTop);
                Par0.SetMargins(0, AppLib.ConvertPxDp(UserHeightA), 0, 0);
                LabelView.SetWidth(Limit);
                LabelView.SetHeight((int)Height);
                LabelView.SetTextColor(App.ColorGrayLight.ToPlatformColor());
                LabelView.TextSize = 16;
                LabelView.Text = Company;
                ImageView0.AddView(LabelView, Par0);

                // Company and text lines move the rows below them down only when they are not
                // blank. Each adds its converted height plus 12.
                if (!string.IsNullOrWhiteSpace(Company))
                {
                    UserHeightA += AppLib.ConvertDpPx((int)Height) + 12;
                }

                Height = AndroidLib.StrHeight(Text, Limit, AppLib.ConvertPxDp(300), 14, Resources.DisplayMetrics.Density) + 10;
                var LabelView1 = new TextView(this);
                LabelView1.Id = 99;
                Par0 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent - AppLib.ConvertPxDp(24), (int)Height);
                Par0.AddRule(LayoutRules.AlignParentLeft);
                Par0.AddRule(LayoutRules.AlignParentTop);
                Par0.SetMargins(0, AppLib.ConvertPxDp(UserHeightA), 0, 0);
                LabelView1.SetWidth(Limit);
                LabelView1.SetHeight((int)Height);
                LabelView1.SetTextColor(App.ColorGrayLight.ToPlatformColor());
                LabelView1.TextSize = 14;
                LabelView1.Text = Text;
                ImageView0.AddView(LabelView1, Par0);

                int W2 = 0;

                if (!string.IsNullOrWhiteSpace(Text))
                {
                    UserHeightA += AppLib.ConvertDpPx((int)Height) + 12;
                }

                // Hashtags need both the id and name arrays. Names are read by the id index, so
                // the name array must be at least as long.
                if (HashId == null || HashName == null) return;

                for (int i = 0; i < HashId.Length; i++)
                {
                    var Hash = "#" + HashName[i];
                    W = (int)AndroidLib.StrWidth(Hash, 14, Resources.DisplayMetrics.Density) + 20;

                    int W1 = (W2 + W);
                    if (W1 > Resources.DisplayMetrics.WidthPixels - 150)
                    {
                        W1 = W;
                        W2 = 0;

                        UserHeightA += 25;
                    }
                    
                    var LabelView2 = new TextView(this);
                    LabelView2.Id = 99;
                    Par0 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent - AppLib.ConvertPxDp(24), AppLib.ConvertPxDp(30));
                    Par0.AddRule(LayoutRules.AlignParentLeft);
                    Par0.AddRule(LayoutRules.AlignParentTop);
                    Par0.SetMargins(W2, AppLib.ConvertPxDp(UserHeightA), 0, 0);
                    LabelView2.SetWidth(Limit);
                    LabelView2.SetHeight(AppLib.ConvertPxDp(30));
                    LabelView2.SetTextColor(App.ColorGrayMedium.ToPlatformColor());
                    LabelView2.TextSize = 14;
                    LabelView2.Text = Hash;
                    LabelView2.SetTag(Resource.Id.OpenUserId, HashId[i]);
                    LabelView2.Touch += HashClick;
                    ImageView0.AddView(LabelView2, Par0);

                    W2 = W1;
                }
            }
        }

        protected void HashClick(object s, View.TouchEventArgs e)
        {
            if (e.Event.Action != MotionEventActions.Up) return;

            var TextView0 = (TextView)s;
            var OpenUserId = (string)TextView0.GetTag(Resource.Id.OpenUserId);
            
            GoProfileModal(OpenUserId, "h", TextView0.Text, "", "", 0);
        }

        /// <summary>
        /// Adds an icon and, if Label is not empty, a bold label. With HorizontalF they go side by
        /// side at MarginLeft. Otherwise they stack at MarginTop + MarginTop1. Size and margins are
        /// dp. The icon is returned so callers can attach handlers.
        /// </summary>
        private ImageView TileBegLabelHeart(RelativeLayout View, int Image, int Size, int Alpha, int MarginLeft, int MarginLeftLabel, int MarginTop, int MarginTop1, string Label, int HeartId, int LabelId, bool HorizontalF, Android.Graphics.Color ColorLabel, int FontSize)
        {
            var Heart = new ImageView(this);
            Heart.Id = HeartId;
            Heart.SetAlpha(Alpha);
            Heart.SetImageResource(Image);
            int Width = AppLib.ConvertPxDp(Size);
            RelativeLayout.LayoutParams Par0;
            Par0 = new RelativeLayout.LayoutParams(Width, Width);
            Par0.AddRule(LayoutRules.AlignParentLeft);
            Par0.AddRule(LayoutRules.AlignParentTop);
            if (HorizontalF)
            {
                Par0.SetMargins(AppLib.ConvertPxDp(MarginLeft), AppLib.ConvertPxDp(MarginTop), 0, 0);
            }
            else
            {

                Par0.SetMargins(0, AppLib.ConvertPxDp(MarginTop) + AppLib.ConvertPxDp(MarginTop1), 0, 0);
            }

            View.AddView(Heart, Par0);

            if (Label != "")
            {
                var HeartLabel = new TextView(this);
                HeartLabel.Id = LabelId;
                HeartLabel.Text = Label;
                HeartLabel.TextSize = FontSize;
                HeartLabel.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);
                HeartLabel.SetTextColor(ColorLabel);

                Par0 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                Par0.AddRule(LayoutRules.AlignParentLeft);
                Par0.AddRule(LayoutRules.AlignParentTop);
                if (HorizontalF)
                {
                    Par0.SetMargins(AppLib.ConvertPxDp(MarginLeft + MarginLeftLabel), AppLib.ConvertPxDp(3), 0, 0);
                }
                else
                {
                    Par0.SetMargins(AppLib.ConvertPxDp(MarginLeftLabel), AppLib.ConvertPxDp(MarginTop1 + 2), 0, 0);
                }

                View.AddView(HeartLabel, Par0);
            }

            return Heart;
        }

        /// <summary>
        /// Shows or hides the overlay of a tile by its state. -1 or 0 hides everything. 1 uses the
        /// grid margins. 2 uses fullscreen margins below the top inset. The user block keeps its
        /// vertical offset from the counter group.
        /// </summary>
        public void TileLabelUpd(int TileI, int TileOpen)
        {
            int OffsetY;

            RelativeLayout StackLayout;

            if (LiveLib.TileA[TileI].t == 2)
            {
                StackLayout = CameraRelativeLayout;
            }
            else
            {
                // The camera tile uses CameraRelativeLayout. Other indexes must be within the 64
                // stack slots.
                if (TileI < 0 | TileI >= StackLayoutA.Length)
                {
                    return;
                }

                StackLayout = StackLayoutA[TileI];
            }

            if (StackLayout == null)
            {
                return;
            }

            var RelativeLayout3 = StackLayout.FindViewById(3) as RelativeLayout;
            var RelativeLayout0 = StackLayout.FindViewById(1) as RelativeLayout;
            var ImageView0 = StackLayout.FindViewById(2) as ImageView;
            var ImageView1 = StackLayout.FindViewById(4) as ImageView;

            if (RelativeLayout0 != null && RelativeLayout3 != null)
            {
                OffsetY = ((Android.Views.ViewGroup.MarginLayoutParams)RelativeLayout3.LayoutParameters).TopMargin - ((Android.Views.ViewGroup.MarginLayoutParams)RelativeLayout0.LayoutParameters).TopMargin;
            }
            else
            {
                OffsetY = 0;
            }

            if (TileOpen == -1 | TileOpen == 0)
            {
                if (RelativeLayout3 != null)
                {
                    RelativeLayout3.Visibility = ViewStates.Invisible;
                }

                if (RelativeLayout0 != null)
                {
                    RelativeLayout0.Visibility = ViewStates.Invisible;
                }

                if (ImageView0 != null)
                {
                    ImageView0.Visibility = ViewStates.Invisible;
                }

                if (ImageView1 != null)
                {
                    ImageView1.Visibility = ViewStates.Invisible;
                }
            }

            if (TileOpen == 1)
            {
                if (RelativeLayout0 != null)
                {
                    RelativeLayout0.Visibility = ViewStates.Visible;
                    MiscMarginRelativeLayout(RelativeLayout0, App.DimA[1, 0], App.DimA[1, 2], 0, 0);
                }

                if (RelativeLayout3 != null)
                {
                    RelativeLayout3.Visibility = ViewStates.Visible;
                    MiscMarginRelativeLayout(RelativeLayout3, App.DimA[2, 0], ((Android.Views.ViewGroup.MarginLayoutParams)RelativeLayout0.LayoutParameters).TopMargin + OffsetY, 0, 0);
                }

                if (ImageView0 != null)
                {
                    ImageView0.SetImageResource(Resource.Drawable.IconStatusPlay);
                    ImageView0.Visibility = ViewStates.Visible;
                    MiscMarginImageView(ImageView0, 0, App.DimA[3, 2], App.DimA[3, 1], 0);
                }

                if (ImageView1 != null)
                {
                    ImageView1.Visibility = ViewStates.Visible;
                    MiscMarginImageView(ImageView1, 0, App.DimA[4, 2], App.DimA[4, 1], 0);
                }
            }

            if (TileOpen == 2)
            {
                if (RelativeLayout0 != null)
                {
                    RelativeLayout0.Visibility = ViewStates.Visible;
                    MiscMarginRelativeLayout(RelativeLayout0, App.DimA[1, 3], (int)App.TopPx + App.DimA[1, 5], 0, 0);
                }

                if (RelativeLayout3 != null)
                {
                    RelativeLayout3.Visibility = ViewStates.Visible;
                    MiscMarginRelativeLayout(RelativeLayout3, App.DimA[2, 3], ((Android.Views.ViewGroup.MarginLayoutParams)RelativeLayout0.LayoutParameters).TopMargin + OffsetY, 0, 0);
                }

                if (ImageView0 != null)
                {
                    ImageView0.SetImageResource(Resource.Drawable.IconStatusFullscreen);
                    ImageView0.Visibility = ViewStates.Visible;
                    MiscMarginImageView(ImageView0, 0, (int)App.TopPx + App.DimA[3, 5], App.DimA[3, 4], 0);
                }

                if (ImageView1 != null)
                {
                    ImageView1.Visibility = ViewStates.Visible;
                    MiscMarginImageView(ImageView1, 0, (int)App.TopPx + App.DimA[4, 5], App.DimA[4, 4], 0);
                }
            }

            // The record badge blinks only for an open camera tile while broadcasting. In every
            // other case blinking is stopped.
            if (ImageView1 != null)
            {
                if (TileOpen == 1 || TileOpen == 2)
                {
                    if (LiveLib.TileA[TileI].t == 2)
                    {
                        StreamRecordViewImage1(ImageView1, LiveLib.RecordF);

                        return;
                    }
                }

                StreamRecordViewImage1(ImageView1, false);
            }
        }

        /// <summary>
        /// Raises counters on the open tile when the server values are higher. Shown values are
        /// never lowered, so local increments from taps are not undone by older server data. The
        /// first missing label ends the update.
        /// </summary>
        private void TileLabelUpd1(int TileI, int TileOpen)
        { 
            if (TileI == -1) return;
            if (TileOpen != 1 && TileOpen != 2) return;

            RelativeLayout StackLayout;

            if (LiveLib.TileA[TileI].t == 2)
            {
                if (CameraRelativeLayout == null) return;

                StackLayout = CameraRelativeLayout.FindViewById(1) as RelativeLayout;
            }
            else
            {
                if (StackLayoutA[TileI] == null) return;

                StackLayout = StackLayoutA[TileI].FindViewById(1) as RelativeLayout;
            }

            var ChatUser0 = ChatFindUserId(LiveLib.TileA[TileI].UserId);
            if (ChatUser0 == null)
            {
                return;
            }

            var TextView0 = StackLayout.FindViewById(101) as TextView;
            if (TextView0 == null)
            {
                return;
            }

            if (TextView0.Text != null && TextView0.Text != "" && Lib.Lib.ConvertIntString(TextView0.Text) < ChatUser0.HeartCount)
            {
                TextView0.Text = Lib.Lib.StrComma(ChatUser0.HeartCount);
            }

            var TextView1 = StackLayout.FindViewById(201) as TextView;
            if (TextView1 == null)
            {
                return;
            }

            if (TextView1.Text != null && TextView1.Text != "" && Lib.Lib.ConvertIntString(TextView1.Text) < ChatUser0.FlowerCount)
            {
                TextView1.Text = Lib.Lib.StrComma(ChatUser0.FlowerCount);
            }

            var TextView2 = StackLayout.FindViewById(102) as TextView;
            if (TextView2 == null)
            {
                return;
            }

            if (TextView2.Text != null && TextView2.Text != "" && Lib.Lib.ConvertIntString(TextView2.Text) < LiveLib.ChatA.JoinCount)
            {
                TextView2.Text = Lib.Lib.StrComma(LiveLib.ChatA.JoinCount);
            }

            var TextView3 = StackLayout.FindViewById(103) as TextView;
            if (TextView3 == null)
            {
                return;
            }

            if (TextView3.Text != null && TextView3.Text != "" && Lib.Lib.ConvertIntString(TextView3.Text) < LiveLib.ChatA.ViewCount)
            {
                TextView3.Text = Lib.Lib.StrK(LiveLib.ChatA.ViewCount);
            }
        }

        /// <summary>
        /// Pager version of TileLabelUpd1. It also shows the live icon only for status "a" and sets
        /// the date text.
        /// </summary>
        private void ShowLabelUpd1(RelativeLayout View0, string StatusF, string DateTime)
        {
            if (View0 == null) return;

            var ImageView0 = View0.FindViewById(5) as ImageView;
            if (ImageView0 != null)
            {
                if (StatusF == "a")
                {
                    ImageView0.Visibility = ViewStates.Visible;
                }
                else
                {
                    ImageView0.Visibility = ViewStates.Invisible;
                }
            }

            var LabelView = View0.FindViewById(6) as TextView;
            if (LabelView != null)
            {
                LabelView.Text = DateTime;
            }

            var RelativeLayout0 = View0.FindViewById(1) as RelativeLayout;

            var ChatUser0 = ChatFindUserId(LiveLib.ChatA.UserId);
            if (ChatUser0 == null)
            {
                return;
            }

            var TextView0 = RelativeLayout0.FindViewById(101) as TextView;
            if (TextView0 == null)
            {
                return;
            }

            if (TextView0.Text != null && TextView0.Text != "" && Lib.Lib.ConvertIntString(TextView0.Text) < ChatUser0.HeartCount)
            {
                TextView0.Text = Lib.Lib.StrComma(ChatUser0.HeartCount);
            }

            var TextView1 = RelativeLayout0.FindViewById(201) as TextView;
            if (TextView1 == null)
            {
                return;
            }

            if (TextView1.Text != null && TextView1.Text != "" && Lib.Lib.ConvertIntString(TextView1.Text) < ChatUser0.FlowerCount)
            {
                TextView1.Text = Lib.Lib.StrComma(ChatUser0.FlowerCount);
            }

            var TextView2 = RelativeLayout0.FindViewById(102) as TextView;
            if (TextView2 == null)
            {
                return;
            }

            if (TextView2.Text != null && TextView2.Text != "" && Lib.Lib.ConvertIntString(TextView2.Text) < LiveLib.ChatA.JoinCount)
            {
                TextView2.Text = Lib.Lib.StrComma(LiveLib.ChatA.JoinCount);
            }

            var TextView3 = RelativeLayout0.FindViewById(103) as TextView;
            if (TextView3 == null)
            {
                return;
            }

            if (TextView3.Text != null && TextView3.Text != "" && Lib.Lib.ConvertIntString(TextView3.Text) < LiveLib.ChatA.ViewCount)
            {
                TextView3.Text = Lib.Lib.StrK(LiveLib.ChatA.ViewCount);
            }
        }

        private void MiscMarginRelativeLayout(RelativeLayout v0, int Left, int Top, int Right, int Bottom)
        {
            RelativeLayout.LayoutParams ExLayoutParameters = (RelativeLayout.LayoutParams)v0.LayoutParameters;
            ExLayoutParameters.SetMargins(Left, Top, Right, Bottom);
            v0.LayoutParameters = ExLayoutParameters;
        }

        private void MiscMarginImageView(ImageView v0, int Left, int Top, int Right, int Bottom)
        {
            RelativeLayout.LayoutParams ExLayoutParameters = (RelativeLayout.LayoutParams)v0.LayoutParameters;
            ExLayoutParameters.SetMargins(Left, Top, Right, Bottom);
            v0.LayoutParameters = ExLayoutParameters;
        }

        protected void TileCameraClick(object s, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Up)
            {
                var v0 = (RelativeLayout)s;
                TileOpen(Lib.Lib.ConvertIntString(v0.Tag.ToString()), LiveLib.TileWidthMax, LiveLib.TileHeightMax);
            }
        }

        protected void TileVideoClick(object s, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Up)
            {
                var v0 = (SurfaceView)s;
                TileOpen(Lib.Lib.ConvertIntString(v0.Tag.ToString()), LiveLib.TileWidthMax, LiveLib.TileHeightMax);
            }
        }

        protected void TileLabelClickMenu(object s, View.TouchEventArgs e)
        {
            if (LiveLib.RecordF) return;

            if (e.Event.Action == MotionEventActions.Up)
            {
                try
                {
                    if (LiveLib.ChatA.UserId != null && LiveLib.ChatA.UserId != "")
                    {
                        GoProfileModal(LiveLib.ChatA.UserId, "p", "", "m", LiveLib.ChatA.ChatId, LiveLib.ChatA.ServerId);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Heart tap. The count is raised in the UI first and sent afterwards. An "Error"/"False"
        /// reply or an out-of-hearts ("Count") reply takes the increment back. Admin level 9 and
        /// above give 5 hearts per tap, others give 1.
        /// </summary>
        protected async void TileHeartClick(object s, View.TouchEventArgs e)
        {
            bool OkF = true;

            if (e.Event.Action == MotionEventActions.Up)
            {
                if (!App.LoginF)
                {
                    GoXamarin("");
                    Menu.Login("s", -1);

                    return;
                }

                try
                {
                    string Tag;
                    string UserIdA;
                    int Index;

                    var ImageView0 = (ImageView)s;
                    var Parent0 = (RelativeLayout)ImageView0.Parent;

                    Tag = (string)((RelativeLayout)ImageView0.Parent).GetTag(Resource.Id.OpenUserId);
                    if (Tag == null)
                    {
                        return;
                    }

                    try
                    {
                        UserIdA = Lib.Lib.StrPck(Tag, 1);
                        Index = Lib.Lib.ConvertIntString(Lib.Lib.StrPck(Tag, 3));
                    }
                    catch
                    {
                        return;
                    }

                    if (UserIdA == null || UserIdA == "")
                    {
                        return;
                    }

                    int Inc;

                    if (App.AdminLevel >= 9)
                    {
                        Inc = 5;
                    }
                    else
                    {
                        Inc = 1;
                    }

                    TileHeartInc(Parent0, Inc, 100);

                    string[] StrA = await LiveLib.HeartAdd(UserIdA, Lib.Lib.StrPck(Tag, 2), Lib.Lib.StrPck(Tag, 0), App.UserId, App.UserName, App.UserPhoto, Lib.Lib.StrPck(Tag, 4), "");

                    // StrA[1] holds the server's message when there is one. Otherwise a generic
                    // error is shown.
                    if (StrA[0] == "Error" || StrA[0] == "False")
                    {
                        OkF = false;

                        if (!string.IsNullOrEmpty(StrA[1]))
                        {
                            DisplayAlert(StrA[1]);
                        }
                        else
                        {
                            DisplayAlert("Connection error");
                        }
                    }

                    if (!Local.Helpers.Settings.HeartBegF)
                    {
                        TileHeartBeg();
                    }

                    if (StrA[0] == "Count")
                    {
                        OkF = false;

                        TileHeartCount();
                    }

                    if (OkF)
                    {
                        // Index is the chat's position in NoteList. Only valid positions are
                        // updated, so the list count matches the label.
                        if (Index > -1 && Index < LiveLib.NoteList.Count)
                        {
                            LiveLib.NoteList[Index].HeartCount += Inc;
                        }
                    }
                    else
                    {
                        TileHeartInc(Parent0, -Inc, 100);
                    }
                }
                catch
                {
                }
            }
        }

        protected async void TileFlowerClick(object s, View.TouchEventArgs e)
        {
            bool OkF = true;

            if (e.Event.Action == MotionEventActions.Up)
            {
                if (!App.LoginF)
                {
                    GoXamarin("");
                    Menu.Login("s", -1);

                    return;
                }

                try
                {
                    string Tag;
                    string UserIdA;
                    int Index;

                    var ImageView0 = (ImageView)s;
                    var Parent0 = (RelativeLayout)ImageView0.Parent;

                    Tag = (string)((RelativeLayout)ImageView0.Parent).GetTag(Resource.Id.OpenUserId);
                    if (Tag == null)
                    {
                        return;
                    }

                    try
                    {
                        UserIdA = Lib.Lib.StrPck(Tag, 1);
                        Index = Lib.Lib.ConvertIntString(Lib.Lib.StrPck(Tag, 3));
                    }
                    catch
                    {
                        return;
                    }

                    if (UserIdA == null || UserIdA == "")
                    {
                        return;
                    }

                    int Inc = 1;

                    TileHeartInc(Parent0, Inc, 200);

                    string[] StrA = await LiveLib.FlowerAdd(UserIdA, Lib.Lib.StrPck(Tag, 2), Lib.Lib.StrPck(Tag, 0), App.UserId, App.UserName, App.UserPhoto, Lib.Lib.StrPck(Tag, 4));
                    if (StrA[0] == "Error" || StrA[0] == "False")
                    {
                        OkF = false;

                        if (!string.IsNullOrEmpty(StrA[1]))
                        {
                            DisplayAlert(StrA[1]);
                        }
                        else
                        {
                            DisplayAlert("Connection error");
                        }
                    }

                    if (OkF)
                    {
                        if (Index > -1 && Index < LiveLib.NoteList.Count)
                        {
                            LiveLib.NoteList[Index].FlowerCount += Inc;
                        }
                    }
                    else
                    {
                        TileHeartInc(Parent0, -Inc, 200);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Plays the heart animation and adds Inc to the label with id Id + 1. MaxHeight is used as
        /// a count of pending animations. Each call adds Inc and each delay removes 1. The image
        /// fades out when the count reaches 0.
        /// </summary>
        private async void TileHeartInc(RelativeLayout v0, int Inc, int Id)
        {
            var HeartView = v0.FindViewById(Id) as ImageView;
            if (HeartView != null)
            {
                HeartView.SetAlpha(255);

                var Animation = Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Animation.anim_heart);

                int HeartMaxHeight = HeartView.MaxHeight;
                // MaxHeight starts at a very large default. Any value above 100 is treated as no
                // pending taps, and counting starts from 0.
                if (HeartMaxHeight > 100) HeartMaxHeight = 0;
                HeartView.SetMaxHeight(HeartMaxHeight + Inc);

                HeartView.StartAnimation(Animation);

                var LabelView= v0.FindViewById(Id + 1) as TextView;
                if (LabelView != null)
                {
                    // An empty label counts as 0, so the first tap shows "1".
                    if (LabelView.Text == null || LabelView.Text == "")
                    {
                        LabelView.Text = "0";
                    }

                    LabelView.Text = Lib.Lib.StrComma(Lib.Lib.ConvertIntString(LabelView.Text) + Inc);
                }

                await TileHeartClickDelay(HeartView);
            }
        }

        /// <summary>
        /// Each tap keeps the overlay visible for 2.5 s (250 × 10 ms).
        /// </summary>
        private async System.Threading.Tasks.Task TileHeartClickDelay(ImageView v0)
        {
            await System.Threading.Tasks.Task.Delay(250 * 10);

            int HeartMaxHeight = v0.MaxHeight - 1;
            v0.SetMaxHeight(HeartMaxHeight);

            if (HeartMaxHeight <= 0)
            {
                v0.SetAlpha(0);
            }
        }

        private void TileHeartBeg()
        {
            Local.Helpers.Settings.HeartBegF = true;
        }

        private void TileHeartCount()
        {
            TileHeartCount1("You have no hearts to give :(\n\nEarn hearts by streaming or purchase them in Windowpane Settings.");
        }

        private void TileHeartCount1(string Message)
        {
            AlertDialog Alert0 = DisplayAlert1(Message);

            if (!LiveLib.RecordF)
            {
                Alert0.SetButton("Purchase", new EventHandler<DialogClickEventArgs>(async (c, ev) =>
                {
                    GoXamarinPage();
                    await Purchase.PurchaseInput(((MultiPage<ContentPage>)App.MainCarousel0).CurrentPage);
                }));
            }

            Alert0.SetButton2("OK", new EventHandler<DialogClickEventArgs>((c, ev) =>
            {
            
            }));

            Alert0.Show();
        }

        /// <summary>
        /// Favourite toggles locally first, in ChatA and the matching NoteList entry, and is then
        /// sent to the server.
        /// </summary>
        protected async void TileFavoriteClick(object s, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Up)
            {
                if (!App.LoginF)
                {
                    GoXamarin("");
                    Menu.Login("s", -1);

                    return;
                }

                int i = LiveLib.ChatA.Index;

                LiveLib.ChatA.FavoriteF = !LiveLib.ChatA.FavoriteF;

                if (i > -1 && i < LiveLib.NoteList.Count)
                {
                    LiveLib.NoteList[i].FavoriteF = LiveLib.ChatA.FavoriteF;
                }

                ImageView v0 = (ImageView)s;

                if (LiveLib.ChatA.FavoriteF)
                {
                    v0.SetImageResource(Resource.Drawable.ImageFavorite1);
                }
                else
                {
                    v0.SetImageResource(Resource.Drawable.ImageFavorite);
                }

                await LiveLib.FavoriteAdd(LiveLib.ChatA.ChatId, LiveLib.ChatA.FavoriteF);
            }
        }

        /// <summary>
        /// Chat level toggle. The label flips "+"/"-" and the level is sent as 0 for "+" and -1 for
        /// "-". The id comes from tag field 0, the chat id.
        /// </summary>
        protected async void TileChatLevelClick(object s, System.EventArgs e)
        {
            try
            {
                var v0 = (View)(ImageView)s;

                string Tag;
                string UserIdA;

                var Parent = (RelativeLayout)v0.Parent;

                Tag = (string)((RelativeLayout)v0.Parent).GetTag(Resource.Id.OpenUserId);
                if (Tag == null)
                {
                    return;
                }

                try
                {
                    UserIdA = Lib.Lib.StrPck(Tag, 0);
                    Lib.Lib.ConvertIntString(Lib.Lib.StrPck(Tag, 3));
                }
                catch
                {
                    return;
                }

                if (UserIdA == null || UserIdA == "")
                {
                    return;
                }

                TextView v1 = Parent.FindViewById(107) as TextView;
                if (v1 == null)
                {
                    return;
                }

                if (v1.Text == "+")
                {
                    v1.Text = "-";
                }
                else
                {
                    v1.Text = "+";
                }

                await LiveLib.ChatLevelSet(UserIdA, v1.Text == "+" ? 0 : -1);
  
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// User level cycles one step per tap from -3 to +3. After +3 it wraps to -3. The id comes
        /// from tag field 1.
        /// </summary>
        protected async void TileUserLevelClick(object s, System.EventArgs e)
        {
            try
            {
                var v0 = (View)(ImageView)s;
                int UserLevelL;

                string Tag;
                string UserIdA;

                var Parent = (RelativeLayout)v0.Parent;

                Tag = (string)((RelativeLayout)v0.Parent).GetTag(Resource.Id.OpenUserId);
                if (Tag == null)
                {
                    return;
                }

                try
                {
                    UserIdA = Lib.Lib.StrPck(Tag, 1);
                    Lib.Lib.ConvertIntString(Lib.Lib.StrPck(Tag, 3));
                }
                catch
                {
                    return;
                }

                if (UserIdA == null || UserIdA == "")
                {
                    return;
                }

                TextView v1 = Parent.FindViewById(104) as TextView;
                if (v1 == null)
                {
                    return;
                }

                // Label text such as "+2" or "-1" parses with its sign.
                UserLevelL = Convert.ToInt32(v1.Text);
                UserLevelL++;

                if (UserLevelL > 3)
                {
                    UserLevelL = -3;
                }

                string Text = Lib.Lib.StrComma(UserLevelL);
                if (UserLevelL >= 0)
                {
                    Text = "+" + Text;
                }

                v1.Text = Text;

                if (!await LiveLib.UserLevelSet(UserIdA, UserLevelL))
                {
                    DisplayAlert("UserLevel error");
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Marks the chat hot. The icon changes at once. The request sends tag fields 1 and 2, with
        /// field 0 as the chat id.
        /// </summary>
        protected async void TileHotClick(object s, System.EventArgs e)
        {
            try
            {
                var v0 = (View)(ImageView)s;

                string Tag;
                string UserIdA;

                var Parent = (RelativeLayout)v0.Parent;

                Tag = (string)((RelativeLayout)v0.Parent).GetTag(Resource.Id.OpenUserId);
                if (Tag == null)
                {
                    return;
                }

                try
                {
                    UserIdA = Lib.Lib.StrPck(Tag, 0);
                    Lib.Lib.ConvertIntString(Lib.Lib.StrPck(Tag, 3));
                }
                catch
                {
                    return;
                }

                if (UserIdA == null || UserIdA == "")
                {
                    return;
                }

                ImageView v1 = Parent.FindViewById(108) as ImageView;
                if (v1 == null)
                {
                    return;
                }

                v1.SetImageResource(Resource.Drawable.stateImageTrendingLive);

                await LiveLib.HotSet(Lib.Lib.StrPck(Tag, 1), Lib.Lib.StrPck(Tag, 2), UserIdA, App.UserId, App.UserName);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Tap on a tile. The camera tile reacts only while broadcasting. Tapping the open tile
        /// toggles fullscreen, and tapping another tile opens it in the grid.
        /// </summary>
        private void TileOpen(int TileI, double Width, double Height)
        {
            if (!LiveLib.RecordF && LiveLib.TileA[TileI].t == 2) return;

            if (TileI == LiveLib.TileIOpen)
            {
                // s values: 0 closed, 1 open in the grid, 2 fullscreen. Tapping a fullscreen tile
                // takes the same path as Back.
                if (LiveLib.TileA[TileI].s == 2)
                {
                    GoBack();
                }
                else
                {
                    TileOpen2(TileI);
                }
            }
            else
            {
                TileOpen1(TileI, Width, Height);
            }
        }

        /// <summary>
        /// Going fullscreen pushes a "t" back step, so Back returns to the grid.
        /// </summary>
        private void TileOpen2(int TileI)
        {
            AppLib.PushBack("t", false);

            LiveLib.TileA[TileI].s = 2;

            if (LiveLib.TileA[TileI].t == 2)
            {
                StreamOn(true);
            }
            else
            {
                VideoOn(TileI);
            }
        }

        /// <summary>
        /// Closes the open tile back to its saved shape (w1/h1/t1), opens TileI at full size, then
        /// lays out the page again.
        /// </summary>
        private void TileOpen1(int TileI, double Width, double Height)
        {
            LiveLib.TileA[LiveLib.TileIOpen].s = 0;
            LiveLib.TileA[LiveLib.TileIOpen].w = LiveLib.TileA[LiveLib.TileIOpen].w1;
            LiveLib.TileA[LiveLib.TileIOpen].h = LiveLib.TileA[LiveLib.TileIOpen].h1;
            LiveLib.TileA[LiveLib.TileIOpen].t = LiveLib.TileA[LiveLib.TileIOpen].t1;

            LiveLib.TileA[TileI].s = 1;

            if (LiveLib.TileA[TileI].t == 2)
            {
                LiveLib.TileA[TileI].w = LiveLib.CameraWidth;
                LiveLib.TileA[TileI].h = LiveLib.CameraHeight;
            }
            else
            {
                LiveLib.TileA[TileI].w = LiveLib.TileWidthMax;
                LiveLib.TileA[TileI].h = LiveLib.TileHeightMax;

                // An opened video tile is always rectangular, even when its normal shape is a
                // circle.
                LiveLib.TileA[TileI].t = 0;
            }

            TileLabelUpd(LiveLib.TileIOpen, LiveLib.TileA[LiveLib.TileIOpen].s);
            TileLabelUpd(TileI, LiveLib.TileA[TileI].s);

            LiveLib.TileIOpen = TileI;

            TilePosAll(-1);
        }

        /// <summary>
        /// Lays out the current page of up to 8 tabs (TilePageI * 8 onward). Tabs before TabI keep
        /// their slots. Each later tab is fitted by LiveLib.TileFit. When a fit fails, tile sizes
        /// are recomputed for one more user and the page is laid out again from its first tab.
        /// </summary>
        private void TilePosAll(int TabI)
        {
            int ChatUserC = LiveLib.ChatUserA.Count;
            int i, j, k;
            int n = 0;

            i = LiveLib.TilePageI * LiveLib.TilePageZ;
            k = i;
            j = 0;
           
            for (; k < LiveLib.TabX && j < LiveLib.TilePageZ; k++, j++)
            {
                // With more than one user, the own camera tile cannot stay fullscreen in the grid.
                // It drops back to open (s = 1) and the bar icons switch to the dark set.
                if (ChatUserC > 1 && LiveLib.TabA[k] == 0 && LiveLib.TileA[0].t == 2 && LiveLib.TileA[0].s == 2)
                {
                    LiveLib.TileA[0].s = 1;
                    TabbarColor("b");
                    TileLabelUpd(0, LiveLib.TileA[0].s);
                    MiscUpd1();
                }

                if (k >= TabI)
                {
                    if (LiveLib.TileFit(k, LiveLib.Rnd.Next(4, 20), 50, 0, 50, 2))
                    {
                        LiveLib.TilePageX = j + 1;
                    }
                    else
                    {
                        // At most 10 re-layouts. Each one shrinks tiles by counting one more user.
                        // After that the loop stops with whatever TilePageX was last set.
                        n++;
                        if (n > 10) break;

                        LiveLib.TileDimBeg(ChatUserC++);
                        LiveLib.TileDimGetAll();

                        // Restarts the fitting pass from the first tab of this page. j becomes 0
                        // after the loop increment.
                        k = i - 1;
                        j = -1;
                    }
                }   
            }

            k = i;
            j = 0;

            // Places only the tabs that fitted (TilePageX of them) on this page.
            for (; k < LiveLib.TabX && j < LiveLib.TilePageX; k++, j++)
            {
                // A lone own camera in fullscreen keeps its full-screen layout and is not placed.
                if (!(ChatUserC == 1 && LiveLib.TabA[k] == 0 && LiveLib.TileA[0].t == 2 && LiveLib.TileA[0].s == 2))
                {
                    TilePos(LiveLib.TabA[k]);
                }
            }
   
            TileVis();

            if (WhiteRelativeLayout.Visibility == ViewStates.Visible)
            {
                WhiteRelativeLayout.Visibility = ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Adds one tab on the current page without a full re-layout when it still fits. Otherwise
        /// everything on the page is laid out again.
        /// </summary>
        private void TilePosAdd(int TabI)
        {
            int i = LiveLib.TilePageI * LiveLib.TilePageZ;

            if (TabI >= i && TabI - i < LiveLib.TilePageZ)
            {
                if (LiveLib.TileFit(TabI, LiveLib.Rnd.Next(4, 20), 50, 0, 50, 2))
                {
                    LiveLib.TilePageX++;

                    TilePos(LiveLib.TabA[TabI]);
                    TileVisOn(LiveLib.TabA[TabI]);
                }
                else
                {
                    TilePosAll(-1);
                }
            }
        }

        /// <summary>
        /// Sizes and positions one tile from TileA. Values are dp and converted to px here. Circle
        /// tiles (t = 1) use half the width as radius. Fullscreen tiles get square corners. Other
        /// tiles get 8 dp corners.
        /// </summary>
        private void TilePos(int TileI)
        {
            int Radius;

            RelativeLayout.LayoutParams VideoPar0 = new RelativeLayout.LayoutParams(AppLib.ConvertPxDp(LiveLib.TileA[TileI].w), AppLib.ConvertPxDp(LiveLib.TileA[TileI].h));
            VideoPar0.LeftMargin = AppLib.ConvertPxDp(LiveLib.TileA[TileI].x);
            VideoPar0.TopMargin = AppLib.ConvertPxDp(LiveLib.TileA[TileI].y);

            RelativeLayout.LayoutParams VideoPar = new RelativeLayout.LayoutParams(AppLib.ConvertPxDp(LiveLib.TileA[TileI].w), AppLib.ConvertPxDp(LiveLib.TileA[TileI].h));
            VideoPar.LeftMargin = 0;
            VideoPar.TopMargin = 0;

            if (LiveLib.TileA[TileI].t == 1)
            {
                Radius = AppLib.ConvertPxDp(LiveLib.TileA[TileI].w / 2);
            }
            else
            {
                if (LiveLib.TileA[TileI].s == 2)
                {
                    Radius = 0;
                }
                else
                {
                    Radius = AppLib.ConvertPxDp(LiveLib.TileRadius);
                }
            }

            GradientDrawable Drawable = new GradientDrawable();

            Drawable.SetColor(Android.Graphics.Color.Transparent);
            Drawable.SetCornerRadius(Radius);
            Drawable.SetStroke(0, null);

            // Any tile placed in the grid is no longer fullscreen. s changes from 2 to 1 and its
            // labels are redrawn.
            if (LiveLib.TileA[TileI].s == 2)
            {
                LiveLib.TileA[TileI].s = 1;
                TileLabelUpd(TileI, LiveLib.TileA[TileI].s);
            }

            // The camera tile is a single layout with no player, so only its frame is moved.
            if (LiveLib.TileA[TileI].t == 2)
            {
                CameraRelativeLayout.LayoutParameters = VideoPar0;
                CameraRelativeLayout.SetBackgroundDrawable(Drawable);
                return;
            }

            if (StackLayoutA[TileI] != null)
            {
                StackLayoutA[TileI].LayoutParameters = VideoPar0;
            }

            if (PlayerA[TileI].SurfaceView0 != null)
            {
                PlayerA[TileI].SurfaceView0.LayoutParameters = VideoPar;
                PlayerA[TileI].SurfaceView0.SetBackgroundDrawable(Drawable);
            }
        }

        /// <summary>
        /// Shows the TilePageX tabs starting at TilePageI * 8 and pauses every other tab. Example:
        /// page 1 with 5 fitted tabs shows tabs 8–12.
        /// </summary>
        private void TileVis()
        {
            int i = LiveLib.TilePageI * LiveLib.TilePageZ;
            int j;

            int w = 0;

            for (j = 0; j < LiveLib.TabX; j++)
            {
                if (j >= i && w < LiveLib.TilePageX)
                {
                    w++;

                    TileVisOn(LiveLib.TabA[j]);
                }
                else
                {
                    TileVisOff(LiveLib.TabA[j]);
                }
            }
        }

        /// <summary>
        /// Status marks the player as watched by the stall timer. PlayWhenReady resumes its
        /// playback.
        /// </summary>
        private void TileVisOn(int TileI)
        {
            if (StackLayoutA[TileI] != null)
            {
                StackLayoutA[TileI].Visibility = ViewStates.Visible;
            }

            if (PlayerA[TileI].SurfaceView0 != null)
            {
                PlayerA[TileI].SurfaceView0.Visibility = ViewStates.Visible;
            }

            PlayerA[TileI].Status = true;
            if (PlayerA[TileI].PlayerE != null)
            {
                PlayerA[TileI].PlayerE.PlayWhenReady = true;
            }
        }

        private void TileVisOff(int TileI)
        {
            if (StackLayoutA[TileI] != null)
            {
                StackLayoutA[TileI].Visibility = ViewStates.Invisible;
            }

            if (PlayerA[TileI].SurfaceView0 != null)
            {
                PlayerA[TileI].SurfaceView0.Visibility = ViewStates.Invisible;
            }

            PlayerA[TileI].Status = false;
            if (PlayerA[TileI].PlayerE != null)
            {
                PlayerA[TileI].PlayerE.PlayWhenReady = false;
            }
        }

        /// <summary>
        /// Hides (h) or restores (s) every other tile on the current page. This keeps one tile
        /// alone on screen while it is fullscreen.
        /// </summary>
        private void TileSetX(int TileI, string ShowHideF)
        {
            int i = LiveLib.TilePageI * LiveLib.TilePageZ;

            for (int j = 0; j < LiveLib.TilePageX; j++)
            {
                if (LiveLib.TabA[i] != TileI)
                {
                    TileSetX1(LiveLib.TabA[i], ShowHideF);
                }
                
                i++;
            }
        }

        /// <summary>
        /// Tiles are hidden by moving them off screen to X = 10000, not by changing visibility. The
        /// previous X is saved in x1 unless the tile is already off screen, so restoring brings it
        /// back to the same place.
        /// </summary>
        private void TileSetX1(int TileI, string ShowHideF)
        {
            int Width = 10000;

            if (StackLayoutA[TileI] != null)
            {
                if (ShowHideF == "h")
                {
                    int X = (int)StackLayoutA[TileI].GetX();
                    if (X != Width)
                    {
                        LiveLib.TileA[TileI].x1 = X;
                    }

                    StackLayoutA[TileI].SetX(Width);
                }
                else
                {
                    StackLayoutA[TileI].SetX(LiveLib.TileA[TileI].x1);
                }
            }
        }

        public Android.Net.Uri TileUri(string StatusF, string ChatId, string UserId, int ServerId)
        {
            if (StatusF == "p" || StatusF == "a")
            {
                return Android.Net.Uri.Parse(LiveLib.TileUri(StatusF, ChatId + "_" + UserId + ".m3u8", ServerId, ""));
            }
            else
            {
                return Android.Net.Uri.Parse(LiveLib.TileUri(StatusF, ChatId + "_" + UserId + ".mp4", ServerId, "vod"));
            }
        }

        private void DisplayToast(string Message)
        {
            Toast.MakeText(ApplicationContext, Message, ToastLength.Long).Show();
        }

        private AlertDialog DisplayAlert1(string Message)
        {
            var dialog = new AlertDialog.Builder(this).Create();
            dialog.SetMessage(Message);

            return dialog;
        }

        private void DisplayAlert(string Message)
        {
            DisplayAlert(Message, "OK", "");
        }

        private void DisplayAlert(string Message, string Button, string ModeF)
        {
            var dialog = new AlertDialog.Builder(this).Create();
            dialog.SetMessage(Message);

            dialog.SetButton(Button, new EventHandler<DialogClickEventArgs>((c, ev) =>
            {
                switch (ModeF)
                {
                    case "f":
                        Finish();
                        break;
                }
            }));

            dialog.Show();
        }

        private void DisplayAlert(string Message, string Button, string ModeF, string Button1, string ModeF1)
        {
            var dialog = new AlertDialog.Builder(this).Create();
            dialog.SetMessage(Message);

            dialog.SetButton(Button, new EventHandler<DialogClickEventArgs>((c, ev) =>
            {
                switch (ModeF)
                {
                    case "s":
                        Menu.Go(15);
                        break;
                }
            }));

            dialog.SetButton2(Button1, new EventHandler<DialogClickEventArgs>((c, ev) =>
            {
                switch (ModeF1)
                {
                    case "f":
                        Finish();
                        break;
                }
            }));

            dialog.Show();
        }

        /// <summary>
        /// One blink timer serves whichever badge was passed last. It toggles visibility every
        /// second, and stopping it hides that badge.
        /// </summary>
        private void TimerBlinkImageView(ImageView ImageView0, bool OnOffF)
        {
            if (BlinkTimer == null)
            {
                BlinkTimer = new System.Timers.Timer(1000);
                BlinkTimer.Elapsed += new System.Timers.ElapsedEventHandler(TimerBlinkImageViewEvent);
            }

            TimerImageView = ImageView0;
            BlinkTimer.Enabled = OnOffF;

            if (!OnOffF)
            {
                RunOnUiThread(() =>
                {
                    TimerImageView.Alpha = 0;
                    TimerImageView.Visibility = ViewStates.Invisible;
                });
            }
        }

        private void TimerBlinkImageViewEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            TimerImageViewF = !TimerImageViewF;

            RunOnUiThread(() =>
            {
                TimerImageView.Alpha = TimerImageViewF ? 1 : 0;
                TimerImageView.Visibility = TimerImageViewF ? ViewStates.Visible : ViewStates.Invisible;
            });
        }

        /// <summary>
        /// Each scroll by the user restarts the 5 s window (five 1 s ticks) that holds back
        /// auto-scroll.
        /// </summary>
        private void TimerScroll(bool OnOffF)
        {
            if (ScrollTimer == null)
            {
                ScrollTimer = new System.Timers.Timer(1000);
                ScrollTimer.Elapsed += new System.Timers.ElapsedEventHandler(TimerScrollEvent);
            }

            if (OnOffF)
            {
                MessageScrollF = 5;
                ScrollTimer.Enabled = true;
            }
            else
            {
                MessageScrollF = 0;
                ScrollTimer.Enabled = false;
            }
        }

        private void TimerScrollEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            if (MessageScrollF > 0)
            {
                MessageScrollF--;
            }

            if (MessageScrollF == 0)
            {
                ScrollTimer.Enabled = false;
            }
        }
   
        /// <summary>
        /// The player timer is stopped before the chat timer. Each stop waits for its own in-flight
        /// handler to finish.
        /// </summary>
        public async System.Threading.Tasks.Task TimerMain(bool OnOffF)
        {
            await TimerMainPlayer(OnOffF);
            await TimerMainChat(OnOffF);
        }

        private async System.Threading.Tasks.Task TimerMainPlayer(bool OnOffF)
        {
            TimerMainPlayerOnOffF = OnOffF;

            if (PlayerTimer == null)
            {
                PlayerTimer = new System.Timers.Timer(PlayerInterval);
                PlayerTimer.Elapsed += new System.Timers.ElapsedEventHandler(TimerPlayerEvent);
            }

            try
            {
                PlayerTimer.Enabled = OnOffF;

                // When stopping, waits up to 100 × 100 ms = 10 s for a running handler to clear
                // its busy flag. After that it continues anyway.
                if (!OnOffF)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        if (!TimerPlayerEventF)
                        {
                            break;
                        }

                        await System.Threading.Tasks.Task.Delay(100);
                    }
                }
            }
            catch
            {
            }
        }
        private async System.Threading.Tasks.Task TimerMainChat(bool OnOffF)
        {
            // ChatUpd reads this flag at its start. Clearing it here makes a tick that is already
            // queued return without doing anything.
            TimerMainChatOnOffF = OnOffF;

            if (ChatTimer == null)
            {
                ChatTimer = new System.Timers.Timer(ChatInterval);
                ChatTimer.Elapsed += new System.Timers.ElapsedEventHandler(TimerChatEvent);
            }

            try
            {
                ChatTimer.Enabled = OnOffF;

                if (!OnOffF)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        if (!TimerChatEventF)
                        {
                            break;
                        }

                        await System.Threading.Tasks.Task.Delay(100);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same stop-and-wait pattern as TimerMainPlayer, for the pager ("show") refresh. The timer
        /// and its flag are static, so they are shared by all instances of this activity.
        /// </summary>
        public async System.Threading.Tasks.Task TimerMainShow(bool OnOffF)
        {
            TimerMainShowOnOffF = OnOffF;

            if (ShowTimer == null)
            {
                ShowTimer = new System.Timers.Timer(ShowInterval);
                ShowTimer.Elapsed += new System.Timers.ElapsedEventHandler(TimerShowEvent);
            }

            try
            {
                ShowTimer.Enabled = OnOffF;

                if (!OnOffF)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        if (!TimerShowEventF)
                        {
                            break;
                        }

                        await System.Threading.Tasks.Task.Delay(100);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on a timer thread. The work is posted to the UI thread because ExoPlayer and the
        /// views must be touched there.
        /// </summary>
        public void TimerPlayerEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            if (!LiveLib.TileBegF) return;

            RunOnUiThread(() =>
            {
                // The busy flag lets TimerMainPlayer(false) wait until this handler has finished
                // before tiles are torn down.
                TimerPlayerEventF = true;
                TimerPlayerEvent1(source, e);
                TimerPlayerEventF = false;
            });
        }

        private void TimerPlayerEvent1(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                for (int i = 0; i < LiveLib.TileX; i++)
                {
                    // Only players marked visible by TileVisOn are checked. Tiles on other pages
                    // stay paused and are never rebuilt here.
                    if (PlayerA[i].PlayerE != null && PlayerA[i].Status)
                    {
                        // A player is rebuilt when it is not Ready, or when it is more than 5000
                        // ms behind the stream end. Example: position 20000 and duration 26000
                        // triggers a rebuild. Position 22000 does not.
                        if (PlayerA[i].PlayerE.PlaybackState != Com.Google.Android.Exoplayer2.Player.StateReady || PlayerA[i].PlayerE.CurrentPosition + 5000 < PlayerA[i].PlayerE.Duration)
                        {
                            TimerPlayerEvent2(i);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Tears the player down in the same order as TileEnd1: stop, detach the surface, release,
        /// dispose. Then it builds a fresh one on the kept SurfaceView. TileVis restores
        /// PlayWhenReady from the page state.
        /// </summary>
        private void TimerPlayerEvent2(int TileI)
        {
            try
            {
                PlayerA[TileI].PlayerE.Stop();

                if (PlayerA[TileI].SurfaceView0 != null)
                {
                    PlayerA[TileI].PlayerE.ClearVideoSurfaceView(PlayerA[TileI].SurfaceView0);
                }

                PlayerA[TileI].PlayerE.Release();
                PlayerA[TileI].PlayerE.Dispose();
                PlayerA[TileI].PlayerE = null;

                VideoGet(TileI);
                TileVis();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Skips the tick while no tile set is built, or while the previous update is still marked
        /// running.
        /// </summary>
        private void TimerChatEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            if (!LiveLib.TileBegF) return;

            if (TimerChatEventF) return;

            RunOnUiThread(() =>
            {
                // ChatUpd is async void. The flag is cleared as soon as its first await yields, so
                // it covers only the synchronous start of the update.
                TimerChatEventF = true;
                ChatUpd();
                TimerChatEventF = false;
            });
        }

        private void TimerShowEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            if (TimerShowEventF) return;

            RunOnUiThread(() =>
            {
                TimerShowEventF = true;
                ShowUpd();
                TimerShowEventF = false;
            });
        }

        protected bool KeyboardChk(EditText e0)
        {
            return e0.IsCursorVisible;
        }

        protected void KeyboardClose(EditText e0)
        {
            try
            {
                InputMethodManager inputManager = (InputMethodManager)this.GetSystemService(Context.InputMethodService);

                if (this.CurrentFocus != null)
                {
                    inputManager.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, 0);
                }

                e0.ClearFocus();
                e0.SetCursorVisible(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Width grows with text length: 20 px per character plus 250. Example: 10 characters give
        /// 450 px.
        /// </summary>
        public void InfoSet(string Text)
        {
            RelativeLayout.LayoutParams InfoTextViewLayoutParams = (RelativeLayout.LayoutParams)(InfoTextView.LayoutParameters);
            InfoTextViewLayoutParams.Width = (Text.Length * 20) + 250;
            InfoTextView.LayoutParameters = InfoTextViewLayoutParams;

            InfoTextView.Text = Text;
        }


        protected void InfoTextViewClick(object s, EventArgs e)
        {
            if (ShowViewPager.Visibility == ViewStates.Visible)
            {
                ShowViewPager0.Pages[1].Click1();
            }
        }
    }
}
