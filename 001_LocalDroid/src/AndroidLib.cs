using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Views;

namespace Local.Droid
{
    public static class AndroidLib
    {
        /// <summary>
        /// Hides the status and navigation bars until the user swipes them in.
        /// </summary>
        public static void UiFullscreen(View DecorView)
        {
            DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.Fullscreen | SystemUiFlags.HideNavigation | SystemUiFlags.ImmersiveSticky | SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutHideNavigation);
        }

        /// <summary>
        /// Width in px of Text at FontSize sp.
        /// </summary>
        public static float StrWidth(string Text, int FontSize, float Density)
        {
            return new Paint { TextSize = FontSize * Density }.MeasureText(Text ?? "");
        }

        /// <summary>
        /// Height in px of Text at FontSize sp wrapped at Width px, at most MaxHeight.
        /// </summary>
        public static float StrHeight(string Text, int Width, int MaxHeight, int FontSize, float Density)
        {
            var Paint0 = new Paint { TextSize = FontSize * Density };
            int Lines = (Text ?? "").Split('\n').Sum(Line => Math.Max(1, (int)Math.Ceiling(Paint0.MeasureText(Line) / Math.Max(Width, 1))));
            return Math.Min(Lines * Paint0.FontSpacing, MaxHeight);
        }

        /// <summary>
        /// The bitmap as JPEG bytes at Quality (0-100).
        /// </summary>
        public static byte[] ConvertByteBitmap(Bitmap Bitmap0, int Quality)
        {
            using (var Stream0 = new MemoryStream())
            {
                Bitmap0.Compress(Bitmap.CompressFormat.Jpeg, Quality, Stream0);
                return Stream0.ToArray();
            }
        }
    }
}
