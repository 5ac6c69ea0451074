// Part of the phone stand-in: the apps installed on it, the settings that point them at the server
// replacements on this machine (each kept when already set), and the phone's own data file. The
// app's own folder (SpecialFolder.Personal: the documents folder here) is in the phone's storage.
using System.Reflection;
using Android.App;
using Android.Content;
using Newtonsoft.Json.Linq;

namespace Device
{
	public static class Apps
	{
		public static readonly string[] Names = { "fenviTix", "Local" };

		static readonly Dictionary<string, string> settings = new Dictionary<string, string> {
			["FENVITIX_BRIDGE_URL"] = "http://127.0.0.1:5080/Do/AppBridge",
			["FENVITIX_DIRECT_URL"] = "http://127.0.0.1:5080/Do",
			["MIXPANEL_URL"] = "http://127.0.0.1:5080/track/?data=",
			["LOCAL_URL_REST1"] = "http://127.0.0.1:5090/live_server_0",
			["LOCAL_URL_AWS"] = "http://127.0.0.1:5090/windowpane0",
			["LOCAL_URL_S3"] = "http://127.0.0.1:5090",
			["FCM_URL"] = "http://127.0.0.1:5090/fcm",
			["PHONE_DATA"] = Path.Combine (AppContext.BaseDirectory, "phone.json"),
		};

		public static void Configure (string app)
		{
			foreach (var (name, value) in settings)
				if (Environment.GetEnvironmentVariable (name) == null)
					Environment.SetEnvironmentVariable (name, value);
			Environment.SetEnvironmentVariable ("XDG_DOCUMENTS_DIR", Directory.CreateDirectory (Path.Combine (Phone.DataDir, app)).FullName);
		}

		// Starts the app's launcher activity, as tapping its icon does.
		public static void Launch (string app)
		{
			var launcher = Assembly.Load (app + ".Droid").GetTypes ()
				.Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			Phone.StartActivity (new Intent (null, launcher));
		}

		public static void SetPhoneData (string key, string value)
		{
			var path = Environment.GetEnvironmentVariable ("PHONE_DATA");
			var data = File.Exists (path) ? JObject.Parse (File.ReadAllText (path)) : new JObject ();
			data [key] = value;
			File.WriteAllText (path, data.ToString ());
		}
	}
}
