// Part of the headless Forms platform stand-in: the services Forms.Init gives Forms on Android, run
// on the phone stand-in's UI loop (Looper.MainLooper). Sizes are a phone's (1080x1920 px at 3x);
// nothing is measured, so native sizes are a fixed small size; animations end at once, as on a phone
// whose animations are turned off.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	sealed class HeadlessPlatformServices : IPlatformServices
	{
		static readonly HttpClient http = new HttpClient ();

		public string RuntimePlatform => Device.Android;
		public bool IsInvokeRequired => Looper.MyLooper () == null;
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread (Action action) => new Handler (Looper.MainLooper).Post (action);

		public void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			var handler = new Handler (Looper.MainLooper);
			Action tick = null;
			tick = () => { if (callback ()) handler.PostDelayed (tick, (long) interval.TotalMilliseconds); };
			handler.PostDelayed (tick, (long) interval.TotalMilliseconds);
		}

		public Ticker CreateTicker () => new HeadlessTicker ();
		public Assembly[] GetAssemblies () => AppDomain.CurrentDomain.GetAssemblies ();
		public string GetHash (string input) => GetMD5Hash (input);

		public string GetMD5Hash (string input)
		{
			using (var md5 = MD5.Create ())
				return BitConverter.ToString (md5.ComputeHash (Encoding.UTF8.GetBytes (input))).Replace ("-", "").ToLowerInvariant ();
		}

		public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size) {
			case NamedSize.Micro: return 10;
			case NamedSize.Small: return 14;
			case NamedSize.Medium: return 17;
			case NamedSize.Large: return 22;
			case NamedSize.Title: return 24;
			case NamedSize.Subtitle: return 16;
			case NamedSize.Caption: return 12;
			case NamedSize.Body: return 16;
			default: return 14;
			}
		}

		public Color GetNamedColor (string name) => Color.Default;
		public async Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken) => await http.GetStreamAsync (uri);
		public IIsolatedStorageFile GetUserStoreForApplication () => new AppStore ();
		public void OpenUriAction (Uri uri) => global::Android.App.Phone.OpenOtherApp (uri.ToString ());
		public void QuitApplication () { }
		public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest (new Size (100, 40));
	}

	// The app's own storage folder, where Forms keeps its image cache.
	sealed class AppStore : IIsolatedStorageFile
	{
		static string Full (string path) => Path.Combine (HeadlessPlatform.DataDir, "store", path);

		public Task CreateDirectoryAsync (string path) => Task.FromResult (Directory.CreateDirectory (Full (path)));
		public Task<bool> GetDirectoryExistsAsync (string path) => Task.FromResult (Directory.Exists (Full (path)));
		public Task<bool> GetFileExistsAsync (string path) => Task.FromResult (File.Exists (Full (path)));
		public Task<DateTimeOffset> GetLastWriteTimeAsync (string path) => Task.FromResult (new DateTimeOffset (File.GetLastWriteTimeUtc (Full (path))));
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access) => Task.FromResult<Stream> (new FileStream (Full (path), mode, access));
		public Task<Stream> OpenFileAsync (string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream> (new FileStream (Full (path), mode, access, share));
	}

	sealed class HeadlessTicker : Ticker
	{
		public override bool SystemEnabled => false;
		protected override void EnableTimer () => new Handler (Looper.MainLooper).Post (SendFinish);
		protected override void DisableTimer () { }
	}

	sealed class HeadlessDeviceInfo : DeviceInfo
	{
		public override Size PixelScreenSize => new Size (1080, 1920);
		public override Size ScaledScreenSize => new Size (360, 640);
		public override double ScalingFactor => 3;
	}

	sealed class HeadlessResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources () => new ResourceDictionary ();
	}

	// Application.Properties, kept as Forms keeps them on Android: a DataContractSerializer file in
	// the app's data folder.
	sealed class HeadlessDeserializer : IDeserializer
	{
		static string PropertyStore => Path.Combine (HeadlessPlatform.DataDir, "PropertyStore.forms");

		public Task<IDictionary<string, object>> DeserializePropertiesAsync ()
		{
			if (!File.Exists (PropertyStore))
				return Task.FromResult<IDictionary<string, object>> (null);
			using (var stream = File.OpenRead (PropertyStore))
				return Task.FromResult ((IDictionary<string, object>) new DataContractSerializer (typeof (Dictionary<string, object>)).ReadObject (stream));
		}

		public Task SerializePropertiesAsync (IDictionary<string, object> properties)
		{
			Directory.CreateDirectory (HeadlessPlatform.DataDir);
			using (var stream = File.Create (PropertyStore))
				new DataContractSerializer (typeof (Dictionary<string, object>)).WriteObject (stream, new Dictionary<string, object> (properties));
			return Task.CompletedTask;
		}
	}
}
