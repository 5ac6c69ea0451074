// Not an Android API: the phone that the Mono.Android stand-in plays. It keeps the activity stack and
// runs each activity's lifecycle on the UI loop (Looper.MainLooper) as Android would: a started
// activity is created and resumed above the one that started it, which pauses and stops; a finished
// one is destroyed and the one below resumes; ReorderToFront brings an existing one back with
// OnNewIntent; an intent for another app (no activity class of this app) is recorded as opened.
// It keeps what the user granted the app (in its storage, as Android keeps it across starts), the
// notifications shown, the last toast, and what went to other apps.
// stubs/Device and the tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Android.App
{
	public static class Phone
	{
		static readonly List<Activity> stack = new List<Activity> ();
		internal static readonly List<Dialog> dialogs = new List<Dialog> ();

		// The native dialogs on screen, the last on top.
		public static IReadOnlyList<Dialog> Dialogs => dialogs;

		// The phone's storage: each app keeps its data in a folder under it (PHONE_HOME when set).
		public static string DataDir => Environment.GetEnvironmentVariable ("PHONE_HOME")
			?? System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "phone");

		public static IReadOnlyList<Activity> Activities => stack;
		public static Activity Top => stack.Count > 0 ? stack [stack.Count - 1] : null;

		// The last toast shown, and what the apps handed to other apps (share sheet, mail, SMS, settings).
		public static string LastToast { get; set; }
		public static List<string> OtherApps { get; } = new List<string> ();

		public static Task OpenOtherApp (string what)
		{
			OtherApps.Add (what);
			return Task.CompletedTask;
		}

		// The user's answers to permission requests: true granted, false denied; a line "permission=True" each.
		static string PermissionsFile => System.IO.Path.Combine (DataDir, "permissions.txt");
		static readonly Dictionary<string, bool> permissions = System.IO.File.Exists (PermissionsFile)
			? System.IO.File.ReadAllLines (PermissionsFile).Select (l => l.Split ('=')).ToDictionary (a => a [0], a => bool.Parse (a [1])) : new Dictionary<string, bool> ();
		public static IReadOnlyDictionary<string, bool> Permissions => permissions;

		public static void Answer (string permission, bool granted)
		{
			permissions [permission] = granted;
			System.IO.Directory.CreateDirectory (DataDir);
			System.IO.File.WriteAllLines (PermissionsFile, Permissions.Select (p => p.Key + "=" + p.Value));
		}

		// The notifications shown, by id; tapping one sends its intent and, with auto-cancel, takes it away.
		public static Dictionary<int, Notification> Notifications { get; } = new Dictionary<int, Notification> ();

		public static void Open (Notification notification)
		{
			if (notification.AutoCancel)
				Notifications.Remove (Notifications.First (n => n.Value == notification).Key);
			notification.ContentIntent?.Send ();
		}

		public static void StartActivity (Intent intent) => new Handler ().Post (() => Launch (intent));

		static void Launch (Intent intent)
		{
			if (intent.Component == null) {
				OpenOtherApp ($"{intent.Action} {intent.Data}");
				return;
			}
			var previous = Top;
			var existing = (intent.Flags & ActivityFlags.ReorderToFront) != 0 ? stack.LastOrDefault (a => a.GetType () == intent.Component) : null;
			if (existing != null && existing == previous) {
				existing.PerformPause ();
				existing.PerformNewIntent (intent);
				existing.PerformResume ();
				return;
			}
			previous?.PerformPause ();
			if (existing != null) {
				stack.Remove (existing);
				stack.Add (existing);
				existing.PerformNewIntent (intent);
				existing.PerformRestart ();
				existing.PerformResume ();
			} else {
				var activity = (Activity) Activator.CreateInstance (intent.Component);
				activity.Intent = intent;
				stack.Add (activity);
				activity.PerformCreate ();
				if (activity.IsFinishing)
					return;
				activity.PerformResume ();
			}
			previous?.PerformStop ();
		}

		// The activity is destroyed and a new one of its class, with its intent, takes its place.
		internal static void Recreate (Activity activity) => new Handler ().Post (() => {
			activity.PerformPause ();
			activity.PerformStop ();
			activity.PerformDestroy ();
			var again = (Activity) Activator.CreateInstance (activity.GetType ());
			again.Intent = activity.Intent;
			stack [stack.IndexOf (activity)] = again;
			again.PerformCreate ();
			again.PerformResume ();
		});

		internal static void Finish (Activity activity) => new Handler ().Post (() => {
			bool wasTop = activity == Top;
			if (wasTop)
				activity.PerformPause ();
			stack.Remove (activity);
			if (wasTop && Top != null) {
				Top.PerformRestart ();
				Top.PerformResume ();
			}
			activity.PerformStop ();
			activity.PerformDestroy ();
		});

		// The back key.
		public static void Back () => Top?.OnBackPressed ();
	}
}
