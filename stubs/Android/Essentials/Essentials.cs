// Plain stand-in of Xamarin.Essentials on Android, with the real API's shapes: the phone stand-in's
// device facts; the clipboard keeps its text; share, mail and SMS go to other apps, which the phone
// records (Android.App.Phone.OtherApps) as the user would see them open; haptics are not felt.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;

namespace Xamarin.Essentials
{
	public enum DeviceType { Unknown = 0, Physical = 1, Virtual = 2 }

	public readonly struct DeviceIdiom
	{
		readonly string idiom;
		DeviceIdiom (string idiom) { this.idiom = idiom; }
		public static DeviceIdiom Phone { get; } = new DeviceIdiom ("Phone");
		public override string ToString () => idiom ?? "";
	}

	public readonly struct DevicePlatform
	{
		readonly string platform;
		DevicePlatform (string platform) { this.platform = platform; }
		public static DevicePlatform Android { get; } = new DevicePlatform ("Android");
		public override string ToString () => platform ?? "";
	}

	public static class DeviceInfo
	{
		public static string Model => "Phone stand-in";
		public static string Manufacturer => "stubs";
		public static string Name => "phone";
		public static string VersionString => "13";
		public static Version Version => new Version (13, 0);
		public static DevicePlatform Platform => DevicePlatform.Android;
		public static DeviceIdiom Idiom => DeviceIdiom.Phone;
		public static DeviceType DeviceType => DeviceType.Virtual;
	}

	public enum HapticFeedbackType { Click = 0, LongPress = 1 }

	// The phone stand-in has no vibration motor: nothing is felt.
	public static class HapticFeedback
	{
		public static void Perform (HapticFeedbackType type = HapticFeedbackType.Click) { }
	}

	public static class Clipboard
	{
		static string text;
		public static Task SetTextAsync (string text) { Clipboard.text = text; return Task.CompletedTask; }
	}

	public class ShareTextRequest
	{
		public string Subject { get; set; }
		public string Text { get; set; }
		public string Uri { get; set; }
	}

	public static class Share
	{
		public static Task RequestAsync (ShareTextRequest request) => Phone.OpenOtherApp ($"share: {request.Subject} {request.Text} {request.Uri}");
	}

	public class EmailMessage
	{
		public string Subject { get; set; }
		public string Body { get; set; }
		public List<string> To { get; set; } = new List<string> ();
	}

	public static class Email
	{
		public static Task ComposeAsync (EmailMessage message) => Phone.OpenOtherApp ($"mail to {string.Join (", ", message.To)}: {message.Subject} {message.Body}");
	}

	public class SmsMessage
	{
		public SmsMessage (string body, IEnumerable<string> recipients) { Body = body; Recipients = new List<string> (recipients); }
		public string Body { get; set; }
		public List<string> Recipients { get; set; }
	}

	public static class Sms
	{
		public static Task ComposeAsync (SmsMessage message) => Phone.OpenOtherApp ($"SMS to {string.Join (", ", message.Recipients)}: {message.Body}");
	}

	public class FeatureNotSupportedException : NotSupportedException
	{
		public FeatureNotSupportedException () { }
		public FeatureNotSupportedException (string message) : base (message) { }
	}

	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToPlatformColor (this System.Drawing.Color color) => new global::Android.Graphics.Color (color.R, color.G, color.B, color.A);
	}
}
