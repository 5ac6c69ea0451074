// Plain stand-in of Android's runtime permissions (support library's ContextCompat/ActivityCompat):
// a request shows the phone's permission dialog ("Allow <app> to use the camera?") on
// Phone.Dialogs; the user's answer is kept in the phone's storage (Phone.Permissions) and checks read it.
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string Camera = "android.permission.CAMERA";
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
			public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string ReadContacts = "android.permission.READ_CONTACTS";
		}
	}
}

namespace Android.Content.PM
{
	public enum Permission { Granted = 0, Denied = -1 }
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
	}
}

namespace Android.Support.V4.Content
{
	public static class ContextCompat
	{
		public static Permission CheckSelfPermission (Context context, string permission) =>
			Phone.Permissions.TryGetValue (permission, out var granted) && granted ? Permission.Granted : Permission.Denied;
	}
}

namespace Android.Support.V4.App
{
	public static class ActivityCompat
	{
		static readonly System.Collections.Generic.Dictionary<string, string> uses = new System.Collections.Generic.Dictionary<string, string> {
			[Manifest.Permission.Camera] = "use the camera",
			[Manifest.Permission.RecordAudio] = "record audio",
			[Manifest.Permission.PostNotifications] = "send you notifications",
			[Manifest.Permission.AccessFineLocation] = "access this device's location",
			[Manifest.Permission.ReadContacts] = "access your contacts",
		};

		// One dialog per permission not granted yet; the answer is kept.
		public static void RequestPermissions (Activity activity, string[] permissions, int requestCode)
		{
			var app = activity.GetType ().Assembly.GetTypes ().Select (t => t.GetCustomAttribute<ActivityAttribute> ()).FirstOrDefault (a => a?.MainLauncher == true)?.Label;
			foreach (var permission in permissions.Where (p => Content.ContextCompat.CheckSelfPermission (activity, p) != Permission.Granted)) {
				var dialog = new AlertDialog.Builder (activity).Create ();
				dialog.SetTitle ($"Allow {app} to {uses [permission]}?");
				dialog.SetButton ("Allow", (s, e) => Phone.Answer (permission, true));
				dialog.SetButton2 ("Deny", (s, e) => Phone.Answer (permission, false));
				dialog.Show ();
			}
		}

		// True once the user has denied the permission.
		public static bool ShouldShowRequestPermissionRationale (Activity activity, string permission) =>
			Phone.Permissions.TryGetValue (permission, out var granted) && !granted;
	}
}
