// Shared by the plugin stand-ins in stubs/: the phone's own data (the photo that the camera or the
// gallery hands over, the address book, the position), read from the JSON file that the environment
// variable PHONE_DATA names; stubs/Device points it at its phone.json. No file: an empty phone.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Stubs
{
	internal static class PhoneData
	{
		public static JObject Read ()
		{
			var path = Environment.GetEnvironmentVariable ("PHONE_DATA");
			return path != null && File.Exists (path) ? JObject.Parse (File.ReadAllText (path)) : new JObject ();
		}
	}
}
