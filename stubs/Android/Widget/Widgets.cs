// Plain stand-in of android.widget: the widgets keep what the app sets (text, image, adapter, video)
// so that the phone stand-in can show it; list views build their rows from their adapter and raise
// item clicks; a toast shown is kept on the phone.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public string Text { get; set; } = "";
		public string Hint { get; set; }
		public Color TextColor { get; private set; }
		public float TextSize { get; set; } = 14;
		public Typeface Typeface { get; set; }
		public bool IsCursorVisible { get; private set; } = true;
		public void SetTextColor (Color color) => TextColor = color;
		public void SetTypeface (Typeface tf, TypefaceStyle style) => Typeface = tf;
		public void SetCursorVisible (bool visible) => IsCursorVisible = visible;
		public void SetHeight (int pixels) => Height = pixels;
		public void SetWidth (int pixels) => Width = pixels;
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, IAttributeSet attrs) : base (context, attrs) { }

		// A tap puts the cursor in the field.
		public override bool OnTouchEvent (MotionEvent e)
		{
			if (e.Action == MotionEventActions.Up)
				RequestFocus ();
			base.OnTouchEvent (e);
			return true;
		}
	}

	public class AutoCompleteTextView : EditText
	{
		public AutoCompleteTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class MultiAutoCompleteTextView : AutoCompleteTextView
	{
		public MultiAutoCompleteTextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		// What the view shows: a drawable resource id, or a bitmap.
		public int ImageResource { get; private set; }
		public Bitmap ImageBitmap { get; private set; }
		public int ImageAlpha { get; private set; } = 255;
		public int MaxHeight { get; private set; } = int.MaxValue;
		public void SetAlpha (int alpha) => ImageAlpha = alpha;
		public void SetMaxHeight (int maxHeight) => MaxHeight = maxHeight;

		public void SetImageResource (int resId)
		{
			ImageResource = resId;
			ImageBitmap = null;
		}

		public void SetImageBitmap (Bitmap bm)
		{
			ImageBitmap = bm;
			ImageResource = 0;
		}
	}

	public class VideoView : View
	{
		public VideoView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Android.Net.Uri VideoUri { get; private set; }
		public bool IsPlaying { get; private set; }
		public void SetVideoURI (Android.Net.Uri uri) => VideoUri = uri;
		public void Start () => IsPlaying = VideoUri != null;
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		internal override ViewGroup.LayoutParams GenerateLayoutParams () => new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		internal override ViewGroup.LayoutParams GenerateLayoutParams () => new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public enum LayoutRules { AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterHorizontal = 14, CenterVertical = 15, AlignParentStart = 20, AlignParentEnd = 21 }

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		internal override ViewGroup.LayoutParams GenerateLayoutParams () => new LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public List<LayoutRules> Rules { get; } = new List<LayoutRules> ();
			public void AddRule (LayoutRules verb) => Rules.Add (verb);
		}
	}

	public interface IListAdapter
	{
		int Count { get; }
		View GetView (int position, View convertView, ViewGroup parent);
		void RegisterDataSetObserver (Android.Database.DataSetObserver observer);
		void UnregisterDataSetObserver (Android.Database.DataSetObserver observer);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		readonly List<Android.Database.DataSetObserver> observers = new List<Android.Database.DataSetObserver> ();

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public void RegisterDataSetObserver (Android.Database.DataSetObserver observer) => observers.Add (observer);
		public void UnregisterDataSetObserver (Android.Database.DataSetObserver observer) => observers.Remove (observer);

		public void NotifyDataSetChanged ()
		{
			foreach (var observer in observers.ToArray ())
				observer.OnChanged ();
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
	}

	public class AdapterView : ViewGroup
	{
		public AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

		// The user's tap (or long press) on an item.
		public bool PerformItemClick (View view, int position, long id)
		{
			ItemClick?.Invoke (this, new ItemClickEventArgs (this, view, position, id));
			return ItemClick != null;
		}

		public bool PerformItemLongClick (View view, int position, long id)
		{
			var args = new ItemLongClickEventArgs (true, this, view, position, id);
			ItemLongClick?.Invoke (this, args);
			return ItemLongClick != null && args.Handled;
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemLongClickEventArgs : EventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
			public bool Handled { get; set; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public class AbsListView : AdapterView
	{
		public AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		// The row scrolled into view last.
		public int ScrolledTo { get; private set; }
		public void SmoothScrollToPosition (int position) => ScrolledTo = position;
	}

	// Its children are the rows its adapter makes, remade whenever the adapter's data changes.
	public class ListView : AbsListView
	{
		IListAdapter adapter;
		readonly Observer observer;

		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { observer = new Observer (this); }

		public IListAdapter Adapter {
			get => adapter;
			set {
				adapter?.UnregisterDataSetObserver (observer);
				adapter = value;
				adapter?.RegisterDataSetObserver (observer);
				Refill ();
			}
		}

		void Refill ()
		{
			var rows = new List<View> ();
			for (int i = 0; i < (adapter?.Count ?? 0); i++)
				rows.Add (adapter.GetView (i, GetChildAt (i), this));
			RemoveAllViews ();
			foreach (var row in rows)
				AddView (row);
		}

		sealed class Observer : Android.Database.DataSetObserver
		{
			readonly ListView list;
			public Observer (ListView list) { this.list = list; }
			public override void OnChanged () => list.Refill ();
		}
	}

	public enum ToastLength { Short = 0, Long = 1 }

	// A shown toast is the phone's last toast (Phone.LastToast).
	public class Toast : Java.Lang.Object
	{
		string text;
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast { text = text };
		public void Show () => Android.App.Phone.LastToast = text;
	}
}

namespace Android.Database
{
	public abstract class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged () { }
	}
}
