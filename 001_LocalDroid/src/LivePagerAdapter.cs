using System.Collections.Generic;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;

namespace Local.Droid
{
    /// <summary>
    /// The watching pager's pages: LiveViewPager.Count positions, each shown by the slot of Pages
    /// that holds it (Page.Position); a position no slot holds yet is an empty view. In the feed ("v")
    /// a slot whose note ran out (Index -1) holds nothing; a single chat's slot has no note index.
    /// </summary>
    public class LivePagerAdapter : PagerAdapter
    {
        LiveViewPager LiveViewPager0;
        Context Context0;
        List<Page> Pages;

        public LivePagerAdapter(LiveViewPager LiveViewPager0, Context Context0, List<Page> Pages)
        {
            this.LiveViewPager0 = LiveViewPager0;
            this.Context0 = Context0;
            this.Pages = Pages;
        }

        public override int Count => LiveViewPager0.Count;

        public override bool IsViewFromObject(View View0, Java.Lang.Object Object0) => View0 == Object0;

        public override Java.Lang.Object InstantiateItem(ViewGroup Container, int Position)
        {
            View View0 = Pages.Find(p => p.Position == Position && (p.Index != -1 || LiveViewPager0.ModeF != "v"))?.View ?? new RelativeLayout(Context0);
            (View0.Parent as ViewGroup)?.RemoveView(View0);
            Container.AddView(View0);
            return View0;
        }

        public override void DestroyItem(ViewGroup Container, int Position, Java.Lang.Object Object0) => Container.RemoveView((View)Object0);
    }
}
