using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using fenviTix.Droid;
using FenviTixServer;
using Newtonsoft.Json.Linq;
using Xunit;

// fenviTix on the phone stand-in, against its bridge server replacement started by each test.
public class FenviTixTests : IDisposable
{
	readonly BridgeServer server = new BridgeServer (PhoneHelper.FreePort ());

	public void Dispose () => server.Dispose ();

	PhoneProcess Phone (string home = null) => new PhoneProcess ("fenviTix", new Dictionary<string, string> {
		["FENVITIX_BRIDGE_URL"] = server.Url + "Do/AppBridge",
		["FENVITIX_DIRECT_URL"] = server.Url + "Do",
		["MIXPANEL_URL"] = server.Url + "track/?data=",
	}, home);

	static string Hash (string password) => new HasherDroid ().CreatePasswordHash (password);

	// A user the server knows, with the password "pw".
	JObject Register (string name, int coins = 0)
	{
		server.Store.Call ("AppRegistration", JObject.FromObject (new { email = name + "@fenvitix.example", password = Hash ("pw"), firstName = name, lastName = "Test", nickName = name }), null, false);
		var user = User (name);
		user ["numberOfCoins"] = coins;
		return user;
	}

	JObject User (string name) => server.Store.Users.Single (u => (string) u ["firstName"] == name);

	// The user goes live on another phone: the server holds the stream.
	string Streaming (string name)
	{
		var session = server.Store.Call ("AppLogin", JObject.FromObject (new { email = name + "@fenvitix.example", password = Hash ("pw") }), null, true).Session;
		return (string) server.Store.Call ("AppStartStreaming", new JObject (), session, true).Content ["conversationId"];
	}

	static void SignIn (PhoneProcess phone, string name, string password = "pw")
	{
		phone.Do ($"type EmailText {name}@fenvitix.example");
		phone.Do ($"type PasswordText {password}");
		phone.Do ("tap LoginButton");
	}

	// A phone whose user signed in on the welcome page; then, if given, the menu item it opened.
	PhoneProcess SignedIn (string name, string menuItem = null)
	{
		var phone = Phone ();
		SignIn (phone, name);
		phone.WaitFor ("UserVideoList");
		if (menuItem != null) {
			phone.Do ("menu");
			phone.Do ("tap " + menuItem);
		}
		return phone;
	}

	[Fact]
	public void Start_signs_in_the_last_user_silently ()
	{
		Register ("A");
		string home;
		using (var phone = Phone ()) {
			Assert.StartsWith ("== MainActivity · WelcomePage", phone.Screen);
			SignIn (phone, "A");
			phone.WaitFor ("UserVideoList");
			home = phone.Home;
		}
		using (var phone = Phone (home))
			phone.WaitFor ("UserVideoList");
	}

	[Fact]
	public void Sign_up_registers_the_user_and_refuses_an_empty_or_mismatched_field ()
	{
		using var phone = Phone ();
		Assert.Contains ("RegistrationPage", phone.Do ("tap RegisterButton"));
		phone.Do ("type eMail ada@fenvitix.example");
		phone.Do ("type firstName Ada");
		phone.Do ("type lastName Lovelace");
		phone.Do ("type password secret");
		phone.Do ("tap RegisterButton");
		phone.WaitFor ("Lütfen alanları kontrol et");
		phone.Do ("tap tamam");
		phone.Do ("type passwordRepeat secreT");
		phone.Do ("tap RegisterButton");
		phone.WaitFor ("Parolalar eşleşmiyor");
		phone.Do ("tap tamam");
		Assert.Empty (server.Store.Users);

		phone.Do ("type passwordRepeat secret");
		phone.Do ("tap RegisterButton");
		phone.WaitFor ("Lütfen e-postanızı kontrol edin");
		Assert.Equal (Hash ("secret"), (string) User ("Ada") ["password"]);
		phone.Do ("tap tamam");
		phone.WaitFor ("WelcomePage");
		Assert.Contains (server.Store.Events, e => (string) e ["event"] == "New User Registred");

		phone.Do ("tap RegisterButton");                  // the same e-mail again: the server refuses it
		foreach (var (field, value) in new [] { ("eMail", "ada@fenvitix.example"), ("firstName", "Ada"), ("lastName", "L"), ("password", "x"), ("passwordRepeat", "x") })
			phone.Do ($"type {field} {value}");
		phone.Do ("tap RegisterButton");
		phone.WaitFor ("Lütfen alanları kontrol et");
		Assert.Single (server.Store.Users);
	}

	[Fact]
	public void Log_in_with_the_right_password_only_and_log_out ()
	{
		Register ("A");
		using var phone = Phone ();
		SignIn (phone, "A", "wrong");
		phone.WaitFor ("Lütfen giriş yapın ve tekrar deneyin");
		phone.Do ("tap tamam");
		SignIn (phone, "A");
		phone.WaitFor ("UserVideoList");
		phone.Do ("menu");
		phone.Do ("tap Oturumu kapatmak");
		phone.WaitFor ("Gerçekten çıkış yapmak istiyor musunuz");
		phone.Do ("tap evet");
		phone.WaitFor ("WelcomePage");
	}

	[Fact]
	public void Forgot_password_asks_the_server_for_a_new_one ()
	{
		Register ("A");
		using var phone = Phone ();
		Assert.Contains ("ForgotPasswordPage", phone.Do ("tap ForgotPasswordButton"));
		phone.Do ("type Email A@fenvitix.example");
		phone.Do ("tap NewPasswordButton");
		phone.WaitFor ("Parolanız sıfırlandı");
		phone.Do ("tap tamam");
		phone.WaitFor ("WelcomePage");
		Assert.Single (server.Store.Mails, "AppForgotPassword: A@fenvitix.example".Equals);   // one request, one mail

		server.Dispose ();                                 // the server can't be reached: no reset is told
		phone.Do ("tap ForgotPasswordButton");
		phone.Do ("type Email A@fenvitix.example");
		phone.Do ("tap NewPasswordButton");
		Assert.DoesNotContain ("Parolanız sıfırlandı", phone.WaitFor ("display correct message"));
	}

	[Fact]
	public void The_menu_opens_each_page ()
	{
		Register ("A");
		using var phone = SignedIn ("A");
		foreach (var (item, page) in new [] { ("Benim profilim", "UserProfilePage"), ("En iyi 10", "Top10Page"), ("KÜNYE", "ImprintPage"), ("Veri koruma", "PrivacyDataPage"), ("Coin satın al", "InAppPurchasePage") }) {
			phone.Do ("menu");
			phone.Do ("tap " + item);
			phone.WaitFor (page);
			phone.Do ("back");
			phone.WaitFor ("UserVideoList");
		}
		phone.Do ("menu");
		phone.Do ("tap KÜNYE");
		Assert.Contains ("Northwind Media", phone.WaitFor ("ImprintPage"));
		phone.Do ("back");
		phone.Do ("menu");
		phone.Do ("tap Yayın aç");
		phone.WaitFor ("== CameraActivity");
	}

	[Fact]
	public void Profile_shows_the_user_and_saves_password_details_and_picture ()
	{
		Register ("A") ["earnedCoins"] = 7;
		using var phone = SignedIn ("A", "Benim profilim");
		phone.WaitFor ("Kazanılan Paralar: 7");

		phone.Do ("tap ChangePasswordButton");
		foreach (var (field, value) in new [] { ("txtOldPassword", "nope"), ("txtNewPassword", "pw2"), ("txtRepeatNewPassword", "pw2") })
			phone.Do ($"type {field} {value}");
		phone.Do ("tap Şifre değiştir");
		phone.WaitFor ("Eski Şifre yanlış");
		phone.Do ("tap tamam");
		phone.Do ("type txtOldPassword pw");
		phone.Do ("tap Şifre değiştir");
		phone.WaitFor ("Güncelleme başarılı");
		Assert.Equal (Hash ("pw2"), (string) User ("A") ["password"]);
		phone.Do ("tap tamam");
		phone.Do ("back");

		var picture = Path.Combine (phone.Home, "me.jpg");
		File.WriteAllBytes (picture, new byte [] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 });
		phone.Do ("photo " + picture);
		phone.Do ("tap EditProfileButton");
		phone.WaitFor ("EditUserProfilePage");
		phone.Do ("type txtNickName Ace");
		phone.Do ("tap ImageButton");
		phone.Do ("tap Bir resim seçin");
		phone.WaitFor ("me.jpg");
		phone.Do ("tap SaveButton");
		phone.WaitFor ("Güncelleme başarılı");
		Assert.Equal ("Ace", (string) User ("A") ["nickName"]);
		Assert.True ((bool) User ("A") ["hasProfilePic"]);
		Assert.Equal (File.ReadAllBytes (picture), server.Store.FileOf ("User", (string) User ("A") ["id"], "profileImage").Data);
	}

	[Fact]
	public void Going_live_publishes_counts_viewers_and_chats ()
	{
		var a = Register ("A");
		Register ("B");
		using var phone = SignedIn ("A", "Yayın aç");
		phone.WaitFor ("[btnRecord] ImageView \"watch_video\"");
		phone.Do ("tap btnRecord");
		phone.WaitFor ("[btnRecord] ImageView \"stop_button\"");
		Assert.True ((bool) a ["isStreaming"]);
		var conversation = server.Store.Streams [(string) a ["id"]];

		server.Store.Viewers [(string) a ["id"]].Add ((string) User ("B") ["id"]);    // B watches and writes
		a ["streamViewers"] = 1;
		server.Store.Messages.Add ((conversation, DateTimeOffset.UtcNow.ToUnixTimeSeconds (), (string) User ("B") ["id"], "merhaba"));
		phone.Do ("tap btnShowComment");
		phone.WaitFor ("[WatchCounter] TextView \"1\"");
		phone.WaitFor ("merhaba");
		phone.Do ("tap btnShowEditText");
		phone.Do ("type Edittext selam");
		phone.Do ("tap SendChat");
		phone.WaitFor ("selam");
		Assert.Contains (server.Store.Messages, m => m.conversation == conversation && m.text == "selam" && m.userId == (string) a ["id"]);

		phone.Do ("tap tvExit");
		phone.WaitFor ("UserVideoList");
		Assert.False ((bool) a ["isStreaming"]);
	}

	[Fact]
	public void Watching_chats_tips_a_coin_and_opens_the_streamer_page ()
	{
		var s = Register ("S");
		var v = Register ("V", coins: 5);
		var conversation = Streaming ("S");
		using var phone = SignedIn ("V");
		phone.WaitFor ("listView#0");
		phone.Do ("tap listView#0");
		phone.WaitFor ("== ViewVideoActivity");
		Assert.Contains ($"/app-e1a8/{s ["id"]}/playlist.m3u8 playing", phone.WaitFor ("[tvUsername] TextView \"S\""));
		Assert.Equal (1, (int) s ["streamViewers"]);

		phone.Do ("tap bHideChat");
		phone.Do ("tap bShowEditText");
		phone.Do ("type Edittext hello");
		phone.Do ("tap SendChat");
		phone.WaitFor ("hello");
		phone.Do ("tap SendCoins");
		phone.WaitFor ("1 jeton gönderildi");
		Assert.Equal (4, (int) v ["numberOfCoins"]);
		Assert.Equal (1, (int) s ["earnedCoins"]);

		phone.Do ("tap imagestreamer");
		phone.WaitFor ("OtherUserPage \"S\"");
		phone.Do ("tap İzle");
		phone.WaitFor ("== ViewVideoActivity");
		phone.Do ("tap tvExit");
		phone.WaitFor ("OtherUserPage");
		Assert.Equal (0, (int) s ["streamViewers"]);
		Assert.Contains (server.Store.Messages, m => m.conversation == conversation && m.text == "hello");

		phone.Do ("back");                                 // watching again, then leaving by back
		phone.WaitFor ("listView#0");
		phone.Do ("tap listView#0");
		phone.WaitFor ("== ViewVideoActivity");
		Assert.Equal (1, (int) s ["streamViewers"]);
		phone.Do ("back");
		phone.WaitFor ("UserVideoList");
		phone.Do ("wait 1");
		Assert.Equal (0, (int) s ["streamViewers"]);
	}

	[Fact]
	public void A_tip_without_coins_credits_nothing_and_asks_to_buy_some ()
	{
		var s = Register ("S");
		var v = Register ("V", coins: 0);
		Streaming ("S");
		using var phone = SignedIn ("V");
		phone.WaitFor ("listView#0");
		phone.Do ("tap listView#0");
		phone.WaitFor ("== ViewVideoActivity");
		phone.Do ("tap SendCoins");
		phone.WaitFor ("Paraları almalısın");
		phone.Do ("tap Tamam");
		phone.Do ("wait 1");
		Assert.Equal (0, (int) v ["numberOfCoins"]);
		Assert.Equal (0, (int) s ["earnedCoins"]);
	}

	[Fact]
	public void Top10Page_tabs_show_the_streamers_or_donators_of_the_week_or_month ()
	{
		string a = (string) Register ("A") ["id"], b = (string) Register ("B") ["id"], c = (string) Register ("C") ["id"], d = (string) Register ("D") ["id"];
		server.Store.Donations.Add ((a, b, 5, DateTime.UtcNow.AddDays (-10)));
		server.Store.Donations.Add ((c, d, 3, DateTime.UtcNow));
		using var phone = SignedIn ("A", "En iyi 10");
		phone.WaitFor ("[firstnickName] Label \"D\"");          // streamers of the week
		phone.Do ("tap monthButton");
		phone.WaitFor ("[firstnickName] Label \"B\"");          // streamers of the month
		phone.Do ("tap Bağışçılar");
		phone.WaitFor ("[firstnickName] Label \"A\"");          // donators of the month
		phone.Do ("tap weekButton");
		Assert.DoesNotContain ("[secondnickName]", phone.WaitFor ("[firstnickName] Label \"C\""));   // donators of the week: C alone, the month's second slot hidden
	}

	[Fact]
	public void Buying_coins_goes_to_the_billing_service_which_answers_unpaid ()
	{
		var a = Register ("A", coins: 3);
		using var phone = SignedIn ("A", "Coin satın al");
		phone.WaitFor ("[numberOfCoins] Label \"3\"");
		phone.Do ("tap 100 coin");
		phone.WaitFor ("Satın alma başarısız");
		phone.Do ("tap tamam");
		Assert.Contains ("[numberOfCoins] Label \"3\"", phone.Do ("wait 1"));
		Assert.Equal (3, (int) a ["numberOfCoins"]);
	}

	[Fact]
	public void A_lost_session_is_renewed_by_signing_in_again ()
	{
		Register ("A") ["earnedCoins"] = 2;
		using var phone = SignedIn ("A");
		server.Store.Sessions.Clear ();                 // the server forgets every session
		phone.Do ("menu");
		phone.Do ("tap Benim profilim");
		phone.WaitFor ("Kazanılan Paralar: 2");
		Assert.NotEmpty (server.Store.Sessions);
	}
}
