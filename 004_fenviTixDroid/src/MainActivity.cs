using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using fenviTix.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace fenviTix.Droid
{
	[Activity(Label = "fenviTix", Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = true
		, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public class MainActivity : FormsAppCompatActivity
	{
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Forms.Init(this, savedInstanceState);
			DependencyService.Register<HasherDroid>();
			DependencyService.Register<DependencyRecord>();
			LoadApplication(new App());
		}

		// The player brings this activity back with the streamer it showed: open that streamer's page.
		protected override void OnNewIntent(Intent intent)
		{
			base.OnNewIntent(intent);
			var streamerId = intent.GetStringExtra("streamerId");
			if (streamerId != null)
				NavigationHelper.Navigation(streamerId, intent.GetStringExtra("conversationId"), intent.GetStringExtra("videoUrl"));
		}
	}
}
