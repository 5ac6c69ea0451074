/*
 * Builds a fixed set of PageZ page objects for the stream's ShowViewPager and fills them through a
 * new PageActivity, then attaches a fresh adapter and page-change listener and jumps to the start
 * index. In mode "v" the pages come from the note list around a starting index; any other mode
 * loads only the current live chat. End pauses players in mode "p" and otherwise stops every
 * page's video and hides the stream. End does nothing until Beg has stored a stream.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Local.Droid
{
    public class LiveViewPager
    {
        /// <summary>
        /// Beg sets this to 0 in mode "v" when the InfoSwipe setting is 0 and to 11 otherwise, so 2
        /// holds only before the first Beg.
        /// </summary>
        public int InfoF = 2;
        /// <summary>
        /// Beg creates exactly this many pages, and End2 and Pause act only while Pages holds
        /// exactly this count.
        /// </summary>
        public int PageZ = 8;
        public string ViewDelayChatId;

        public List<Page> Pages = new List<Page>();
        public int Count;
        public string ModeF; public int Offset;

        public Xamarin.Forms.Page Page0; public LivePagerAdapter LivePagerAdapter0; public PageActivity PageActivity0;
        Stream Stream0;
        public LiveViewPager() { }

        /// <summary>
        /// Because this is async void, callers cannot await it; the adapter is attached only after
        /// every Forward1 call has finished.
        /// </summary>
        public async void Beg(Stream Stream0, Context Context0, string ModeF, int Index)
        {
            int Index1 = 0; int Position1 = 0;

            this.Stream0 = Stream0; this.ModeF = ModeF;

            Page0 = LiveLib.PageGet();

            if (ModeF == "v" && Local.Helpers.Settings.InfoSwipe == 0) { InfoF = 0; }
            else { InfoF = 11; }

            // Old pages have their video ended before the Pages list is rebuilt, and the adapter
            // is cleared while the pages are replaced.
            End2(); Stream0.ShowViewPager.Adapter = null;

            Pages.Clear(); for (int i = 0; i < PageZ; i = i + 1) { Pages.Add(new Page(Stream0, Context0)); }
            // The old PageActivity is detached so that it and the new one do not both receive page
            // changes.
            if (PageActivity0 != null) { Stream0.ShowViewPager.RemoveOnPageChangeListener(PageActivity0); }
            PageActivity0 = new PageActivity(Stream0, this, Context0, Stream0.ShowViewPager, Pages);

            if (ModeF == "v")
            {
                PageActivity0.NoteListTip();
                await PageActivity0.Forward1(1, Index, Index);

                Index1 = Index; Position1 = Index;
                // Slots 2 to PageZ-1 take the items after Index; Forward advances Index1 and
                // Position1 by ref, and -1 ends the fill early. With PageZ 8 that is at most six
                // items after Index.
                for (int i = 2; i < PageZ; i = i + 1)
                {
                    PageActivity0.Forward(ref Index1, ref Position1, Index1, Position1);
                    if (Index1 == -1) { break; }
                    await PageActivity0.Forward1(i, Index1, Position1);
                }

                // Slot 0 gets the item before the original Index, if Back finds one.
                PageActivity0.Back(ref Index1, ref Position1, Index, Index);
                if (Index1 != -1) { await PageActivity0.Forward1(0, Index1, Position1); }

                // Offset is Index minus one, for example Index 5 gives 4, while the live branch
                // uses 0.
                Offset = Index - 1;
                PageActivity0.OnPageSelected1(Index, "b");
                Count = LiveLib.NoteList.Count;
            }
            else
            {
                // Only slot 1 is filled, with the current chat, and Count is fixed at 1.
                PageActivity0.VideoAdd(1, LiveLib.ChatA.ChatId, LiveLib.ChatA.UserId, LiveLib.ChatA.StatusF, 0, 0, LiveLib.ChatA.ServerId);
                Offset = 0;
                PageActivity0.OnPageSelected2(1, "b");
                Count = 1;
            }

            LivePagerAdapter0 = new LivePagerAdapter(this, Context0, Pages);
            Stream0.ShowViewPager.Adapter = LivePagerAdapter0;
            Stream0.ShowViewPager.AddOnPageChangeListener(PageActivity0);
            Stream0.ShowViewPager.SetCurrentItem(Index, false);
        }
        /// <summary>
        /// Mode "p" only pauses, while any other mode stops video and hides the stream;
        /// ViewDelayChatId is cleared either way.
        /// </summary>
        public void End(string ModeF)
        {
            if (Stream0 == null) { return; }
            ViewDelayChatId = "";
            Stream0.InfoTextView.Visibility = ViewStates.Invisible;
            if (ModeF == "p") { Pause(); }
            else { End1(); }
        }

        /// <summary>
        /// The page-video teardown runs first, and ShowOff waits for TimerMainShow(false) to
        /// finish.
        /// </summary>
        public async void End1() { End2(); await Stream0.TimerMainShow(false); Stream0.ShowOff(); }
        public void End2()
        {
            if (Pages != null && Pages.Count == PageZ)
            {
                for (int i = 0; i < PageZ; i = i + 1) { PageActivity.VideoEnd(Pages[i]); } 
            }
        }
        public void Pause()
        {
            if (Pages != null && Pages.Count == PageZ)
            {
                // Pages and players are kept and only PlayWhenReady is cleared, so playback can
                // resume; pages without a player are skipped.
                for (int i = 0; i < PageZ; i = i + 1) { if (Pages[i].PlayerE != null) { Pages[i].PlayerE.PlayWhenReady = false; } }
            }
        }
    }
}
