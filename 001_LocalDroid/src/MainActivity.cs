using System.Collections.Generic;
using Android.App;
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
        /// A push received from the chat service: a new message in a Local chat or an answer in a
        /// QA conversation ("r": received) reloads that chat where it is open.
        /// </summary>
        static void Notification(IDictionary<string, object> Data)
        {
            var Id = Data.TryGetValue("id", out var Value) ? Value?.ToString() : "";
            switch (Data.TryGetValue("type", out var Type) ? Type?.ToString() : "")
            {
                case "LocalCustomerWait":
                    App.MainPage0.NoteLocalCustomerWait(Id, "", "r");
                    break;
                case "CustomerWait":
                    App.MainPage0.NoteQaCustomerWait(Id, "r");
                    break;
            }
        }
    }
}
