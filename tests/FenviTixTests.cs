using System;
using System.Collections.Generic;
using fenviTix.Droid;
using FenviTixServer;
using Newtonsoft.Json.Linq;
using Xunit;

// fenviTix on the phone stand-in, against its bridge server replacement started by each test.
public class FenviTixTests : IDisposable
{
	readonly BridgeServer server = new BridgeServer (PhoneHelper.FreePort ());

	public void Dispose () => server.Dispose ();

	PhoneProcess Phone () => new PhoneProcess ("fenviTix", new Dictionary<string, string> {
		["FENVITIX_BRIDGE_URL"] = server.Url + "Do/AppBridge",
		["FENVITIX_DIRECT_URL"] = server.Url + "Do",
		["MIXPANEL_URL"] = server.Url + "track/?data=",
	});

	// A user the server knows, with the password "pw" hashed as the app hashes it.
	string Register (string name) =>
		(string) server.Store.Call ("AppRegistration", JObject.FromObject (new {
			email = name + "@fenvitix.example", password = new HasherDroid ().CreatePasswordHash ("pw"), firstName = name, nickName = name,
		}), null, false).Content ["id"];

	static void SignIn (PhoneProcess phone, string name)
	{
		phone.Do ($"type EmailText {name}@fenvitix.example");
		phone.Do ("type PasswordText pw");
		phone.Do ("tap LoginButton");
		phone.WaitFor ("UserVideoList");
	}

	[Fact]
	public void The_app_starts_from_MainActivity_on_its_welcome_page ()
	{
		using var phone = Phone ();
		Assert.StartsWith ("== MainActivity · WelcomePage", phone.Screen);
	}

	[Fact]
	public void RegistrationPage_refuses_an_empty_field_and_a_mismatched_password ()
	{
		using var phone = Phone ();
		Assert.Contains ("RegistrationPage", phone.Do ("tap RegisterButton"));
		phone.Do ("type eMail a@b.example");
		phone.Do ("type firstName Ada");
		phone.Do ("type lastName Lovelace");
		phone.Do ("type password secret");
		phone.Do ("tap RegisterButton");
		phone.WaitFor ("Lütfen alanları kontrol et");
		phone.Do ("tap tamam");
		phone.Do ("type passwordRepeat secreT");
		phone.Do ("tap RegisterButton");
		phone.WaitFor ("Parolalar eşleşmiyor");
		Assert.Empty (server.Store.Users);
	}

	[Fact]
	public void Top10Page_tabs_show_the_streamers_or_donators_of_the_week_or_month ()
	{
		string a = Register ("A"), b = Register ("B"), c = Register ("C"), d = Register ("D");
		server.Store.Donations.Add ((a, b, 5, DateTime.UtcNow.AddDays (-10)));
		server.Store.Donations.Add ((c, d, 3, DateTime.UtcNow));
		using var phone = Phone ();
		SignIn (phone, "A");
		phone.Do ("menu");
		phone.Do ("tap En iyi 10");
		phone.WaitFor ("[firstnickName] Label \"D\"");          // streamers of the week
		phone.Do ("tap WocheButton");
		phone.WaitFor ("[firstnickName] Label \"B\"");          // streamers of the month
		phone.Do ("tap Bağışçılar");
		phone.WaitFor ("[firstnickName] Label \"A\"");          // donators of the month
		phone.Do ("tap heuteButton");
		phone.WaitFor ("[firstnickName] Label \"C\"");          // donators of the week
	}
}
