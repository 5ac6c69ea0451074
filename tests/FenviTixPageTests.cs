using System;
using System.Linq;
using fenviTix;
using fenviTix.Model;
using fenviTix.Services;
using FenviTixServer;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;

public class FenviTixPageTests
{
	[Fact]
	public void RegistrationPage_refuses_an_empty_field_and_a_mismatched_password ()
	{
		PhoneHelper.Start ();
		var app = new App ();
		var page = new RegistrationPage ();
		app.MainPage.Navigation.PushAsync (page);
		PhoneHelper.Settle ();

		page.FindByName<Entry> ("eMail").Text = "a@b.example";
		page.FindByName<Entry> ("firstName").Text = "Ada";
		page.FindByName<Entry> ("lastName").Text = "Lovelace";
		page.FindByName<Entry> ("password").Text = "secret";
		page.FindByName<Button> ("RegisterButton").SendClicked ();
		Assert.StartsWith ("Lütfen alanları kontrol et", PhoneHelper.Alert ());

		page.FindByName<Entry> ("passwordRepeat").Text = "secreT";
		page.FindByName<Button> ("RegisterButton").SendClicked ();
		Assert.StartsWith ("Parolalar eşleşmiyor", PhoneHelper.Alert ());
	}

	[Fact]
	public void Top10Page_tabs_show_the_streamers_or_donators_of_the_week_or_month ()
	{
		PhoneHelper.Start ();
		using var server = new BridgeServer (PhoneHelper.FreePort ());
		CoreConfig.bridgeURL = server.Url + "Do/AppBridge";
		foreach (var name in new [] { "A", "B", "C", "D" })
			server.Store.Call ("AppRegistration", JObject.FromObject (new { email = name + "@top.example", password = "h", firstName = name, nickName = name }), null, false);
		string Id (string name) => (string) server.Store.Users.Single (u => (string) u ["firstName"] == name) ["id"];
		server.Store.Donations.Add ((Id ("A"), Id ("B"), 5, DateTime.UtcNow.AddDays (-10)));
		server.Store.Donations.Add ((Id ("C"), Id ("D"), 3, DateTime.UtcNow));
		new App ();
		var login = UserService.LoginUser (new User { email = "A@top.example", password = "h" });
		PhoneHelper.RunUntil (() => login.IsCompleted);

		var page = new Top10Page ();
		var first = page.FindByName<Label> ("firstnickName");
		PhoneHelper.RunUntil (() => first.Text == "D");              // streamers of the week
		page.FindByName<Button> ("WocheButton").SendClicked ();
		PhoneHelper.RunUntil (() => first.Text == "B");              // streamers of the month
		PhoneHelper.Find<Button> (page, b => b.Text == "Bağışçılar").SendClicked ();
		PhoneHelper.RunUntil (() => first.Text == "A");              // donators of the month
		page.FindByName<Button> ("heuteButton").SendClicked ();
		PhoneHelper.RunUntil (() => first.Text == "C");              // donators of the week
	}
}
