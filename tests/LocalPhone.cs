using System;
using System.Collections.Generic;
using LocalServer;

// Local on the phone stand-in, against its chat service replacement started by each test.
public abstract class LocalPhone : IDisposable
{
	protected readonly ChatService server = new ChatService (PhoneHelper.FreePort ());

	public void Dispose () => server.Dispose ();

	protected PhoneProcess Phone (string home = null) => new PhoneProcess ("Local", new Dictionary<string, string> {
		["LOCAL_URL_REST1"] = server.UrlRest1,
		["LOCAL_URL_AWS"] = server.UrlAws,
		["LOCAL_URL_S3"] = server.Url.TrimEnd ('/'),
		["FCM_URL"] = server.Url + "fcm",
	}, home);

	// The trending feed, from the menu. Showing the notes page also loads its own first list, and the
	// two loads race; the Trending tab then asks for the trending list alone.
	protected static void Trending (PhoneProcess phone)
	{
		phone.Do ("menu");
		phone.Do ("tap Streams (Trending)");
		phone.Do ("wait 1");
		phone.Do ("tap TabLabel1");
	}

	// A new phone whose user signs up through the app, from the menu's settings entry; the phone
	// then shows the settings page the sign-up was asked for.
	protected PhoneProcess SignedUp (string user)
	{
		var phone = Phone ();
		phone.WaitFor ("== Stream ==", 30);
		phone.Do ("menu");
		phone.Do ("tap Profile and Settings");
		phone.Do ($"type User0 {user}");
		phone.Do ("type Password pw");
		phone.Do ($"type Email {user}@local.example");
		phone.Do ("tap Sign Up");
		phone.WaitFor ("SettingsPage");
		return phone;
	}
}
