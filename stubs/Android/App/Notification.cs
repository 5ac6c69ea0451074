// Plain stand-in of android.app's notifications: NotificationManager.Notify puts a notification on
// the phone's list (Phone.Notifications, one per id) when the app may post them (POST_NOTIFICATIONS
// granted), as Android does; the phone's user opens one by tapping it (Phone.Open), which sends its
// content intent.
using System;
using Android.Content;

namespace Android.App
{
	public class Notification : Java.Lang.Object
	{
		public string Text { get; private set; }
		public PendingIntent ContentIntent { get; private set; }
		public bool AutoCancel { get; private set; }

		public class Builder
		{
			readonly Notification notification = new Notification ();

			public Builder (Context context, string channelId) { }
			public Builder SetSmallIcon (int icon) => this;
			public Builder SetContentText (string text) { notification.Text = text; return this; }
			public Builder SetContentIntent (PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Builder SetAutoCancel (bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
			public Notification Build () => notification;
		}
	}

	public enum NotificationImportance { Default = 3 }

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance) { }
	}

	public class NotificationManager : Java.Lang.Object
	{
		public void CreateNotificationChannel (NotificationChannel channel) { }

		public void Notify (int id, Notification notification)
		{
			if (Support.V4.Content.ContextCompat.CheckSelfPermission (null, Manifest.Permission.PostNotifications) == Content.PM.Permission.Granted)
				Phone.Notifications [id] = notification;
		}
	}

	[Flags]
	public enum PendingIntentFlags { UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

	public sealed class PendingIntent : Java.Lang.Object
	{
		readonly Intent intent;

		PendingIntent (Intent intent) { this.intent = intent; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (intent);

		public void Send () => Phone.StartActivity (intent);
	}
}
