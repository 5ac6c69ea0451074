using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace Local.Droid
{
    /// <summary>
    /// A ViewPager paged by vertical swipes: each touch reaches the pager with its X and Y swapped
    /// (scaled to the view once it has a size), so the pager's horizontal paging follows the finger up
    /// and down.
    /// </summary>
    public class VerticalViewPager : ViewPager
    {
        public VerticalViewPager(Context context) : base(context) { }
        public VerticalViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (Width > 0 && Height > 0) e.SetLocation(e.GetY() / Height * Width, e.GetX() / Width * Height);
            else e.SetLocation(e.GetY(), e.GetX());
            return base.OnTouchEvent(e);
        }
    }
}
