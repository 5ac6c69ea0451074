// Plain stand-in of the Android support library's activity classes.
namespace Android.Support.V4.App
{
	public class FragmentActivity : Android.App.Activity
	{
	}
}

namespace Android.Support.V7.App
{
	public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
	}
}
