// Plain stand-in of android.view: views keep their state (id, text, visibility, tags, focus, layout
// params, background, children) and raise their events when the phone's user acts on them
// (PerformClick, DispatchTouchEvent, focus...). Nothing is drawn or measured: sizes stay 0.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 0x80, Fullscreen = 0x400 }

	public class View : Java.Lang.Object
	{
		public const int NoId = -1;
		ViewTreeObserver observer;

		public View (Context context) { Context = context; }
		public View (Context context, IAttributeSet attrs) : this (context) { }

		public Context Context { get; }
		public int Id { get; set; } = NoId;
		public ViewStates Visibility { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public ViewGroup Parent { get; internal set; }
		public Java.Lang.Object Tag { get; set; }
		public float Rotation { get; set; }
		public int Height { get; set; }
		public int Width { get; set; }
		public View RootView => Parent?.RootView ?? this;
		public IBinder WindowToken { get; } = new Binder ();
		public ViewTreeObserver ViewTreeObserver => observer ?? (observer = new ViewTreeObserver ());

		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<FocusChangeEventArgs> FocusChange;
		public event EventHandler<ScrollChangeEventArgs> ScrollChange;

		public bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		public bool PerformLongClick ()
		{
			var args = new LongClickEventArgs (true);
			LongClick?.Invoke (this, args);
			return LongClick != null && args.Handled;
		}

		// A touch goes to the Touch listeners first; when none takes it, to OnTouchEvent.
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			var args = new TouchEventArgs (true, e);
			Touch?.Invoke (this, args);
			return Touch != null && args.Handled || OnTouchEvent (e);
		}

		// A tap (the finger lifted) clicks a clickable view.
		public virtual bool OnTouchEvent (MotionEvent e) =>
			e.Action == MotionEventActions.Up ? PerformClick () : Clickable || Click != null;

		readonly Dictionary<int, Java.Lang.Object> tags = new Dictionary<int, Java.Lang.Object> ();
		public Java.Lang.Object GetTag (int key) => tags.TryGetValue (key, out var tag) ? tag : null;
		public void SetTag (int key, Java.Lang.Object tag) => tags [key] = tag;

		public bool IsFocused { get; private set; }
		public bool HasFocus => FindFocus () != null;
		public virtual View FindFocus () => IsFocused ? this : null;

		public bool RequestFocus ()
		{
			if (IsFocused)
				return true;
			RootView.FindFocus ()?.ClearFocus ();
			IsFocused = true;
			FocusChange?.Invoke (this, new FocusChangeEventArgs (true));
			return true;
		}

		public void ClearFocus ()
		{
			if (!IsFocused)
				return;
			IsFocused = false;
			FocusChange?.Invoke (this, new FocusChangeEventArgs (false));
		}

		public float Alpha { get; set; } = 1;
		public float X { get; set; }
		public float GetX () => X;
		public void SetX (float x) => X = x;
		public bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }
		public bool LongClickable { get; set; }
		public bool ClipToOutline { get; set; }
		public StatusBarVisibility SystemUiVisibility { get; set; }
		public Android.Graphics.Drawables.Drawable Background { get; set; }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable background) => Background = background;
		public void SetBackgroundColor (Android.Graphics.Color color) => Background = new Android.Graphics.Drawables.ColorDrawable (color);
		public void SetBackgroundResource (int resid) => Background = Android.App.ResourceFiles.Drawable (Context, resid);
		public Android.Views.Animations.Animation Animation { get; private set; }
		public void StartAnimation (Android.Views.Animations.Animation animation) => Animation = animation;

		// Nothing is drawn: the drawing cache is an empty picture.
		public bool DrawingCacheEnabled { get; set; }
		public Android.Graphics.Bitmap DrawingCache => DrawingCacheEnabled ? new Android.Graphics.Bitmap (new byte [0]) : null;

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; }
		}

		public class ScrollChangeEventArgs : EventArgs
		{
		}

		public ViewPropertyAnimator Animate () => new ViewPropertyAnimator (this);
		public void BringToFront () => Parent?.BringChildToFront (this);

		public View FindViewById (int id) => FindViewTraversal (id);
		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);
		internal virtual View FindViewTraversal (int id) => id == Id ? this : null;
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;

		public void AddView (View child) => AddView (child, -1);

		public void AddView (View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView (child, -1);
		}

		public override View FindFocus () => base.FindFocus () ?? children.Select (c => c.FindFocus ()).FirstOrDefault (v => v != null);

		public void AddView (View child, int index)
		{
			child.Parent?.RemoveView (child);
			child.Parent = this;
			if (child.LayoutParameters == null)
				child.LayoutParameters = GenerateLayoutParams ();
			if (index < 0 || index > children.Count)
				children.Add (child);
			else
				children.Insert (index, child);
		}

		public void RemoveView (View child)
		{
			if (children.Remove (child))
				child.Parent = null;
		}

		public void RemoveAllViews ()
		{
			foreach (var child in children.ToList ())
				RemoveView (child);
		}

		internal void BringChildToFront (View child)
		{
			children.Remove (child);
			children.Add (child);
		}

		// The layout params a child of this group gets when none are given.
		internal virtual LayoutParams GenerateLayoutParams () => new MarginLayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);

		internal override View FindViewTraversal (int id) =>
			base.FindViewTraversal (id) ?? children.Select (c => c.FindViewTraversal (id)).FirstOrDefault (v => v != null);

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }

			public void SetMargins (int left, int top, int right, int bottom)
			{
				LeftMargin = left;
				TopMargin = top;
				RightMargin = right;
				BottomMargin = bottom;
			}
		}
	}

	public sealed class ViewTreeObserver : Java.Lang.Object
	{
		public event EventHandler GlobalLayout;
	}

	public sealed class ViewPropertyAnimator : Java.Lang.Object
	{
		readonly View view;
		internal ViewPropertyAnimator (View view) { this.view = view; }

		// Animations end at once: the view takes the end value.
		public ViewPropertyAnimator Rotation (float value)
		{
			view.Rotation = value;
			return this;
		}

		public ViewPropertyAnimator SetDuration (long duration) => this;
	}

	public enum StatusBarVisibility { Visible = 0, Hidden = 1 }

	[Flags]
	public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 0x100, LayoutHideNavigation = 0x200, LayoutFullscreen = 0x400, Immersive = 0x800, ImmersiveSticky = 0x1000 }

	public class Window : Java.Lang.Object
	{
		public View DecorView { get; } = new View (null);
		public WindowManagerFlags Flags { get; private set; }
		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
	}

	public class GestureDetector : Java.Lang.Object
	{
	}

	// Inflates the app's layout files (Resources/layout/*.xml, embedded in its assembly) into views.
	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context context;
		internal LayoutInflater (Context context) { this.context = context; }

		public View Inflate (int resource, ViewGroup root)
		{
			var view = Android.App.ResourceFiles.Inflate (context, resource);
			root?.AddView (view);
			return root ?? view;
		}
	}
}

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

	public class InputMethodManager : Java.Lang.Object
	{
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) => true;
	}
}

namespace Android.OS
{
	public interface IBinder { }

	public class Binder : Java.Lang.Object, IBinder { }
}

namespace Android.Util
{
	public interface IAttributeSet
	{
		string GetAttributeValue (string namespaceUri, string name);
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 3;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
	}
}
