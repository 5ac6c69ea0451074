using System;
using System.IO;
using System.Linq;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

// The test thread plays the phone's UI thread: it pumps the stand-in's UI loop.
static class PhoneHelper
{
	static bool initialized;

	public static void Start ()
	{
		Looper.PrepareMainLooper ();
		if (initialized)
			return;
		initialized = true;
		Environment.SetEnvironmentVariable ("PHONE_HOME", Path.Combine (Path.GetTempPath (), "phone-tests-" + Guid.NewGuid ().ToString ("N")));
		Forms.Init (new Android.App.Activity (), null);
	}

	public static void RunUntil (Func<bool> done, int seconds = 10) =>
		Assert.True (Looper.MainLooper.RunUntil (done, TimeSpan.FromSeconds (seconds)), "timed out");

	public static void Settle () => Looper.MainLooper.RunFor (TimeSpan.FromMilliseconds (300));

	public static int FreePort ()
	{
		var listener = new System.Net.Sockets.TcpListener (System.Net.IPAddress.Loopback, 0);
		listener.Start ();
		int port = ((System.Net.IPEndPoint) listener.LocalEndpoint).Port;
		listener.Stop ();
		return port;
	}

	public static T Find<T> (Element root, Func<T, bool> match) where T : Element =>
		root is T t && match (t) ? t : ((IElementController) root).LogicalChildren.Select (c => Find (c, match)).FirstOrDefault (f => f != null);

	// Waits for the next dialog a page shows, and takes it off the screen with the given answer.
	public static string Alert (string answer = null)
	{
		RunUntil (() => HeadlessPlatform.Dialogs.Count > 0);
		var dialog = HeadlessPlatform.Dialogs [0];
		dialog.Answer (answer ?? dialog.Buttons.Last ());
		return dialog.Message ?? dialog.Title;
	}
}
