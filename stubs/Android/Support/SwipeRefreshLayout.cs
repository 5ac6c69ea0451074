// Plain stand-in of the support library's SwipeRefreshLayout: a pull raises Refresh.
using System;
using Android.Content;
using Android.Util;

namespace Android.Support.V4.Widget
{
	public class SwipeRefreshLayout : Android.Views.ViewGroup
	{
		public SwipeRefreshLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public bool Refreshing { get; set; }
		public event EventHandler Refresh;

		// The user's pull.
		public void PerformRefresh ()
		{
			Refreshing = true;
			Refresh?.Invoke (this, EventArgs.Empty);
		}
	}
}
