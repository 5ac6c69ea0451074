// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android.dll): Forms.Init and
// the activity that loads a Forms application, on the phone stand-in, and native views put in Forms
// layouts (ToView). Nothing is drawn: the HeadlessPlatform keeps the page state that a renderer
// would, and stubs/Device prints it.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static Context Context { get; private set; }
		public static bool IsInitialized { get; private set; }

		public static void Init (Context activity, Bundle bundle)
		{
			Context = activity;
			if (IsInitialized)
				return;
			IsInitialized = true;
			var app = activity.GetType ().Assembly;
			Registrar.ExtraAssemblies = new [] { app }.Concat (app.GetReferencedAssemblies ().Select (Assembly.Load)).ToArray ();
			Device.PlatformServices = new HeadlessPlatformServices ();
			Device.Info = new HeadlessDeviceInfo ();
			Device.SetIdiom (TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, HeadlessResources> ();
			DependencyService.Register<IDeserializer, HeadlessDeserializer> ();
			HeadlessPlatform.Start (app.GetName ().Name);
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
	{
		Xamarin.Forms.Application application;
		bool started;

		protected void LoadApplication (Xamarin.Forms.Application application)
		{
			this.application = application;
			Xamarin.Forms.Application.Current = application;
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			if (application != null)
				HeadlessPlatform.Show (true);
			if (application == null || started)
				return;
			started = true;
			application.SendStart ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (started)
				application?.SendResume ();
		}

		// The back key goes to the loaded app's Forms pages first: the top modal page, else the main
		// page and the pages it holds; when none of them takes it, the activity closes.
		public override void OnBackPressed ()
		{
			var app = application;
			var modal = app?.NavigationProxy.ModalStack.LastOrDefault ();
			if (modal != null) {
				if (!modal.SendBackButtonPressed ())
					app.MainPage.Navigation.PopModalAsync ();
				return;
			}
			if (app?.MainPage?.SendBackButtonPressed () != true)
				base.OnBackPressed ();
		}

		protected override void OnStop ()
		{
			if (application != null)
				HeadlessPlatform.Show (false);
			base.OnStop ();
		}

		protected override void OnPause ()
		{
			application?.SendSleep ();
			base.OnPause ();
		}
	}

	// A native view placed in a Forms layout.
	public class NativeViewWrapper : Xamarin.Forms.View
	{
		public NativeViewWrapper (global::Android.Views.View nativeView) { NativeView = nativeView; }
		public global::Android.Views.View NativeView { get; }
	}

	public static class LayoutExtensions
	{
		public static Xamarin.Forms.View ToView (this global::Android.Views.View view) => new NativeViewWrapper (view);
	}
}
