/*
 * Runs a pager of video pages that keeps a small fixed ring of Page slots (PageZ of them) and maps
 * them onto entries of the shared NoteList; NotificationEnd and OnPageSelected2 treat slot 1 as
 * the centre one. When the pager selects a position, OnPageSelected1 finds the matching slot,
 * makes its note current in the shared LiveLib state, plays it and pauses the others. It then
 * rotates the slots so the one left behind is refilled through Forward or Back, Forward1 and
 * VideoAdd. VideoGetE creates or reuses each slot's ExoPlayer and media source, and
 * ExoPlayerListener calls NotificationEnd when playback ends. ViewDelay, Info and Forward2 add
 * delayed profile and chat calls, hint text and paging of NoteList.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Extractor;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Source.Hls;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.Upstream;
using Com.Google.Android.Exoplayer2.Util;
using Java.Lang;
using Local.Helpers;

namespace Local.Droid
{
    using static AppLib;
    using static LiveLib;

    /// <summary>
    /// Also acts as the ViewPager page-change listener, so the pager's selection events reach
    /// OnPageSelected, which forwards to OnPageSelected1.
    /// </summary>
    public class PageActivity : FragmentActivity, ViewPager.IOnPageChangeListener
    {
        /// <summary>
        /// Number of NoteList entries whose ViewcellF is "t" or "h"; NoteListTip recomputes it from
        /// scratch.
        /// </summary>
        public int                      TipC;

        Android.Content.Context         Context0;
        ViewPager                       ViewPager0;
        /// <summary>
        /// The slot ring; its order is rotated in place by OnPageSelected1, so a slot's list index
        /// is not tied to its pager Position.
        /// </summary>
        List<Page>                      Pages;
        LiveViewPager                   LiveViewPager0;
        Stream                          Stream0;

        public PageActivity(Stream Stream0, LiveViewPager LiveViewPager0, Context Context0, ViewPager ViewPager0, List<Page> Pages)
        {
            this.LiveViewPager0 = LiveViewPager0;
            this.Stream0        = Stream0;
            this.Context0       = Context0;
            this.ViewPager0     = ViewPager0;
            this.Pages          = Pages;

            // Clearing the id means a ChatViewCall or ChatViewCall1 still waiting from an earlier
            // ViewDelay finds no match and does nothing.
            LiveViewPager0.ViewDelayChatId = "";
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
        }

        public void OnPageScrolled(int Position, float Offset, int OffsetPixels) { }

        public void OnPageScrollStateChanged(int State) { }

        public void OnPageSelected(int Position)
        {
            OnPageSelected1(Position, "");
        }

        /// <summary>
        /// Reached from ExoPlayerListener when a player hits Player.StateEnded; it works on slot 1
        /// whichever player ended.
        /// </summary>
        public async void NotificationEnd()
        {
            await Stream0.TimerMainShow(false);

            // Needs at least two slots with a non-null centre slot, since everything below reads
            // LiveViewPager0.Pages[1].
            if (LiveViewPager0.Pages == null || LiveViewPager0.Pages.Count <= 1 || LiveViewPager0.Pages[1] == null) { return; }

            // A live stream that has ended is switched to status "v", so the checks below and in
            // OnPageSelected1 treat it as recorded.
            if (ChatA.StatusF == "p" || ChatA.StatusF == "a")
            {
                ChatA.StatusF = "v";
                Stream0.MiscUpd1();
            }

            // Replace with video.
            if (LiveViewPager0.Pages[1].UriF == "a")
            {
                // The pager position is read before VideoReplace so the pager can be returned to the
                // same item after the adapter is reset.
                int  c = LiveViewPager0.Pages[1].Position;

                // Stops the centre player and prepares a non-HLS source built from TileUri with
                // status "v" on the same player.
                VideoReplace(1, ChatA.ChatId, ChatA.UserId, "v", ChatA.ServerId);

                // Has to be after replace.
                Stream0.ShowViewPager.Adapter = LiveViewPager0.LivePagerAdapter0;
                // The false argument jumps to the saved item without a scroll animation.
                Stream0.ShowViewPager.SetCurrentItem(c, false);
            }

            // Leaves the ended video rewound and paused, so it is ready to play again from the
            // start.
            LiveViewPager0.Pages[1].SeekBegin();
            LiveViewPager0.Pages[1].Pause();
        }

        // OnPageSelected
        public async void OnPageSelected1(int Position, string BegF)
        {
            // Index stays 0 and i stays -1 if no slot has the selected Position.
            int Index  = 0;
            int Index1 = 0;
            int Position1 = 0;
            int i      = -1;

         
            for (int c = 0; c < Pages.Count; c++)
            {
                // Only the selected slot gets the current-note setup below; every other slot that
                // has a player is paused in the else branch.
                if (Pages[c].Position == Position)
                {
                    i = c;

                    Index = Pages[c].Index;

                    // Leaves before any rotation or title update when the slot has no valid note
                    // or no player yet.
                    if (Index < 0 || Index >= NoteList.Count || Pages[c].PlayerE == null) { return; }

                    // Only updated when swiping left and right.   
                    if (NoteList[Index].NewMessageImage != "")
                    {
                        Stream0.MessageNewF = "n";
                    }
                    else
                    {
                        Stream0.MessageNewF = "";
                    }

                    // These two calls fill the shared ChatA and chat user data from
                    // NoteList[Index], which the status checks below and ChatAdd read.
                    ChatNoteGet(NoteList, Index);
                    ChatNoteUserGet(NoteList, Index);

                    LiveLib.Index = Index;

                    // for .ChatViewList later.     
                    LiveLib.ChatId = ChatA.ChatId;

                    // Live notes ("p" or "a") go through Stream0.VideoGetESeek; recorded ones
                    // restart from the beginning.
                    if (ChatA.StatusF == "p" || ChatA.StatusF == "a")
                    {
                        Stream0.VideoGetESeek(Pages[c].PlayerE);
                    }
                    else
                    {
                        Pages[c].SeekBegin();
                    }

                    // To assign or free VideoView.
                    Pages[c].Play(true);

                    // The "s" argument goes to Stream0's chat message fetch for the newly current
                    // note.
                    Stream0.ChatMessageGetCall("s");

                    Stream0.MiscUpd1();
                }
                else if (Pages[c].PlayerE != null)
                {
                    Pages[c].PlayerE.PlayWhenReady = false;
                }
            }

            // App crashes if doesn't check BegF. Able to test with TapGestureRecognizer.
            // When it crashes, log says referenced from a method in Landroid/view/View$PerformClick. 
            if (BegF != "b")
            {
                // Slot 2 chosen means the user moved forward: the ring turns left so the oldest
                // slot becomes the last one and is refilled ahead.
                if (i == 2)
                {
                    Page    Page0 = Pages[0];

                    // For example with PageZ 3, slots [A,B,C] become [B,C,A], and A is then loaded
                    // with the note after C.
                    for (int c = 0; c < LiveViewPager0.PageZ - 1; c++)
                    {
                        Pages[c] = Pages[c + 1];
                    }

                    Pages[LiveViewPager0.PageZ - 1] = Page0;

                    // The new last slot sits PageZ - 2 steps ahead of the selected note, so with
                    // PageZ 3 this walks one note forward from Index.
                    ForwardInc(ref Index1, ref Position1, Index, Position, LiveViewPager0.PageZ - 2);

                    if (Index1 != -1)
                    {
                        await Forward1(LiveViewPager0.PageZ - 1, Index1, Position1);
                    }
                    else
                    {
                        // Past the end of NoteList the slot is marked empty with Index -1, which
                        // the Index bounds checks elsewhere then reject.
                        Pages[LiveViewPager0.PageZ - 1].Index = -1;
                    }
            
                    NotifyDataSetChanged();
                }

                // Slot 0 chosen means the user moved back: the ring turns right and the slot that
                // was last is refilled with the note before this one.
                if (i == 0)
                {
                    Page Page0 = Pages[LiveViewPager0.PageZ - 1];

                    for (int c = LiveViewPager0.PageZ - 1; c > 0; c--)
                    {
                        Pages[c] = Pages[c - 1];
                    }

                    Pages[0] = Page0;

                    // Only one step back is taken, unlike the forward path, because the new slot 0
                    // sits right next to the selected one.
                    Back(ref Index1, ref Position1, Index, Position);

                    if (Index1 != -1)
                    {
                        await Forward1(0, Index1, Position1);
                    }
                    else
                    {
                        Pages[0].Index = -1;
                    }

                    NotifyDataSetChanged();
                }
            }
          
            // Runs after any rotation, so the title, timer and delayed calls follow the note that
            // was actually selected.
            if (Index >= 0 && Index < NoteList.Count && NoteList[Index] != null)
            {
                NoteList[Index].NewImage = "";

                Stream0.TitleTextView.Text = NoteList[Index].Note0;

                await Stream0.TimerMainShow(ChatA.StatusF == "p" || ChatA.StatusF == "a");

                // Starts the 3 and 5 second delayed profile and chat calls for this note.
                ViewDelay(NoteList[Index].ChatId, NoteList[Index].UserId);
            }

            // Advances the hint text once for every selection.
            Info();
        }

        // OnPageSelected
        public async void OnPageSelected2(int Position, string BegF)
        {
            if (ChatA.StatusF == "p" || ChatA.StatusF == "a")
            {
                Stream0.VideoGetESeek(Pages[1].PlayerE);
            }
            else
            {
                Pages[1].SeekBegin();
            }

            // To assign or free VideoView.
            Pages[1].Play(true);

            Stream0.ChatMessageGetCall("s");

            Stream0.TitleTextView.Text = ChatA.Note0;

            await Stream0.TimerMainShow(ChatA.StatusF == "p" || ChatA.StatusF == "a");

            ViewDelay    (ChatA.ChatId, ChatA.UserId);

            Info();
        }

        /// <summary>
        /// Each call overwrites ViewDelayChatId, so only the most recently selected chat passes the
        /// checks in ChatViewCall and ChatViewCall1; a quick swipe away cancels both delayed calls
        /// in effect.
        /// </summary>
        public void ViewDelay(string ChatId, string UserId)
        {
            LiveViewPager0.ViewDelayChatId = ChatId;

            // The continuations run when the delays finish and are not awaited, so ViewDelay
            // returns at once.
            Task.Delay(3000).ContinueWith(delegate
            {
                ChatViewCall(ChatId, UserId);
            });

            Task.Delay(5000).ContinueWith(delegate
            {
                ChatViewCall1(ChatId, UserId);
            });
        }

        /// <summary>
        /// Runs 3 seconds after ViewDelay and opens the profile modal with mode "p" only if the
        /// user is still on that chat.
        /// </summary>
        private void ChatViewCall(string ChatId, string UserId)
        {
            if (ChatId == LiveViewPager0.ViewDelayChatId)
            {
                Stream0.GoProfileModal1(UserId, "p", "");
            }
        }

        /// <summary>
        /// Runs 5 seconds after ViewDelay and loads ChatView only if the chat is still the current
        /// one.
        /// </summary>
        private async void ChatViewCall1(string ChatId, string UserId)
        {
            if (ChatId == LiveViewPager0.ViewDelayChatId)
            {
                await ChatView(ChatId);
            }
        }

        /// <summary>
        /// A step counter for hints: InfoF 0 shows the swipe hint, 1 shows "Tap to pause", 2 sets
        /// "Play" and hides the text, 10 suggests swiping for the profile and 11 hides it again;
        /// other values show nothing new.
        /// </summary>
        private void Info()
        {
            // Once InfoF reaches 12 it stops growing, so Settings.InfoSwipe also stops counting.
            if (LiveViewPager0.InfoF > 11) { return; }

            // On Android Pie the profile hint is skipped and the first hint speaks of left and
            // right swipes; other versions are told up or down.
            if (LiveViewPager0.InfoF == 10 && Build.VERSION.SdkInt != BuildVersionCodes.Pie)
            {
                Stream0.InfoSet("Swipe left for profile");
                
                Stream0.InfoTextView.Visibility = Android.Views.ViewStates.Visible;
            }

            if (LiveViewPager0.InfoF == 2  || LiveViewPager0.InfoF == 11)
            {
                Stream0.InfoSet("Play");

                Stream0.InfoTextView.Visibility = Android.Views.ViewStates.Invisible;
            }

            if (LiveViewPager0.InfoF == 1)
            {
                Stream0.InfoSet("Tap to pause");

                Stream0.InfoTextView.Visibility = Android.Views.ViewStates.Visible;
            }

            if (LiveViewPager0.InfoF == 0)
            {
                if (Build.VERSION.SdkInt == BuildVersionCodes.Pie)
                {
                    Stream0.InfoSet("Swipe left or right");
                }
                else
                {
                    Stream0.InfoSet("Swipe up or down");
                }

                Stream0.InfoTextView.Visibility = Android.Views.ViewStates.Visible;
            }

            LiveViewPager0.InfoF++;

            Settings.InfoSwipe++;
        }

        /// <summary>
        /// Starts at the given note and takes Inc single steps through Forward, stopping early once
        /// a step returns -1; with Inc 0 the result is the start note itself.
        /// </summary>
        public void ForwardInc(ref int Index1, ref int Position1, int Index, int Position, int Inc)
        {
            Index1 = Index;
            Position1 = Position;

            for (int c = 0; c < Inc; c++)
            {
                Forward(ref Index1, ref Position1, Index1, Position1);

                if (Index1 == -1) { return; }
            }
        }

        /// <summary>
        /// One step ahead: Position always grows by exactly 1 while Index may jump further past "t"
        /// and "h" entries, and each call also adds 1 to LiveViewPager0.Offset.
        /// </summary>
        public void Forward(ref int Index1, ref int Position1, int Index, int Position)
        {
            Index++;
            Position++;

            LiveViewPager0.Offset++;

            // t and h not needed.
            for (int c = 0; c < 3; c++)
            {
                if (Index >= 0 && Index < NoteList.Count && (NoteList[Index].ViewcellF == "t" || NoteList[Index].ViewcellF == "h"))
                {
                    Index++;
                }
                else
                {
                    break;
                }
            }
           
            // Starting more notes this early keeps the list ahead of the user; with 30 notes,
            // landing on Index 21 or higher calls Forward2, which runs without being awaited.
            if (Index > NoteList.Count - 10)
            {
                Forward2();
            }

            // Past the end of the list the result is -1, and the caller leaves the slot empty.
            if (Index >= NoteList.Count)
            {
                Index = -1;
            }

            Index1 = Index;
            Position1 = Position;
        }

        /// <summary>
        /// Increase limit to download additional notes.
        /// </summary>
        async void Forward2()
        {
            if (LiveViewPager0 == null || LiveViewPager0.Page0 == null) { return; }

            if (App.NotePage0 != null && LiveViewPager0.Page0 == App.NotePage0)
            {
                // When the page limit is reached, this returns before NoteListTip and the count
                // refresh.
                if (App.NotePage0.NoteListPageX != -1 && App.NotePage0.NoteListPageI >= App.NotePage0.NoteListPageX) { return; }

                App.NotePage0.NoteListPageI++;

                await App.NotePage0.NoteListGet(App.NotePage0.ListF, App.NotePage0.ListName, "c", false);
            }

            if (App.ProfilePage0 != null && LiveViewPager0.Page0 == App.ProfilePage0)
            {
                App.ProfilePage0.NoteListPageI++;

                await App.ProfilePage0.NoteListGet(false);
            }

            if (App.ProfilePage1 != null && LiveViewPager0.Page0 == App.ProfilePage1)
            {
                App.ProfilePage1.NoteListPageI++;

                await App.ProfilePage1.NoteListGet(false);
            }

            if (App.ProfilePage2 != null && LiveViewPager0.Page0 == App.ProfilePage2)
            {
                App.ProfilePage2.NoteListPageI++;

                await App.ProfilePage2.NoteListGet(false);
            }

            // Recounts the "t" and "h" entries and takes the new list length so the adapter sees
            // the added notes.
            NoteListTip();

            LiveViewPager0.Count = NoteList.Count;

            NotifyDataSetChanged();
        }

        /// <summary>
        /// One step back; out of range, null NoteList or Index 0 gives -1 with Position unchanged
        /// and no change to Offset.
        /// </summary>
        public void Back(ref int Index1, ref int Position1, int Index, int Position)
        {
            if (NoteList == null || Index <= 0 || Index >= NoteList.Count)
            {
                Index1    = -1;
                Position1 = Position;
                return;
            }

            Index--;
            Position--;

            LiveViewPager0.Offset--;

            // Only one "t" or "h" entry is skipped going back; if that entry is the first one
            // there is nothing before it and the result is -1.
            if (NoteList[Index].ViewcellF == "t" || NoteList[Index].ViewcellF == "h")
            {
                if (Index != 0)
                {
                    Index --;
                }
                else
                {
                    Index = -1;
                }
            }

            Index1 = Index;
            Position1 = Position;
        }
       
        /// <summary>
        /// Loads note Index into slot PageI; out-of-range slots or notes are ignored without
        /// change.
        /// </summary>
        public async Task Forward1(int PageI, int Index, int Position)
        {
            if (PageI < 0 || PageI >= Pages.Count || Index < 0 || Index >= NoteList.Count) { return; }

            Pages[PageI].Index = Index;
            Pages[PageI].Position = Position;

            // Live notes first wait for their chat data to be fetched before the player and label
            // are built.
            if (NoteList[Index].StatusF == "p" || NoteList[Index].StatusF == "a")
            {
                await NoteChatGet(NoteList, Index, NoteList[Index].ChatId);
            }

            // The bound is checked again after the await, before NoteList[Index] is read.
            if (Index < NoteList.Count)
            {
                VideoAdd(PageI, NoteList[Index].ChatId, NoteList[Index].UserId, NoteList[Index].StatusF, Index, Position, NoteList[Index].ServerId);
            }
        }

        #region Common

        /// <summary>
        /// Builds a medium rectangle ad with a close image and places it over the page's view.
        /// </summary>
        void Ad(Page Page0)
        {
            // The half-width and half-height point is the display centre; subtracting 150 and 125
            // (half of the 300 by 250 medium rectangle) puts the ad's corner where the ad is
            // centred on it.
            int X = MetricDisplayWidth  / 2;
            int Y = MetricDisplayHeight / 2;

            Page0.AdView1 = new Android.Gms.Ads.AdView(Context0);
            Page0.AdView1.AdSize = Android.Gms.Ads.AdSize.MediumRectangle;
            Page0.AdView1.AdUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

            // Any exception here, such as when Page0.AdView has not been created yet, is
            // swallowed.
            try
            {
                Page0.AdView.RemoveView(Page0.AdView1);
            }
            catch { }

            Page0.AdView1.LoadAd(new Android.Gms.Ads.AdRequest.Builder().Build());

            Page0.AdView = new RelativeLayout(Context0);

            LinearLayout.LayoutParams AdView0Params = new LinearLayout.LayoutParams
               (
                   App.DimA[6, 6], 
                   App.DimA[6, 7]
              );

            AdView0Params.LeftMargin = ConvertPxDp(X - 150);
            AdView0Params.TopMargin = ConvertPxDp(Y - 125);
            
            Page0.AdView.LayoutParameters = AdView0Params;
            Page0.AdView.AddView(Page0.AdView1);

            // X
            ImageView   Image0 = new ImageView(Context0);
            Image0.SetImageResource(Resource.Drawable.t150);

            RelativeLayout.LayoutParams Image0Params = new RelativeLayout.LayoutParams
                (
                      App.DimA[6, 0], 
                      App.DimA[6, 1]
                );

            // The close image sits in the bottom right corner of the ad container.
            Image0Params.AddRule(LayoutRules.AlignParentRight);
            Image0Params.AddRule(LayoutRules.AlignParentBottom);
            Image0Params.SetMargins(4, 34, 0, 0);
         
            Page0.AdView.AddView(Image0, Image0Params);

            // Closing only hides the container; it stays in the view tree.
            Image0.Click += delegate
            {
                Page0.AdView.Visibility = Android.Views.ViewStates.Invisible;
            };

            // Removes the container from the page view before adding it, inside a try so a failure
            // there is ignored.
            try
            {
                Page0.View.RemoveView(Page0.AdView);
            }
            catch { }

            Page0.View.AddView(Page0.AdView); 
        }

        public void NoteListTip()
        {
            // Reset first so repeated calls recount instead of adding to the old total.
            TipC = 0;

            if (NoteList == null) { return; }

            for (int c = 0; c < NoteList.Count; c++)
            {
                if (NoteList[c].ViewcellF != null)
                {
                    if (NoteList[c].ViewcellF == "t" || NoteList[c].ViewcellF == "h")
                    {
                        TipC++;
                    }
                }
            }
        }

        /// <summary>
        /// The adapter may not exist yet, in which case nothing is notified.
        /// </summary>
        public void NotifyDataSetChanged()
        {
            if (LiveViewPager0.LivePagerAdapter0 != null)
            {
                LiveViewPager0.LivePagerAdapter0.NotifyDataSetChanged();
            }
        }
        #endregion

        #region Video
        /// <summary>
        /// Called by Forward1.
        /// </summary>
        public void VideoAdd(int PageI, string ChatId, string UserId, string StatusF, int Index, int Position, int ServerId)
        {
            Pages[PageI].Position = Position;

            Stream0.TileEnd3(Pages[PageI].View);
            Stream0.TileEnd3(Pages[PageI].LabelView);
            Pages[PageI].LabelView = null;

            // The video surface is added before ChatAdd adds the label, so the label, added later,
            // is drawn above the video.
            VideoAdd1(PageI, ChatId, UserId, StatusF, ServerId);
            ChatAdd(PageI, Index);
            VideoAdd2(PageI);
        }

        /// <summary>
        /// Called by VideoAdd.
        /// </summary>
        public void VideoAdd1(int PageI, string ChatId, string UserId, string StatusF, int ServerId)
        {
            VideoGetE(PageI, ChatId, UserId, StatusF, ServerId);

            try
            {
                // Any exception while adding the view is swallowed.
                if (Pages[PageI].SurfaceView0.Parent == null)
                {
                    RelativeLayout.LayoutParams VideoParams = new RelativeLayout.LayoutParams
                       (
                          RelativeLayout.LayoutParams.MatchParent,
                          RelativeLayout.LayoutParams.MatchParent
                       );

                    VideoParams.AddRule(LayoutRules.CenterHorizontal);
                    VideoParams.AddRule(LayoutRules.CenterVertical);

                    Pages[PageI].View.AddView(Pages[PageI].SurfaceView0, VideoParams);
                }
            }
            catch { }
        }

        public void VideoAdd2(int PageI)
        {
        }

        /// <summary>
        /// Called by VideoAdd.
        /// </summary>
        void ChatAdd(int PageI, int Index)
        {
            Pages[PageI].LabelView = new RelativeLayout(Context0);
            Pages[PageI].LabelView.Id = 99;
            Pages[PageI].LabelView.LayoutParameters = new RelativeLayout.LayoutParams
            (
                RelativeLayout.LayoutParams.MatchParent,
                RelativeLayout.LayoutParams.MatchParent
            );
            Pages[PageI].LabelView.SetBackgroundColor(Android.Graphics.Color.Transparent);

            // In mode "v" the label uses the NoteList entry; otherwise it uses ChatA and the first
            // chat user, falling back to ChatA.UserId and an empty name when ChatUserA is empty.
            if (LiveViewPager0.ModeF == "v")
            {
                // On these early returns the new LabelView has been created but is not added to
                // the slot view.
                if (Index < 0 || Index >= NoteList.Count) { return; }

                Stream0.TileBegLabel(Pages[PageI].LabelView,
                                        NoteList[Index].UserId,
                                        NoteList[Index].UserName,
                                        NoteList[Index].ChatId,
                                        Index,
                                        NoteList[Index].Company,
                                        NoteList[Index].Text,
                                        NoteList[Index].DateTime,
                                        NoteList[Index].HeartCount,
                                        NoteList[Index].JoinCount,
                                        NoteList[Index].ViewCount,
                                        0,
                                        true,
                                        "s",
                                        NoteList[Index].StatusF,
                                        NoteList[Index].UserLevel,
                                        NoteList[Index].UserLevel1,
                                        NoteList[Index].HashId,
                                        NoteList[Index].HashName,
                                        NoteList[Index].FavoriteF,
                                        NoteList[Index].HotF,
                                        NoteList[Index].FlowerCount
                                        ); 
            }
            else
            {
                if (PageI < 0 || PageI >= Pages.Count) { return; }

                Stream0.TileBegLabel(Pages[PageI].LabelView,
                                        ChatUserA.Count >= 1 ? ChatUserA[0].UserId : ChatA.UserId,
                                        ChatUserA.Count >= 1 ? ChatUserA[0].UserName : "",
                                        ChatA.ChatId,
                                        Index,
                                        ChatA.Company,
                                        ChatA.Text,
                                        ChatA.DateTime,
                                        ChatA.HeartCount,
                                        ChatA.JoinCount,
                                        ChatA.ViewCount,
                                        0,
                                        true,
                                        "s",
                                        ChatA.StatusF,
                                        ChatA.UserLevel,
                                        ChatA.UserLevel1,
                                        ChatA.HashId,
                                        ChatA.HashName,
                                        ChatA.FavoriteF,
                                        ChatA.HotF,
                                        ChatA.FlowerCount
                                        );
            }

            Pages[PageI].View.AddView(Pages[PageI].LabelView);
        }

        /// <summary>
        /// Records the slot's status and chat, then either creates a new player or points the
        /// existing one at a new source.
        /// </summary>
        void VideoGetE(int PageI, string ChatId, string UserId, string StatusF, int ServerId)
        {
            Pages[PageI].UriF = StatusF;
            Pages[PageI].ChatId = ChatId;
            
            if (Pages[PageI].PlayerE == null)
            {
                // Adaptive track selection chooses stream quality based on the measured bandwidth.
                DefaultTrackSelector      trackSelector = new DefaultTrackSelector(new AdaptiveTrackSelection.Factory(new DefaultBandwidthMeter()));
                // A 64 KB segment allocator; per ExoPlayer's DefaultLoadControl the numbers are a
                // 1000 ms minimum buffer, a 3000 ms maximum and 1000 ms before playback starts or
                // resumes after a rebuffer, with no byte target and time taking priority.
                DefaultLoadControl        loadControl   = new DefaultLoadControl(new DefaultAllocator(true, 65536), 1000, 3000, 1000, 1000, C.LengthUnset, true);
                Pages[PageI].PlayerE                    = ExoPlayerFactory.NewSimpleInstance(Context0, trackSelector, loadControl);

                string        userAgent = Util.GetUserAgent(Context0, "Live");
                Android.Net.Uri uri     = Stream0.TileUri(StatusF, ChatId, UserId, ServerId);

                IMediaSource  mediaSource;

                // Status "p" or "a" streams HLS; anything else is played as a progressive file
                // through the default extractors.
                if (StatusF == "p" || StatusF == "a")
                {
                    mediaSource = new HlsMediaSource(uri, new DefaultHttpDataSourceFactory(userAgent), null, null);
                }
                else
                {
                    mediaSource = new ExtractorMediaSource(uri, new DefaultHttpDataSourceFactory(userAgent), new DefaultExtractorsFactory(), null, null);
                }

                // The listener is added only when the player is created, so it keeps the StatusF
                // and PageI from that moment even after the player is reused or the slot is
                // rotated.
                Pages[PageI].PlayerE.AddListener(new ExoPlayerListener(Stream0, LiveViewPager0, this, Pages[PageI].PlayerE, StatusF, PageI));

                Pages[PageI].PlayerE.Prepare(mediaSource);

                // A TextureView already on the page is reused rather than replaced.
                if (Pages[PageI].SurfaceView0 == null)
                {
                    Pages[PageI].SurfaceView0 = new TextureView(Context0);
                }

                // So can use clearVideoTextureView.
                Pages[PageI].PlayerE.SetVideoTextureView(Pages[PageI].SurfaceView0);
            }
            else
            {
                // A reused player is stopped first so the new source replaces the old one.
                Pages[PageI].PlayerE.Stop();

                string          userAgent = Util.GetUserAgent(Context0, "Live");
                Android.Net.Uri uri = Stream0.TileUri(StatusF, ChatId, UserId, ServerId);

                IMediaSource    mediaSource;

                if (StatusF == "p" || StatusF == "a")
                {
                    mediaSource = new HlsMediaSource(uri, new DefaultHttpDataSourceFactory(userAgent), null, null);
                }
                else
                {
                    mediaSource = new ExtractorMediaSource(uri, new DefaultHttpDataSourceFactory(userAgent), new DefaultExtractorsFactory(), null, null);
                }

                Pages[PageI].PlayerE.Prepare(mediaSource);
            }
        }

        /// <summary>
        /// Swaps the media on an existing player; a missing slot or player is ignored and no new
        /// player is created.
        /// </summary>
        void VideoReplace(int PageI, string ChatId, string UserId, string StatusF, int ServerId)
        {
            if (PageI < 0 || PageI >= Pages.Count || Pages[PageI].PlayerE == null) { return; }

            Pages[PageI].UriF   = StatusF;
            Pages[PageI].ChatId = ChatId;

            Pages[PageI].PlayerE.Stop();
           
            string                userAgent = Util.GetUserAgent(Context0, "Live");
            Android.Net.Uri       uri       = Stream0.TileUri(StatusF, ChatId, UserId, ServerId);

            IMediaSource mediaSource;

            if (StatusF == "p" || StatusF == "a")
            {
                mediaSource = new HlsMediaSource(uri, new DefaultHttpDataSourceFactory(userAgent), null, null);
            }
            else
            {
                mediaSource = new ExtractorMediaSource(uri, new DefaultHttpDataSourceFactory(userAgent), new DefaultExtractorsFactory(), null, null);
            }

            Pages[PageI].PlayerE.Prepare(mediaSource);
        }

        /// <summary>
        /// Releases the slot's player, then clears and hides its view.
        /// </summary>
        public static void VideoEnd(Page Page)
        {
            if (Page == null) { return; }
           
            VideoEnd1(Page);

            // RemoveAllViews allows for smooth transition when removing view.
            try
            {
                // Any exception in this block is swallowed.
                if (Page != null)
                {
                    Page.View.RemoveAllViews();
                }
                Page.View.Visibility = ViewStates.Invisible;
            }
            catch { }
        }

        /// <summary>
        /// Order matters: the texture view is detached from the player before it is disposed, and
        /// the player is released before being disposed and cleared, so a later VideoGetE builds a
        /// fresh player and view.
        /// </summary>
        public static void VideoEnd1(Page Page)
        {
            if (Page == null) { return; }

            // Exceptions are swallowed, so a failure partway leaves the remaining steps undone.
            try
            {
                Page.PlayerE.Stop();

                if (Page.SurfaceView0 != null)
                {
                    Page.PlayerE.ClearVideoTextureView(Page.SurfaceView0);
                    Page.SurfaceView0.Dispose();
                    Page.SurfaceView0 = null;
                }

                Page.PlayerE.Release();
                Page.PlayerE.Dispose();
                Page.PlayerE = null;
            }
            catch { }
        }
        #endregion

        #region ExoPlayerListener
        /// <summary>
        /// Only playback ending is acted on; every other ExoPlayer event has an empty handler.
        /// </summary>
        public class ExoPlayerListener : Java.Lang.Object, IExoPlayerEventListener
        {
            int                         PageI;
            string                      StatusF;
            SimpleExoPlayer             Player0;
            PageActivity                PageActivity0;
            LiveViewPager               LiveViewPager0;
            Stream                      Stream0;

            public ExoPlayerListener(Stream Stream0, LiveViewPager LiveViewPager0, PageActivity PageActivity0, SimpleExoPlayer Player0, string StatusF, int PageI)
            {
                this.LiveViewPager0 = LiveViewPager0;
                this.Stream0        = Stream0;
                this.PageActivity0  = PageActivity0;
                this.Player0        = Player0;
                this.StatusF        = StatusF;
                this.PageI          = PageI;
            }

            public void OnLoadingChanged(bool p0) { }

            public void OnPlaybackParametersChanged(PlaybackParameters p0) { }

            public void OnPlayerError(ExoPlaybackException p0) { }

            public void OnPlayerStateChanged(bool PlayWhenReady, int PlaybackState)
            {
                // Player.StateEnded is reported once the media has played to its end.
                if (PlaybackState == Player.StateEnded && PageActivity0 != null)
                {
                    PageActivity0.NotificationEnd();
                }
            }

            public void OnPositionDiscontinuity() { }

            public void OnPositionDiscontinuity(int p0) { }

            public void OnRepeatModeChanged(int p0) { }

            public void OnSeekProcessed() { }

            public void OnShuffleModeEnabledChanged(bool p0) { }

            public void OnTimelineChanged(Timeline p0, Java.Lang.Object p1) { }

            public void OnTimelineChanged(Timeline p0, Java.Lang.Object p1, int p2) { }

            public void OnTracksChanged(TrackGroupArray p0, TrackSelectionArray p1) { }
        }
        #endregion
    }
}
