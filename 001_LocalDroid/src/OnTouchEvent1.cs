/*
 * Detects a horizontal swipe from static touch state that is shared by every caller. Down records
 * the start point, and Up or Cancel returns true only for a leftward swipe in mode "0".
 */
using Android.Views;
using System;

namespace Local.Droid
{
    static class OnTouchEvent1
    {
        static double Distance = 100;

        static float X1 = 0; static float X2 = 0; static float X3 = 0;
        static float Y1 = 0; static float Y2 = 0; static float Y3 = 0;

        public static bool Touch(string ModeF, Stream Stream0, View.TouchEventArgs e)
        {
            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    // Returning false lets the event continue to other handlers.
                    X1 = e.Event.GetX(); Y1 = e.Event.GetY(); return false;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:

                    X2 = e.Event.GetX(); Y2 = e.Event.GetY();
                    // X3 keeps its sign (negative means leftward), while Y3 is only the size of
                    // the vertical drift. For example, X1 300 and X2 150 give X3 -150, which is
                    // past -100.
                    X3 = X2 - X1; Y3 = Math.Abs(Y2 - Y1);

                    // On Android P the swipe test is skipped, so Touch always returns false there.
                    if (Android.OS.Build.VersionCodes.P != Android.OS.Build.VERSION.SdkInt)
                    {
                        if (X3 < -Distance && Y3 < Distance) { try { if (ModeF == "0") { return true; } } catch { } }
                    }
                    break;
            }
            return false;
        }
    }
}
