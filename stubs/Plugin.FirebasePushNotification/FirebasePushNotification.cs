// Stand-in for the Plugin.FirebasePushNotification package (not served here): the push token of this
// install. It is made once and kept in a file (the environment variable FCM_TOKEN_FILE, else
// Plugin.FirebasePushNotification/token.txt in the phone's storage, PHONE_HOME), so it stays the same across runs.
using System;
using System.IO;

namespace Plugin.FirebasePushNotification
{
	public static class CrossFirebasePushNotification
	{
		public static IFirebasePushNotification Current { get; } = new FirebasePushNotificationManager ();
	}

	public interface IFirebasePushNotification
	{
		string Token { get; }
	}

	class FirebasePushNotificationManager : IFirebasePushNotification
	{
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
