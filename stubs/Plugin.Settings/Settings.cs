// Stand-in for the Xam.Plugins.Settings package (not served here): the app's preference store. Values
// are kept as text under their keys in one JSON file, read and rewritten on each call, so they last
// across runs. The file is the one the environment variable SETTINGS_FILE names, else
// Plugin.Settings/settings.json in the phone's storage (PHONE_HOME, as the phone stand-in keeps it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
	public static class CrossSettings
	{
		public static ISettings Current { get; } = new SettingsImplementation ();
	}

	class SettingsImplementation : ISettings
	{
		static string Path => Environment.GetEnvironmentVariable ("SETTINGS_FILE")
			?? System.IO.Path.Combine (Environment.GetEnvironmentVariable ("PHONE_HOME") ?? System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "phone"), "Plugin.Settings", "settings.json");

		static Dictionary<string, string> Read () => File.Exists (Path)
			? JsonConvert.DeserializeObject<Dictionary<string, string>> (File.ReadAllText (Path)) : new Dictionary<string, string> ();

		string Get (string key) { lock (this) return Read ().TryGetValue (key, out var v) ? v : null; }

		bool Set (string key, string value)
		{
			lock (this) {
				var all = Read ();
				all [key] = value;
				Directory.CreateDirectory (System.IO.Path.GetDirectoryName (System.IO.Path.GetFullPath (Path)));
				File.WriteAllText (Path, JsonConvert.SerializeObject (all, Formatting.Indented));
				return true;
			}
		}

		public string GetValueOrDefault (string key, string defaultValue, string fileName = null) => Get (key) ?? defaultValue;
		public int GetValueOrDefault (string key, int defaultValue, string fileName = null) =>
			int.TryParse (Get (key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
		public bool GetValueOrDefault (string key, bool defaultValue, string fileName = null) => bool.TryParse (Get (key), out var v) ? v : defaultValue;
		public DateTime GetValueOrDefault (string key, DateTime defaultValue, string fileName = null) =>
			long.TryParse (Get (key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? DateTime.FromBinary (v) : defaultValue;

		public bool AddOrUpdateValue (string key, string value, string fileName = null) => Set (key, value);
		public bool AddOrUpdateValue (string key, int value, string fileName = null) => Set (key, value.ToString (CultureInfo.InvariantCulture));
		public bool AddOrUpdateValue (string key, bool value, string fileName = null) => Set (key, value.ToString ());
		public bool AddOrUpdateValue (string key, DateTime value, string fileName = null) => Set (key, value.ToBinary ().ToString (CultureInfo.InvariantCulture));
	}
}

namespace Plugin.Settings.Abstractions
{
	public interface ISettings
	{
		string GetValueOrDefault (string key, string defaultValue, string fileName = null);
		int GetValueOrDefault (string key, int defaultValue, string fileName = null);
		bool GetValueOrDefault (string key, bool defaultValue, string fileName = null);
		DateTime GetValueOrDefault (string key, DateTime defaultValue, string fileName = null);
		bool AddOrUpdateValue (string key, string value, string fileName = null);
		bool AddOrUpdateValue (string key, int value, string fileName = null);
		bool AddOrUpdateValue (string key, bool value, string fileName = null);
		bool AddOrUpdateValue (string key, DateTime value, string fileName = null);
	}
}
