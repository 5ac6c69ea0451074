// Plain stand-in of android.content.res.Resources: the phone's screen metrics (1080x1920 px at 3x).
using Android.Util;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics ();

		public class Theme : Java.Lang.Object
		{
		}
	}

	// The device configuration handed to OnConfigurationChanged.
	public class Configuration : Java.Lang.Object
	{
	}
}
