// Plain stand-in of android.os: Bundle (string extras) and Build.
using System.Collections.Generic;

namespace Android.OS
{
	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public void PutString (string key, string value) => values [key] = value;
		public string GetString (string key) => values.TryGetValue (key, out var value) ? value as string : null;
	}

	public enum BuildVersionCodes { P = 28, Pie = 28, Tiramisu = 33 }

	// The phone runs Android 13.
	public static class Build
	{
		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
		}

		public static class VersionCodes
		{
			public const BuildVersionCodes P = BuildVersionCodes.P;
		}
	}
}
