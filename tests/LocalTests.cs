using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using LocalServer;
using Newtonsoft.Json;
using Xunit;

// Local's Forms pages on the phone, from its start, against the chat service replacement.
public class LocalTests : LocalPhone
{
	static readonly object Dora = new { displayName = "Dora Diaz", lastName = "Diaz", phones = new [] { new { number = "5550001234" } } };
	static readonly object Here = new { latitude = 52.52, longitude = 13.40 };

	// A user the service knows, with the password "pw".
	string User (string name, int hearts = 10, double? latitude = null, double? longitude = null)
	{
		string id = ChatService.NewId (8);
		server.Db.Exec ("insert into Users (User_Id, User0, Password, Cookie, Start_Date, Last_Date, Count_Heart_Net, Latitude, Longitude) values (@p0,@p1,'pw',@p0,@p2,@p2,@p3,@p4,@p5)",
			id, name, Db.Now (), hearts, latitude, longitude);
		return id;
	}

	// An ended (or live, "a") stream of the user, started hoursAgo.
	string Stream (string userId, string comment, string status = "v", string publicPrivate = "p", int hoursAgo = 1)
	{
		string chat = ChatService.NewId (8), at = DateTime.UtcNow.AddHours (-hoursAgo).ToString ("yyyy-MM-dd HH:mm:ss.fff");
		server.Db.Exec ("insert into Chat (Chat_Id, User_Id, User_Name, Create_Date, Update_Date, End_Date, Comment, Public_PrivateF, StatusF) values (@p0,@p1,(select User0 from Users where User_Id=@p1),@p2,@p2,@p2,@p3,@p4,@p5)",
			chat, userId, at, comment, publicPrivate, status);
		return chat;
	}

	// A phone installed `days` ago with the phone data given, on which the user signed in before
	// (and, when granted, allowed notifications, the location, the camera and the microphone).
	PhoneProcess SignedIn (string user, object data = null, int days = 0, bool granted = false)
	{
		string home = Path.Combine (Path.GetTempPath (), "phone-" + Guid.NewGuid ().ToString ("N"));
		Directory.CreateDirectory (Path.Combine (home, "Plugin.Settings"));
		if (granted)
			File.WriteAllLines (Path.Combine (home, "permissions.txt"), new [] { "android.permission.POST_NOTIFICATIONS=True", "android.permission.ACCESS_FINE_LOCATION=True", "android.permission.CAMERA=True", "android.permission.RECORD_AUDIO=True" });
		File.WriteAllText (Path.Combine (home, "phone.json"), JsonConvert.SerializeObject (data ?? new { }));
		File.WriteAllText (Path.Combine (home, "Plugin.Settings", "settings.json"), JsonConvert.SerializeObject (new Dictionary<string, string> {
			["User0"] = user, ["Password"] = "pw", ["InstallDate"] = DateTime.UtcNow.AddDays (-days).ToBinary ().ToString () }));
		var phone = Phone (home);
		phone.WaitFor ("== Stream ==", 30);
		return phone;
	}

	object Scalar (string sql, params object[] args) => server.Db.Scalar (sql, args);

	static void Until (Func<bool> done, string what)
	{
		for (var end = DateTime.UtcNow.AddSeconds (15); !done (); Thread.Sleep (200))
			Assert.True (DateTime.UtcNow < end, "never: " + what);
	}

	// The list row whose text holds the text given, e.g. "ChatListView#2".
	static string Row (string screen, string text) => Regex.Match (screen, @"\[(\w+#\d+)\] \w+ ""[^\n]*" + Regex.Escape (text)).Groups [1].Value;

	// A JPEG's bytes up to its size (its start-of-frame header), which is all the phone reads of it.
	static string Jpeg (PhoneProcess phone, int width, int height)
	{
		string file = Path.Combine (phone.Home, "picture.jpg");
		File.WriteAllBytes (file, new byte [] { 0xFF, 0xD8, 0xFF, 0xC0, 0, 17, 8, (byte) (height >> 8), (byte) height, (byte) (width >> 8), (byte) width, 3, 1, 0x22, 0, 2, 0x11, 1, 3, 0x11, 1, 0xFF, 0xD9 });
		return file;
	}

	static void Chat (PhoneProcess phone)             // the chat page, from the own profile's "New"
	{
		phone.Do ("menu");
		phone.Do ("tap MenuListView#4");
		phone.WaitFor ("[ProfileButton]");
		phone.Do ("tap ProfileButton");
		phone.WaitFor ("Label \"New\"");
		phone.Do ("tap New");
		phone.WaitFor ("MainPage");
	}

	static void Send (PhoneProcess phone, string text) // the first message asks for the position and for notifications
	{
		phone.Do ("type SendEntry0 " + text);
		phone.Do ("tap SendButton");
		phone.WaitFor ("Please enable notifications");
		phone.Do ("tap OK");
		phone.Do ("tap Allow");
		phone.Do ("tap Allow");
		phone.Do ("type SendEntry0 " + text);
		phone.Do ("tap SendButton");
	}

	[Fact]
	public void The_app_starts_on_the_Stream_screen_with_the_stored_user_signed_in ()
	{
		User ("ayse");
		using var phone = SignedIn ("ayse");
		Assert.Contains ("[recordLinearLayout]", phone.Screen);
		Assert.StartsWith ("== MainActivity · MenuMaster", phone.Do ("menu"));
		phone.Do ("tap Profile and Settings");
		phone.WaitFor ("[User0] Entry \"ayse\"");            // no sign-up asked for
		phone.Do ("tap CloseStackLayout");
		phone.WaitFor ("== Stream ==");
	}

	[Fact]
	public void Sign_up_log_out_and_log_in_resume_where_the_login_was_asked_for ()
	{
		using var phone = SignedUp ("ayse");
		Assert.Equal ("ayse@local.example", server.Db.Scalar ("select Email from Users where User0 = @p0", "ayse"));
		phone.Do ("tap BackStackLayout");
		phone.Do ("tap Logout");
		phone.WaitFor ("LoginPage");
		phone.Do ("menu");
		phone.Do ("tap Blocked Users");                    // asks for a login: the sign-up page, then the login page
		Assert.Contains ("Sign Up", phone.Screen);
		phone.Do ("tap Already have an account? Login");
		phone.Do ("type User0 ayse");
		phone.Do ("type Password wrong");
		phone.Do ("tap Login");
		phone.WaitFor ("Wrong username or password");
		phone.Do ("type Password pw");
		phone.Do ("tap Login");
		phone.WaitFor ("BlockPage");
	}

	[Fact]
	public void PermissionPage_asks_for_contacts_until_they_are_allowed_then_Next_resumes ()
	{
		User ("ayse");
		using var phone = SignedIn ("ayse", new { contacts = new [] { Dora } });
		phone.Do ("menu");
		phone.Do ("tap Send Invitation");
		var screen = phone.WaitFor ("PermissionPage");
		Assert.DoesNotContain ("Camera", screen);               // the invitation needs the contacts only
		Assert.Contains ("[NextButton] Button (disabled)", screen);
		phone.Do ("tap Contacts");
		phone.Do ("tap Deny");
		phone.Do ("tap Next");
		phone.WaitFor ("Please enable all permissions.");
		Assert.Contains ("(opened: android.settings.APPLICATION_DETAILS_SETTINGS", phone.Do ("tap OK"));
		phone.Do ("tap Contacts");
		phone.Do ("tap Allow");
		phone.Do ("tap Next");
		phone.WaitFor ("Dora Diaz");
		Assert.Contains ("PlacePage", phone.Screen);
	}

	[Fact]
	public void NotePage_feeds_take_hearts_flowers_favourites_the_stream_menu_and_own_edits ()
	{
		string bob = User ("bob"), ayse = User ("ayse");
		string tulips = Stream (bob, "tulips in bloom", "a"), secret = Stream (bob, "just for ayse", "v", "r"), mine = Stream (ayse, "my garden", hoursAgo: 2);
		server.Db.Exec ("insert into Chat_User (Chat_Id, User_Id, User_Name, CreateF) values (@p0,@p1,'ayse','r')", secret, ayse);
		server.Db.Exec ("insert into Hash (Hash_Id, Name, Count) values ('TULIPS01', 'tulips', 12)");
		server.Db.Exec ("insert into Follow (User_Id, Follow_Id, Type) values (@p0, 'TULIPS01', 'h')", ayse);
		using var phone = SignedIn ("ayse");
		Trending (phone);
		phone.WaitFor ("tulips in bloom");
		Assert.DoesNotContain ("just for ayse", phone.Screen);
		phone.Do ("tap NoteListView#0/HeartImage");
		phone.Do ("tap NoteListView#0/FlowerImage");
		phone.Do ("tap NoteListView#0/FavoriteImage");
		Until (() => Scalar ("select count(*) from Follow where User_Id=@p0 and Follow_Id=@p1 and Type='f'", ayse, tulips) is 1L, "a favourite");
		Assert.Equal (new object [] { 1L, 1L, 9L }, new [] { "Heart_Count", "Flower_Count" }.Select (c => Scalar ($"select {c} from Chat where Chat_Id=@p0", tulips)).Append (Scalar ("select Count_Heart_Net from Users where User_Id=@p0", ayse)));
		phone.Do ("tap TabLabel2");                        // Favorites
		phone.WaitFor ("favorite_black_96.png");
		phone.Do ("tap NoteListView#0/menu_black_96.png");
		phone.Do ("tap Follow");
		Until (() => Scalar ("select count(*) from Follow where User_Id=@p0 and Follow_Id=@p1 and Type='c'", ayse, bob) is 1L, "bob followed");
		phone.Do ("tap TabLabel0");                        // Following: bob's streams, the private one too, and mine
		phone.WaitFor ("just for ayse");
		phone.Do ("tap ShowPrivateFrame");                 // private streams hidden
		Until (() => !phone.Do ("wait 0.3").Contains ("just for ayse"), "the private stream hidden");
		phone.Do ("tap NoteListView#0/menu_black_96.png");
		Assert.Contains ("(opened: share: Windowpane Stream", phone.Do ("tap Share"));
		phone.Do ("tap NoteListView#0/menu_black_96.png");
		phone.Do ("tap Block");                            // bob's streams go
		Until (() => ((string) Scalar ("select Block_List from Users where User_Id=@p0", ayse)).Contains (bob), "bob blocked");
		Assert.DoesNotContain ("tulips in bloom", phone.Do ("wait 0.3"));
		phone.Do ("tap NoteListView#0/TextImage");         // my own stream's description, and its hashtags
		phone.Do ("type Editor my tulip garden #tulips");
		phone.Do ("tap BackButton");
		phone.WaitFor ("Please select public hashtags");
		phone.Do ("tap OK");
		Until (() => Scalar ("select Comment from Chat where Chat_Id=@p0", mine) is "my tulip garden #tulips", "the description saved");
		phone.Do ("tap Go to hashtags");
		phone.Do ($"tap {Row (phone.WaitFor ("[OkFrame]"), "#tulips")}/NameLabel");   // picked
		phone.Do ("tap OkFrame");
		Until (() => Scalar ("select Hash_Name from Chat where Chat_Id=@p0", mine) is "tulips", "the hashtag added");
	}

	[Fact]
	public void PlacePage_adds_follows_mutes_and_unfollows_contacts_keeps_hashtags_and_invites ()
	{
		string ayse = User ("ayse"), bob = User ("bob"), carl = User ("carl");
		server.Db.Exec ("insert into Follow (User_Id, Follow_Id, Type, Create_Date) values (@p0,@p1,'c',@p2)", carl, ayse, Db.Now ());
		object Follows (string id, string type) => Scalar ("select count(*) from Follow where User_Id=@p0 and Follow_Id=@p1 and Type=@p2", ayse, id, type);
		using var phone = SignedIn ("ayse", new { contacts = new [] { Dora } });
		phone.Do ("menu");
		phone.Do ("tap MenuListView#4");                   // Following
		phone.WaitFor ("+ New");
		phone.Do ("tap ContactNewFrame");
		phone.Do ("type (Username) bob");
		phone.Do ("tap OK");
		phone.WaitFor ("Label \"bob\"");
		Assert.Equal (1L, Follows (bob, "c"));
		phone.Do ("tap ListListView#1/NotificationImage0");
		Until (() => Scalar ("select NotificationF from Follow where User_Id=@p0 and Follow_Id=@p1", ayse, bob) is "", "bob's notifications off");
		phone.Do ("tap TabLabel1");                        // Followers: carl, followed back
		phone.WaitFor ("Label \"carl\"");
		phone.Do ("tap ListListView#1/circle_gray_36.png");
		phone.Do ("tap FollowFrame");
		Until (() => Follows (carl, "c") is 1L, "carl followed");
		phone.Do ("tap TabLabel2");                        // Hashtags: a new one, followed, then dropped
		phone.WaitFor ("#public");
		phone.Do ("tap HashAddFrame");
		phone.Do ("tap HashNewFrame");
		phone.Do ("type (Hashtag) Tulips");
		phone.Do ("tap OK");
		phone.WaitFor ("#tulips");
		phone.Do ("tap HashOkFrame");
		string tag = (string) Scalar ("select Hash_Id from Hash where Name='tulips'");
		Until (() => Follows (tag, "h") is 1L, "#tulips followed");
		phone.Do ($"tap {Row (phone.WaitFor ("#public"), "#tulips")}/NameMenuImage");   // the list of those followed
		phone.Do ("tap Yes");
		Until (() => Follows (tag, "h") is 0L, "#tulips dropped");
		phone.Do ("tap TabLabel0");                        // an invitation to a phone contact
		phone.Do ("tap ContactInviteFrame");
		phone.Do ("tap Contacts");
		phone.Do ("tap Allow");
		phone.Do ("tap Next");
		phone.WaitFor ("send you notifications?");
		phone.Do ("tap Allow");
		phone.Do ("tap ContactInviteFrame");
		phone.WaitFor ("· Dora Diaz\"");                   // the invitation list
		phone.Do ($"tap {Row (phone.Screen, "Dora Diaz")}/circle_gray_36.png");
		Assert.Contains ("(opened: SMS to 5550001234", phone.Do ("tap ContactNewFrame"));
		Until (() => Scalar ("select Phone from Invite where User_Id=@p0", ayse) is "5550001234", "the invitation recorded");
		phone.WaitFor ("Label \"bob\"");                   // bob unfollowed
		phone.Do ($"tap {Row (phone.Screen, "bob")}/NameMenuImage");
		phone.Do ("tap Yes");
		Until (() => Follows (bob, "c") is 0L, "bob unfollowed");
		phone.Do ($"tap {Row (phone.WaitFor ("· carl ·"), "carl")}/circle_gray_36.png");
		phone.Do ("tap ContactStreamFrame");               // a stream to the ones selected
		phone.WaitFor ("Private - ayse, carl");
	}

	[Fact]
	public void ProfilePage_shows_a_user_and_his_streams_follows_and_streams_to_him_and_the_own_events ()
	{
		string ayse = User ("ayse"), bob = User ("bob");
		Stream (bob, "tulips in bloom");
		server.Db.Exec ("update Users set First_Name='Bob', Last_Name='Baker', Count_Heart_Receive=7 where User_Id=@p0", bob);
		server.Db.Exec ("insert into Follow (User_Id, Follow_Id, Type, Create_Date) values (@p0,@p1,'c',@p2)", ayse, bob, Db.Now ());
		server.Db.Exec ("insert into Event (Profile_Id, User_Id, User_Name, Create_Date, EventF) values (@p0,@p1,'bob',@p2,'f')", ayse, bob, Db.Now ());
		using var phone = SignedIn ("ayse");
		phone.Do ("menu");
		phone.Do ("tap MenuListView#4");
		phone.WaitFor ("Label \"bob\"");
		phone.Do ("tap ProfileButton");                    // my profile's events
		phone.WaitFor ("ProfilePage");
		phone.Do ("tap TabLabel2");
		phone.WaitFor ("Is following you");
		phone.Do ("tap EventListView#1/UserImage");        // bob's profile
		Assert.Contains ("[CountHeartReceive] Label \"7\"", phone.WaitFor ("Bob Baker"));
		phone.Do ("tap TabLabel1");
		phone.WaitFor ("tulips in bloom");
		phone.Do ("tap TabLabel0");
		phone.Do ("tap ContactFrame");                     // "- Unfollow"
		Until (() => Scalar ("select count(*) from Follow where User_Id=@p0 and Follow_Id=@p1", ayse, bob) is 0L, "bob unfollowed");
		phone.WaitFor ("+ Follow");
		Assert.Contains ("(opened: mail to report@mail.example", phone.Do ("tap menu_black_96.png") + phone.Do ("tap Report"));
		phone.Do ("tap ChatFrame");                        // a private stream to bob
		phone.WaitFor ("Private - ayse, bob");
		Until (() => Scalar ("select CreateF from Chat_User where User_Id=@p0", bob) is "r", "bob invited");
	}

	[Fact]
	public void SettingsPage_saves_the_account_uploads_and_clears_a_photo_and_buying_stays_unpaid ()
	{
		string ayse = User ("ayse");
		object Column (string name) => Scalar ($"select {name} from Users where User_Id=@p0", ayse);
		using var phone = SignedIn ("ayse");
		phone.Do ("menu");
		phone.Do ("tap Profile and Settings");
		phone.WaitFor ("[CountHeartNet] Label \"10\"");
		phone.Do ("type FirstName Ayşe");
		phone.Do ("type City Izmir 😀");
		phone.Do ("tap BackStackLayout");
		phone.WaitFor ("Please do not include emoji's.");
		phone.Do ("tap OK");
		phone.Do ("type City Izmir");
		phone.Do ("tap Notch");
		phone.Do ("type HeaderStyle Dark");
		phone.Do ("photo " + Jpeg (phone, 640, 480));      // the user's photo: scaled to 384 wide, in two sizes
		phone.Do ("tap PickImage1");
		Until (() => Column ("Settings_Image_1") is string s && s.EndsWith ("_384_288_Large.jpg"), "the photo saved");
		Assert.Contains ("windowpane0/settings/" + ((string) Column ("Settings_Image_1")).Replace ("_Large", "_Small"), server.Files.Keys);
		phone.Do ("tap PickImage1");                       // and cleared
		Until (() => Column ("Settings_Image_1") is "", "the photo cleared");
		phone.Do ("tap Buy");
		phone.Do ("type Hearts 100 Hearts ($9)");
		phone.Do ("tap OK");                               // billing answers unpaid
		Assert.Contains ("[CountHeartBuy] Label \"0\"", phone.WaitFor ("SettingsPage"));
		Assert.Contains ("Copied", phone.Do ("tap Copy"));
		phone.Do ("tap BackStackLayout");
		phone.WaitFor ("MenuMaster");
		Assert.Equal (new object [] { "Ayşe", "Izmir", "1", "3", 0L }, new [] { "First_Name", "City", "Notch", "Header_Style", "Count_Heart_Buy" }.Select (Column));
	}

	[Fact]
	public void BlockPage_lists_the_blocked_users_and_unblocks ()
	{
		string ayse = User ("ayse"), bob = User ("bob"), cem = User ("cem");
		server.Db.Exec ("update Users set Block_List=@p0 where User_Id=@p1", $"<ArrayOfBlock><Block><UserId>{bob}</UserId><User>bob</User></Block><Block><UserId>{cem}</UserId><User>cem</User></Block></ArrayOfBlock>", ayse);
		using var phone = SignedIn ("ayse");
		phone.Do ("menu");
		phone.Do ("tap Blocked Users");
		phone.Do ($"tap {Row (phone.WaitFor ("bob · Blocked"), "bob")}/clear_black_96.png");
		phone.Do ("tap Yes");
		Until (() => !((string) Scalar ("select Block_List from Users where User_Id=@p0", ayse)).Contains (bob), "bob unblocked");
		var screen = phone.Do ("wait 0.3");
		Assert.DoesNotContain ("bob · Blocked", screen);
		Assert.DoesNotContain ("Unable to save", screen);

		server.Dispose ();                                 // the service can't be reached: the page says so
		phone.Do ($"tap {Row (phone.Screen, "cem")}/clear_black_96.png");
		phone.Do ("tap Yes");
		phone.WaitFor ("Unable to save the block list");
	}

	[Fact]
	public void Local_chat_reaches_the_people_near_by_notification_their_replies_arrive_and_take_likes_follows_blocks_and_photos ()
	{
		string ayse = User ("ayse"), bob = User ("bob", latitude: 52.53, longitude: 13.40);   // bob is 0.7 mi away
		using var phone = SignedIn ("ayse", new { position = Here });
		using var bobs = SignedIn ("bob", new { position = new { latitude = 52.53, longitude = 13.40 } }, granted: true);
		Chat (phone);
		phone.Do ("tap RangeLabel");                       // 1 mi → 10 mi
		Send (phone, "tea at 5?");
		phone.WaitFor ("Public message to everyone within 10 miles");
		string chat = (string) Scalar ("select Chat_Id from Local_User where User_Id=@p0", bob);
		Assert.Equal (52.52, Scalar ("select Latitude from Local_Message where Chat_Id=@p0", chat));
		bobs.WaitFor ("NOTIFICATION \"ayse: tea at 5?\"");
		bobs.Do ("tap ayse: tea at 5?");
		Assert.DoesNotContain ("NOTIFICATION", bobs.WaitFor ("MainPage"));
		bobs.WaitFor ("tea at 5?");
		bobs.Do ("type SendEntry0 see you");
		bobs.Do ("tap SendButton");
		string row = Row (phone.WaitFor ("see you"), "see you");
		phone.Do ($"tap {row}/LikeImage");
		Until (() => Scalar ("select Count_Like from Local_Message where Comment='see you'") is 1L, "the like");
		phone.Do ($"tap {row}:Follow");
		Until (() => Scalar ("select count(*) from Follow where User_Id=@p0 and Follow_Id=@p1", ayse, bob) is 1L, "bob followed");
		phone.Do ("type SendEntry0 or at 6?");
		phone.Do ("tap SendButton");
		bobs.WaitFor ("or at 6?");
		server.Db.Exec ("insert into Local_Message (Message_Id, Chat_Id, User_Id, User_Name, Comment, Image_File, Create_Date) values ('late',@p0,@p1,'bob','on its way','late.jpg',@p2)", chat, bob, Db.Now ());
		bobs.Do ("type SendEntry0 one moment");            // a photo whose file is not stored yet: the chat waits for it, the phone doesn't
		bobs.Do ("tap SendButton");
		for (var end = DateTime.UtcNow.AddSeconds (40); !phone.Screen.Contains ("one moment"); ) {
			var started = DateTime.UtcNow;
			phone.Do ("wait 0.3");
			Assert.True (DateTime.UtcNow - started < TimeSpan.FromSeconds (5), "the phone froze");
			Assert.True (DateTime.UtcNow < end, "never: the message after the photo");
		}
		phone.Do ($"tap {row}:Block");
		Assert.DoesNotContain ("see you", phone.Do ("wait 0.3"));
		phone.Do ("photo " + Jpeg (phone, 800, 600));
		phone.Do ("tap PhotoButton");
		phone.Do ("type SendEntry0 look");
		phone.Do ("tap SendButton");
		bool SentWithImage (string text) => Scalar ("select Image_File from Local_Message where Comment=@p0", text) is string f && server.Files.ContainsKey ("windowpane0/file/" + f);
		Until (() => SentWithImage ("look"), "the photo sent");
		phone.Do ("tap CameraButton");                     // the camera takes the phone's photo
		phone.Do ("type SendEntry0 snap");
		phone.Do ("tap SendButton");
		Until (() => SentWithImage ("snap"), "the camera's photo sent");
		phone.Do ("tap LeaveLabel");
		Until (() => Scalar ("select StatusF from Local_User where Chat_Id=@p0 and User_Id=@p1", chat, ayse) is "e", "ayse left");
		phone.Dispose ();
		using var again = Phone (phone.Home);              // the permissions ayse granted are kept
		again.WaitFor ("== Stream ==");
		Chat (again);
		again.Do ("type SendEntry0 anyone?");
		again.Do ("tap SendButton");
		again.WaitFor ("Public message to everyone");
	}

	[Fact]
	public void A_new_stream_notifies_the_followers_and_its_notification_opens_the_stream ()
	{
		string ayse = User ("ayse"), bob = User ("bob");
		server.Db.Exec ("insert into Follow (User_Id, Follow_Id, Type) values (@p0,@p1,'c')", bob, ayse);
		using var bobs = SignedIn ("bob", granted: true);
		using var phone = SignedIn ("ayse", granted: true);
		phone.Do ("tap recordLinearLayout");
		bobs.WaitFor ("NOTIFICATION \"ayse: Started a new stream\"");
		bobs.Do ("tap Started a new stream");
		bobs.WaitFor ($"{Scalar ("select Chat_Id from Chat where User_Id=@p0", ayse)}_{ayse}.m3u8 ready playing");
	}

	[Fact]
	public void QA_chat_dismisses_its_intro_asks_and_an_expert_answers ()
	{
		User ("ayse");
		using var phone = SignedIn ("ayse", new { position = Here });
		Chat (phone);
		phone.Do ("tap AppButton");                        // Local → QA
		phone.WaitFor ("Lanberix QA :)");
		Assert.DoesNotContain ("Lanberix QA :)", phone.Do ("tap IntroButton"));
		Send (phone, "Where can I buy tulips?");
		phone.WaitFor ("Click here for a live expert.");
		string id = (string) Scalar ("select Conversation_Id from Conversation where Transcript like '%tulips%'");
		phone.Do ("tap Click here for a live expert.");
		phone.WaitFor ("Please hold on while I contact an expert.");
		Until (() => Scalar ("select Expert_F from Conversation where Conversation_Id=@p0", id) is "f", "an expert fetched");
		server.ExpertAnswer (id, "At the market on Sunday.");
		phone.WaitFor ("At the market on Sunday.");
	}

	[Fact]
	public void EditPage_refuses_asking_for_hearts_and_sends_a_private_message ()
	{
		string bob = User ("bob");
		User ("ayse");
		Stream (bob, "tulips in bloom");
		using var phone = SignedIn ("ayse");
		Trending (phone);
		phone.WaitFor ("tulips in bloom");
		phone.Do ("tap NoteListView#0/menu_black_96.png");
		phone.Do ("tap Send Private Message");
		phone.WaitFor ("EditPage");
		phone.Do ("type Editor send me a heart");
		phone.Do ("tap SendLabel");
		phone.WaitFor ("Please do not ask for hearts in the description.");
		phone.Do ("tap OK");
		phone.Do ("type Editor lovely tulips");
		phone.Do ("tap SendLabel");
		phone.WaitFor ("NotePage");
		Until (() => Scalar ("select Comment from Event where Profile_Id=@p0 and EventF='t'", bob) is "lovely tulips", "the message sent");
	}

	[Fact]
	public void Every_menu_item_opens_its_page_and_back_returns ()
	{
		User ("ayse");
		using var phone = SignedIn ("ayse");
		foreach (var (item, page) in new [] { ("MenuListView#1", "NotePage"), ("Streams (Trending)", "NotePage"), ("Streams (Favorites)", "NotePage"), ("MenuListView#4", "PlacePage"),
			("Followers", "PlacePage"), ("Hashtags", "PlacePage"), ("Blocked Users", "BlockPage"), ("About", "AboutPage"), ("MenuListView#0", "== Stream =="),
			("Support", "(opened: mail to report@support.example"), ("Profile and Settings", "SettingsPage"), ("Logout", "LoginPage") }) {
			if (!phone.Screen.Contains ("· MenuMaster"))
				phone.Do ("menu");
			phone.Do ("tap " + item);
			phone.WaitFor (page);
			if (page == "SettingsPage")
				phone.Do ("tap BackStackLayout");          // back: the menu
		}
		Assert.Null (Scalar ("select 1 from Users where User0='ayse' and Fcm_Token=''"));
		phone.Do ("tap Already have an account? Login");
		phone.Do ("type User0 ayse");
		phone.Do ("type Password pw");
		phone.Do ("tap Login");
		phone.WaitFor ("== Stream ==");
		phone.Do ("menu");
		phone.Do ("tap Send Invitation");                  // the permission page's back: the contacts
		phone.Do ("tap BackButton");
		phone.WaitFor ("PlacePage");
	}

	// The settings page again, after the service changed the account (the page reads it anew).
	void Reopen (PhoneProcess phone, string id, string set, string shows)
	{
		phone.Do ("tap BackStackLayout");
		phone.WaitFor ("MenuMaster");
		server.Db.Exec ($"update Users set {set} where User_Id=@p0", id);
		phone.Do ("tap Profile and Settings");
		phone.WaitFor (shows);
	}

	[Fact]
	public void SettingsPage_redeems_hearts_from_200_remaining_with_a_verified_phone ()
	{
		string ayse = User ("ayse", hearts: 199);
		using var phone = SignedIn ("ayse");
		phone.Do ("menu");
		phone.Do ("tap Profile and Settings");
		phone.WaitFor ("[CountHeartNet] Label \"199\"");
		phone.Do ("tap SellFrame");
		phone.WaitFor ("You must have at least 200 remaining hearts to redeem.");
		phone.Do ("tap OK");
		Reopen (phone, ayse, "Count_Heart_Net=200", "[CountHeartNet] Label \"200\"");
		phone.Do ("tap SellFrame");
		phone.WaitFor ("You must verify your phone number.");
		phone.Do ("tap OK");
		Reopen (phone, ayse, "Phone='15550001234', Phone_Verified='v'", "\"Verified\"");
		phone.Do ("tap SellFrame");
		phone.WaitFor ("Your hearts will be redeemed.");
		phone.Do ("tap OK");
		phone.WaitFor ("Redeem On");
		Assert.Equal ("s", Scalar ("select Heart_Redeem from Users where User_Id=@p0", ayse));
	}

	[Fact]
	public void SettingsPage_verifies_a_phone_with_10_hearts_after_3_days_once_per_number_by_the_SMS_code ()
	{
		string ayse = User ("ayse", hearts: 9), carl = User ("carl");
		server.Db.Exec ("update Users set Phone='15550009999', Phone_Verified='v' where User_Id=@p0", carl);
		using var phone = SignedIn ("ayse", days: 4);
		string settings = Path.Combine (phone.Home, "Plugin.Settings", "settings.json");
		void Installed (int days)                          // the app's settings say it was installed then
		{
			var all = JsonConvert.DeserializeObject<Dictionary<string, string>> (File.ReadAllText (settings));
			all ["InstallDate"] = DateTime.UtcNow.AddDays (-days).ToBinary ().ToString ();
			File.WriteAllText (settings, JsonConvert.SerializeObject (all));
		}
		string Verify (string number, string answer)
		{
			phone.Do ("type Phone " + number);
			phone.Do ("tap VerifyFrame");
			var screen = phone.WaitFor (answer);
			if (!answer.StartsWith ("SMS"))
				phone.Do ("tap OK");
			return screen;
		}
		phone.Do ("menu");
		phone.Do ("tap Profile and Settings");
		phone.WaitFor ("[CountHeartNet] Label \"9\"");
		Verify ("", "Missing phone number");
		Verify ("555 0001", "Invalid phone number");
		Verify ("+1 555 000 1234", "You must have at least 10 hearts");
		Reopen (phone, ayse, "Count_Heart_Net=10", "[CountHeartNet] Label \"10\"");
		Installed (2);
		Verify ("+1 555 000 1234", "account must be at least 3 days old");
		Installed (4);
		Verify ("+1 555 000 9999", "already verified with another account");
		Verify ("5550001234", "Verification error");              // not an international number
		Verify ("+1 555 000 1234", "SMS to +1 555 000 1234");
		phone.Do ("type Code 000000");
		phone.Do ("tap OK");
		phone.WaitFor ("Verification error");
		phone.Do ("tap OK");
		string code = Regex.Match (Verify ("+1 555 000 1234", "SMS to"), @"(\d{6}) is your verification code").Groups [1].Value;
		phone.Do ("type Code " + code);
		phone.Do ("tap OK");
		phone.WaitFor ("\"Verified\"");
		Assert.Equal (new object [] { "15550001234", "v" }, new [] { "Phone", "Phone_Verified" }.Select (c => Scalar ($"select {c} from Users where User_Id=@p0", ayse)));
	}

	[Fact]
	public void NotePage_pages_the_feed_25_streams_at_a_time ()
	{
		string bob = User ("bob");
		User ("ayse");
		for (int i = 1; i <= 50; i++)
			Stream (bob, $"stream {i}", hoursAgo: i);
		server.Db.Exec ("insert into Hash (Hash_Id, Name) values ('TULIPS01', 'tulips'); update Hash set Count=50 where Hash_Id='TULIPS01'");   // featured
		static IEnumerable<string> Streams (string screen) => Regex.Matches (screen, @"\[Text\] Label ""(stream \d+)""").Select (m => m.Groups [1].Value);
		using var phone = SignedIn ("ayse");
		Trending (phone);
		phone.WaitFor ("\"stream 1\"");
		phone.Do ("wait 1");                               // the Trending tab's load ends
		Assert.Equal (Enumerable.Range (1, 25).Select (i => $"stream {i}"), Streams (phone.Screen));
		phone.Do ("scroll NoteListView");                  // the first flick after a load only arms the paging
		phone.Do ("wait 3.5");
		phone.Do ("scroll NoteListView");
		phone.WaitFor ("\"stream 50\"");
		Assert.Equal (Enumerable.Range (1, 50).Select (i => $"stream {i}"), Streams (phone.Screen));
		phone.Do ($"tap {Row (phone.Screen, "#tulips")}/UserName");   // a featured hashtag's card (cards come at random among the streams)
		Assert.Contains ("tulips", phone.WaitFor ("== MainActivity · ProfilePage"));
	}
}
