// Plain stand-in of android.app.Activity and its attribute: the lifecycle methods are run by the
// phone stand-in (Phone) as a phone would run them.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
	}

	public class Activity : ContextWrapper
	{
		public Intent Intent { get; set; }
		public Window Window { get; } = new Window ();
		public LayoutInflater LayoutInflater => new LayoutInflater (this);
		// The view tree SetContentView gave the activity.
		public View ContentView { get; private set; }

		public void SetContentView (int layoutResID) => ContentView = ResourceFiles.Inflate (this, layoutResID);
		public void SetContentView (View view) => ContentView = view;
		public View FindViewById (int id) => ContentView?.FindViewById (id);
		public View CurrentFocus => ContentView?.FindFocus ();
		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);
		public bool IsFinishing { get; private set; }
		public Application Application => Application.Instance;

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			Phone.Finish (this);
		}

		public void StartActivity (Type type) => StartActivity (new Intent (this, type));

		public void Recreate () => Phone.Recreate (this);

		public void RunOnUiThread (Action action)
		{
			if (Looper.MyLooper () != null)
				action ();
			else
				new Handler ().Post (action);
		}

		internal void PerformCreate () { OnCreate (null); OnStart (); }
		internal void PerformRestart () { OnRestart (); OnStart (); }
		internal void PerformResume () => OnResume ();
		internal void PerformPause () => OnPause ();
		internal void PerformStop () => OnStop ();
		internal void PerformDestroy () => OnDestroy ();
		internal void PerformNewIntent (Intent intent) => OnNewIntent (intent);
	}

	public class Application : ContextWrapper
	{
		internal static Application Instance { get; } = new Application ();
		public static new Context Context => Instance;
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400, UiMode = 0x200, ScreenLayout = 0x100, SmallestScreenSize = 0x800 }
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
}
