using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Local.Droid
{
    [Activity(Label = "Local", Theme = "@style/MainTheme", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Forms.Init(this, savedInstanceState);
            DependencyService.Register<Interface0, Native>();
            LoadApplication(new App());
            CrossFirebasePushNotification.Current.OnNotificationReceived += (s, p) => Device.BeginInvokeOnMainThread(() => Notification(p.Data));
        }

        /// <summary>
        /// A push received from the chat service reloads its chat where it is open ("r": received)
        /// and, unless alerts are quiet (Native.NotificationAlertF), shows as a notification that
        /// opens it when tapped, through OnNewIntent.
        /// </summary>
        void Notification(IDictionary<string, object> Data)
        {
            string Get(string Key) => Data.TryGetValue(Key, out var Value) ? Value?.ToString() ?? "" : "";
            string Type = Get("type"), Id = Get("id");
            if (!Open(Type, Id, "r") || !Native.NotificationAlertF) return;
            var Intent0 = new Intent(this, typeof(MainActivity)).AddFlags(ActivityFlags.ReorderToFront).PutExtra("type", Type).PutExtra("id", Id);
            var Manager = (NotificationManager)GetSystemService(NotificationService);
            Manager.CreateNotificationChannel(new NotificationChannel("Local", "Local", NotificationImportance.Default));
            Manager.Notify(Id.GetHashCode(), new Notification.Builder(this, "Local").SetSmallIcon(Resource.Drawable.ImageStream).SetContentText(Get("body")).SetAutoCancel(true)
                .SetContentIntent(PendingIntent.GetActivity(this, Id.GetHashCode(), Intent0, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable)).Build());
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            Open(intent.GetStringExtra("type"), intent.GetStringExtra("id"), "o");
        }

        /// <summary>
        /// Hands a push to the page of its kind: a new message in a Local chat, an answer in a QA
        /// conversation, or a new stream, which opens ("o": the notification was tapped) in the
        /// Stream activity. False for a kind the app doesn't show.
        /// </summary>
        static bool Open(string Type, string Id, string ReceivedOpened)
        {
            switch (Type)
            {
                case "LocalCustomerWait":
                    App.MainPage0.NoteLocalCustomerWait(Id, "", ReceivedOpened);
                    return true;
                case "CustomerWait":
                    App.MainPage0.NoteQaCustomerWait(Id, ReceivedOpened);
                    return true;
                case "Stream":
                    if (ReceivedOpened == "o")
                    {
                        App.NotificationReceivedOpenedF = "o";
                        App.NotificationData = Id;
                        Forms.Context.StartActivity(new Intent(Forms.Context, typeof(Stream)).AddFlags(ActivityFlags.ReorderToFront));
                    }
                    return true;
            }
            return false;
        }
    }
}
