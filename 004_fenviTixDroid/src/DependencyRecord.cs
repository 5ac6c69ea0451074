/*
 * Gives the shared Xamarin.Forms code its Android entry points for broadcasting and watching
 * video. StartNativeActivity opens the CameraActivity broadcast screen. StartNativeViewVideo opens
 * ViewVideoActivity with the stream URL, conversation and streamer id. Both start from the global
 * Forms.Context.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Xamarin.Forms;
using Android.Widget;
using Android.Net;
using Android.Content;
using fenviTix.Model;
using fenviTix.Services;
using fenviTix.Helper;
using Java.Interop;
using ImageCircle.Forms.Plugin.Abstractions;

namespace fenviTix.Droid
{
    [Activity(Label = "RecordActivity")]
    public class DependencyRecord : IRecordVideoPage, IViewVideoPage, IInAppPurchasePage
    {
        public void buy100000Coins()
        {
        }

        public void buy10000Coins()
        {
        }

        public void buy1000Coins()
        {
        }

        public void buy100Coins()
        {
        }

        public void buy2000Coins()
        {
        }

        public void buy3000Coins()
        {
        }

        public void buy5000Coins()
        {
        }

        public void buySVIP()
        {
        }

        public void buyVIP()
        {
        }

        public void StartNativeActivity()
        {
            Intent newpage = new Intent(Xamarin.Forms.Forms.Context, typeof(CameraActivity));
            Xamarin.Forms.Forms.Context.StartActivity(newpage);
        }

        public void StartNativeViewVideo(string videoURL, string conversation, string streamerId)
        {
            Intent newpage = new Intent(Xamarin.Forms.Forms.Context, typeof(ViewVideoActivity));
            // The receiving activity reads these extras back by these exact key strings, so
            // renaming a key here breaks that lookup.
            newpage.PutExtra("videoUrl", videoURL);
            newpage.PutExtra("conversation", conversation);
            newpage.PutExtra("streamerId", streamerId);
            Xamarin.Forms.Forms.Context.StartActivity(newpage);
        }
    }
}
