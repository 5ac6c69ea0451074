// Plain stand-in of Refractored.Controls.CircleImageView (an Android image view drawn as a circle;
// nothing is drawn here).
using Android.Content;
using Android.Util;

namespace Refractored.Controls
{
	public class CircleImageView : Android.Widget.ImageView
	{
		public CircleImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
