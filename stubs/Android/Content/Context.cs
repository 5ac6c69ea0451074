// Plain stand-in of android.content: Context, Intent and their flags. Starting an activity hands the
// intent to the phone stand-in (Android.App.Phone), which runs the activity's lifecycle.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string CameraService = "camera";
		public const string NotificationService = "notification";

		static readonly Res.Resources resources = new Res.Resources ();

		public virtual void StartActivity (Intent intent) => Android.App.Phone.StartActivity (intent);
		public virtual Java.Lang.Object GetSystemService (string name) =>
			name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager () : name == CameraService ? new Android.Hardware.Camera2.CameraManager ()
			: name == NotificationService ? new Android.App.NotificationManager () : (Java.Lang.Object) null;
		public virtual Context ApplicationContext => Android.App.Application.Context;
		public virtual Res.Resources Resources => resources;
		public virtual Res.Resources.Theme Theme { get; } = new Res.Resources.Theme ();
		public virtual Res.AssetManager Assets { get; } = new Res.AssetManager ();
		public virtual string PackageName => GetType ().Assembly.GetName ().Name;
	}

	public class ContextWrapper : Context
	{
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
		ClearTop = 0x04000000,
		SingleTop = 0x20000000,
		ReorderToFront = 0x00020000,
	}

	public class Intent : Java.Lang.Object
	{
		readonly Bundle extras = new Bundle ();

		public Intent () { }
		public Intent (Context packageContext, Type type) { Component = type; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }

		public Type Component { get; }
		public string Action { get; }
		public Android.Net.Uri Data { get; }
		public ActivityFlags Flags { get; set; }
		public Bundle Extras => extras;

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			extras.PutString (name, value);
			return this;
		}

		public string GetStringExtra (string name) => extras.GetString (name);
	}
}
