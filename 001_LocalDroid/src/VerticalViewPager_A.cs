/*
 * Vertical pager that handles taps, long presses and horizontal swipes before passing the
 * remaining events to the base pager. A tap in the upper half or a left swipe opens the current
 * chat user's profile, a tap in the lower half clicks page 1, and a right swipe goes back. A
 * 2-second hold sends the first chat user's name to the message field. After each handled gesture,
 * a 200 ms lockout makes the pager ignore touches, and DownF ties each delayed long-press check to
 * its own Down.
 */
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using System;
using System.Threading.Tasks;

namespace Local.Droid
{
    public class VerticalViewPager_A : VerticalViewPager
    {
        /// <summary>
        /// Both constructors set this to 40 dp converted to pixels.
        /// </summary>
        private double Distance;

        private float X1; private float X2; private float X3;
        private float Y1; private float Y2; private float Y3;

        int OnTouchEventF; long DownF;
        public Stream Stream0;
        public VerticalViewPager_A(Android.Content.Context context) : base(context)
        {
            Distance = AppLib.ConvertPxDp(40);
        }
        public VerticalViewPager_A(Android.Content.Context context, IAttributeSet attr) : base(context, attr)
        {
            Distance = AppLib.ConvertPxDp(40);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (OnTouchEventF == 1) { return false; }

            if (LiveLib.RecordF)
            {
                return false;
            }

            switch (e.Action)
            {
                case MotionEventActions.Down:
                    // Returning true keeps the later events of this gesture coming to this view.
                    Down(e.EventTime); X1 = e.GetX(); Y1 = e.GetY(); return true;

                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    X2 = e.GetX(); Y2 = e.GetY();
                    X3 = X2 - X1; Y3 = Math.Abs(Y2 - Y1);

                    if (e.Action == MotionEventActions.Up)
                    {
                        // DownF is 0 once the long press has fired or a gesture has ended, so this
                        // Up is consumed without tap handling.
                        if (DownF == 0) { return true; }
                        DownF = 0;
                        // A tap means horizontal movement under 2 px; vertical movement is not
                        // checked. For example, with Height 1600 a tap at Y 500 opens the profile.
                        if (X3 > -2 && X3 < 2)
                        {
                            OnTouchEventEnd();
                            try
                            {
                                if (e.GetY() < Height / 2) { OntouchEvent1(); return true; }
                                else { Stream0.ShowViewPager0.Pages[1].Click1(); }
                            }
                            catch { }
                        }
                    }

                    if (Android.OS.Build.VersionCodes.P != Android.OS.Build.VERSION.SdkInt)
                    {
                        // A left swipe beyond Distance opens the profile, and a right swipe goes
                        // back; both start the lockout.
                        if (X3 < -Distance && Y3 < Distance) { OnTouchEventEnd(); try { OntouchEvent1(); return true; } catch { } }
                        if (X3 > Distance && Y3 < Distance) { OnTouchEventEnd(); try { Stream0.GoBack(); return true; } catch { } }
                    }

                    break;
            }

            return base.OnTouchEvent(e);
        }

        private void OntouchEvent1()
        {
            if (LiveLib.ChatA.UserId != null && LiveLib.ChatA.UserId != "") { Stream0.GoProfileModal(LiveLib.ChatA.UserId, "p", "", "", "", 0); }
        }

        /// <summary>
        /// Clearing DownF also cancels a pending long press, and the flag is reset 200 ms later.
        /// </summary>
        private void OnTouchEventEnd() { OnTouchEventF = 1; DownF = 0; Task.Delay(200).ContinueWith(t => OnTouchEventF = 0); }

        private void Down(long DownF)
        {
            // The event time of the Down is stored, and after 2000 ms Down1 receives the captured
            // time for comparison.
            this.DownF = DownF; Task.Delay(2000).ContinueWith(t => Down1(DownF));
        }
        private void Down1(long DownF)
        {
            // The long press fires only if no Up or newer Down has changed DownF and the pager is
            // visible.
            if (DownF == this.DownF && this.Visibility == ViewStates.Visible)
            {
                this.DownF = 0; OnLongClick();
            }
        }
        private void OnLongClick()
        {
            if (LiveLib.ChatUserA[0].UserName != null) { Stream0.MessageEditTextUserName(LiveLib.ChatUserA[0].UserName); }
        }
    }
}
