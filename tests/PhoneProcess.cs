using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

// A phone running one app: the phone stand-in (stubs/Device) in a process of its own, as a fresh
// start of the app is, with empty storage; the test types at it as a user would.
public sealed class PhoneProcess : IDisposable
{
	readonly Process process;
	public string Home { get; } = Path.Combine (Path.GetTempPath (), "phone-" + Guid.NewGuid ().ToString ("N"));
	public string Screen { get; private set; }

	public PhoneProcess (string app, IDictionary<string, string> settings, string home = null)
	{
		if (home != null)
			Home = home;
		var start = new ProcessStartInfo ("dotnet", $"exec \"{Path.Combine (AppContext.BaseDirectory, "Device.dll")}\" {app}") {
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8,
		};
		start.Environment ["PHONE_HOME"] = Home;
		start.Environment ["PHONE_DATA"] = Path.Combine (Home, "phone.json");
		foreach (var (key, value) in settings)
			start.Environment [key] = value;
		Directory.CreateDirectory (Home);
		process = Process.Start (start);
		Screen = ReadScreen ();
	}

	string ReadScreen ()
	{
		var text = new StringBuilder ();
		var reader = process.StandardOutput;
		var deadline = DateTime.UtcNow.AddSeconds (30);
		while (!text.ToString ().EndsWith ("> ")) {
			var buffer = new char [4096];
			var task = reader.ReadAsync (buffer, 0, buffer.Length);
			Assert.True (task.Wait (deadline - DateTime.UtcNow) && task.Result > 0, "the phone stopped answering:\n" + text);
			text.Append (buffer, 0, task.Result);
		}
		Assert.DoesNotContain ("! app error", text.ToString ());
		return text.ToString (0, text.Length - 2);
	}

	// Does what the user types and returns the screen that follows.
	public string Do (string command)
	{
		process.StandardInput.WriteLine (command);
		return Screen = ReadScreen ();
	}

	// Lets the phone run until the screen shows the text.
	public string WaitFor (string text, int seconds = 30)
	{
		var deadline = DateTime.UtcNow.AddSeconds (seconds);
		while (!Screen.Contains (text)) {
			Assert.True (DateTime.UtcNow < deadline, $"the screen never showed \"{text}\":\n{Screen}");
			Do ("wait 0.3");
		}
		return Screen;
	}

	public void Dispose ()
	{
		try {
			process.StandardInput.WriteLine ("quit");
			if (!process.WaitForExit (5000))
				process.Kill ();
		} catch (Exception) {
		}
	}
}
