// Stand-in for the Plugin.FirebasePushNotification package (not served here): the push token of this
// install. It is made once and kept in a file (the environment variable FCM_TOKEN_FILE, else
// Plugin.FirebasePushNotification/token.txt in the phone's storage, PHONE_HOME), so it stays the same across runs.
// Pushes: once the app listens, the FCM that the environment variable FCM_URL names (the server
// replacement's, which answers GET {FCM_URL}/{token} with a JSON array of the pushes' data) is asked
// every second, and each push's data is handed to OnNotificationReceived on that worker thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Plugin.FirebasePushNotification
{
	public static class CrossFirebasePushNotification
	{
		public static IFirebasePushNotification Current { get; } = new FirebasePushNotificationManager ();
	}

	public interface IFirebasePushNotification
	{
		string Token { get; }
		event FirebasePushNotificationDataEventHandler OnNotificationReceived;
	}

	public delegate void FirebasePushNotificationDataEventHandler (object source, FirebasePushNotificationDataEventArgs e);

	public class FirebasePushNotificationDataEventArgs : EventArgs
	{
		public IDictionary<string, object> Data { get; }
		public FirebasePushNotificationDataEventArgs (IDictionary<string, object> data) { Data = data; }
	}

	class FirebasePushNotificationManager : IFirebasePushNotification
	{
		FirebasePushNotificationDataEventHandler received;

		public event FirebasePushNotificationDataEventHandler OnNotificationReceived
		{
			add {
				var url = Environment.GetEnvironmentVariable ("FCM_URL");
				if (received == null && url != null)
					Task.Run (() => Listen (url.TrimEnd ('/') + "/" + Token));
				received += value;
			}
			remove => received -= value;
		}

		async Task Listen (string url)
		{
			var client = new HttpClient ();
			while (true) {
				try {
					foreach (JObject push in JArray.Parse (await client.GetStringAsync (url)))
						received?.Invoke (this, new FirebasePushNotificationDataEventArgs (push.ToObject<Dictionary<string, object>> ()));
				} catch (Exception) {
				}
				await Task.Delay (1000);
			}
		}

		public string Token
		{
			get {
				var path = Environment.GetEnvironmentVariable ("FCM_TOKEN_FILE")
					?? Path.Combine (Environment.GetEnvironmentVariable ("PHONE_HOME") ?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "phone"), "Plugin.FirebasePushNotification", "token.txt");
				lock (this) {
					if (!File.Exists (path)) {
						Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (path)));
						File.WriteAllText (path, Guid.NewGuid ().ToString ("N"));
					}
					return File.ReadAllText (path).Trim ();
				}
			}
		}
	}
}
