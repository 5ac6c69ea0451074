// Plain stand-in of the support library's ViewPager and PagerAdapter: the pager shows the page its
// adapter makes for the current item (nothing is scrolled or drawn), remakes it when the adapter's
// data change, and tells its page-change listeners when the current item changes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		internal event Action Changed;

		public abstract int Count { get; }
		public abstract bool IsViewFromObject (Android.Views.View view, Java.Lang.Object @object);
		public abstract Java.Lang.Object InstantiateItem (ViewGroup container, int position);
		public abstract void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object);
		public void NotifyDataSetChanged () => Changed?.Invoke ();
	}

	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		Java.Lang.Object shown;
		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();

		public ViewPager (Context context) : base (context) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int CurrentItem { get; private set; }

		public PagerAdapter Adapter {
			get => adapter;
			set {
				if (adapter != null) {
					Clear ();
					adapter.Changed -= Populate;
					CurrentItem = 0;
				}
				adapter = value;
				if (adapter != null) {
					adapter.Changed += Populate;
					Populate ();
				}
			}
		}

		// A drag of more than 25 dp (75 px) turns the page: the finger going left shows the next page,
		// right the one before. A gesture (its down time) is measured from where the pager first sees it.
		(long Down, float X) drag;

		public override bool OnTouchEvent (MotionEvent e)
		{
			if (drag.Down != e.DownTime)
				drag = (e.DownTime, e.GetX ());
			if (e.Action == MotionEventActions.Up && Math.Abs (e.GetX () - drag.X) > 75)
				SetCurrentItem (CurrentItem + (e.GetX () < drag.X ? 1 : -1), true);
			return true;
		}

		public void AddOnPageChangeListener (IOnPageChangeListener listener) => listeners.Add (listener);
		public void RemoveOnPageChangeListener (IOnPageChangeListener listener) => listeners.Remove (listener);

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count <= 0)
				return;
			item = Math.Max (0, Math.Min (item, adapter.Count - 1));
			bool changed = item != CurrentItem;
			CurrentItem = item;
			Populate ();
			if (changed)
				foreach (var listener in listeners.ToArray ())
					listener.OnPageSelected (item);
		}

		// Shows the adapter's page for the current item.
		void Populate ()
		{
			Clear ();
			if (adapter != null && CurrentItem < adapter.Count)
				shown = adapter.InstantiateItem (this, CurrentItem);
		}

		void Clear ()
		{
			if (shown != null)
				adapter.DestroyItem (this, CurrentItem, shown);
			shown = null;
		}

		public interface IOnPageChangeListener
		{
			void OnPageScrollStateChanged (int state);
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
		}
	}
}
