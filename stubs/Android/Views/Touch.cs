// Plain stand-in of android.view's touch events, surface and texture views and view animations:
// events carry what the phone's user did; surfaces show nothing; animations end at once.
using Android.Content;
using Android.Util;

namespace Android.Views
{
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

	public enum MetaKeyStates { None = 0 }

	public sealed class MotionEvent : Java.Lang.Object
	{
		float x, y;
		MotionEvent () { }

		public MotionEventActions Action { get; private set; }
		public long DownTime { get; private set; }
		public long EventTime { get; private set; }
		public float GetX () => x;
		public float GetY () => y;

		public void SetLocation (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState) =>
			new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y };
	}

	public class SurfaceView : View
	{
		public SurfaceView (Context context) : base (context) { }
		public SurfaceView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		// The player whose video goes to it, if any.
		public Com.Google.Android.Exoplayer2.SimpleExoPlayer Player { get; internal set; }
	}

	public class TextureView : View
	{
		public TextureView (Context context) : base (context) { }
		public TextureView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		// What the texture shows: nothing is decoded here, so an empty picture.
		public Android.Graphics.Bitmap Bitmap => new Android.Graphics.Bitmap (new byte [0]);

		// The player whose video goes to it, if any.
		public Com.Google.Android.Exoplayer2.SimpleExoPlayer Player { get; internal set; }
	}
}

namespace Android.Views.Animations
{
	public class Animation : Java.Lang.Object
	{
		// The anim resource it was loaded from.
		public int ResourceId { get; internal set; }
	}

	public static class AnimationUtils
	{
		public static Animation LoadAnimation (Context context, int id) => new Animation { ResourceId = id };
	}
}
