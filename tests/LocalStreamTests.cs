using System;
using System.IO;
using System.Threading;
using LocalServer;
using Xunit;

// Local's native Stream activity (001) on the phone: going live, watching in the vertical pager,
// chat, hearts, locks and admin actions, against the chat service replacement.
public class LocalStreamTests : LocalPhone
{
	string Id (string user) => (string) server.Db.Scalar ("select User_Id from Users where User0=@p0", user);

	object Chat (string column, string chat) => server.Db.Scalar ($"select {column} from Chat where Chat_Id=@p0", chat);

	static void Until (Func<bool> done, string what)
	{
		for (var end = DateTime.UtcNow.AddSeconds (15); !done (); Thread.Sleep (200))
			Assert.True (DateTime.UtcNow < end, "never: " + what);
	}

	// A stream the user broadcasts from another phone: live, or ended (a recording).
	string Streaming (string user, string note, bool live = true)
	{
		if (Id (user) == null)
			server.Db.Exec ("insert into Users (User_Id, User0, Password, Start_Date, Last_Date) values (@p0,@p1,'pw',@p2,@p2)", ChatService.NewId (8), user, Db.Now ());
		string chat = ChatService.NewId (8);
		server.Db.Exec ("insert into Chat (Chat_Id, User_Id, User_Name, Create_Date, Update_Date, End_Date, Note0, StatusF) values (@p0,@p1,@p2,@p3,@p3,@p3,@p4,@p5)",
			chat, Id (user), user, Db.Now (), note, live ? "a" : "v");
		server.Db.Exec ("insert into Chat_User (Chat_Id, User_Id, User_Name, StatusF, CreateF, Join_Date) values (@p0,@p1,@p2,'a','c',@p3)", chat, Id (user), user, Db.Now ());
		return chat;
	}

	// From the Forms pages (or the idle Stream screen): the trending feed's first stream, in the pager.
	static void Watch (PhoneProcess phone)
	{
		Trending (phone);
		phone.WaitFor ("NoteGrid");
		phone.Do ("tap NoteGrid");
		phone.WaitFor (" ready playing");
	}

	PhoneProcess Viewer (string user)
	{
		var phone = SignedUp (user);
		phone.Do ("back");
		Watch (phone);
		return phone;
	}

	[Fact]
	public void Go_live_then_a_viewer_watches_opens_the_profile_chats_sends_a_heart_and_the_owner_locks_messages ()
	{
		using var alice = SignedUp ("alice");
		alice.Do ("back");
		alice.Do ("menu");
		alice.Do ("tap MenuListView#0");
		alice.WaitFor ("[recordLinearLayout]");
		alice.Do ("tap recordLinearLayout");               // ChatBeg, publish, and ChatChk 5 s later
		Until (() => server.Db.Scalar ("select StatusF from Chat where User_Id=@p0", Id ("alice")) is "a", "the stream is checked live");
		string chat = (string) server.Db.Scalar ("select Chat_Id from Chat where User_Id=@p0", Id ("alice"));

		using var bob = Viewer ("bob");
		Assert.Contains ($"TextureView \"{server.Url}hls/{chat}_{Id ("alice")}.m3u8 ready playing\"", bob.Screen);
		bob.Do ("swipe showViewPager left");
		Assert.Contains ("[User0] Label \"alice\"", bob.WaitFor ("== MainActivity · ProfilePage"));
		bob.Do ("tap BackStackLayout");
		bob.WaitFor ("ready playing");

		bob.Do ("tap messageEditText");
		bob.Do ("type messageEditText hello alice");
		bob.Do ("tap messageSendImageView");
		bob.Do ("tap ImageHeart5");
		alice.WaitFor ("bob: hello alice");
		alice.WaitFor ("bob sent a heart");
		alice.Do ("tap messageEditText");
		alice.Do ("type messageEditText hi bob");
		alice.Do ("tap messageSendImageView");
		bob.WaitFor ("alice: hi bob");

		alice.Do ("tap messageLockImageView");
		alice.WaitFor ("Messages locked");
		alice.Do ("tap OK");
		Until (() => Chat ("Message_LockF", chat) is "l", "messages are locked");
		bob.WaitFor ("ImageMessageLock");
		bob.Do ("tap messageCloseImageView");
		Assert.DoesNotContain ("messageSendImageView", bob.Do ("tap messageEditText"));   // read-only now

		bob.Do ("tap noteImageView");
		bob.WaitFor ("== MainActivity · NotePage");

		alice.Do ("tap messageCloseImageView");
		alice.Do ("tap streamImageView");                  // she stops: the stream ends and its recording is kept
		Until (() => Chat ("StatusF", chat) is "v", "the stream ended");
		bob.Do ("pull NoteListView");
		bob.WaitFor ("Ended just now");
		bob.Do ("tap NoteListView#0/menu_black_96.png");
		bob.Do ("tap Save");
		bob.WaitFor ("The video will be saved to Files (Downloads folder)");
		bob.Do ("tap OK");
		Until (() => File.Exists (Path.Combine (bob.Home, "Local", "Downloads", $"{chat}_{Id ("alice")}.mp4")), "the recording saved");
	}

	[Fact]
	public void A_heart_with_no_hearts_left_opens_the_purchase_prompt_and_sends_nothing ()
	{
		string chat = Streaming ("carol", "Cooking");
		server.StartHearts = 0;
		using var bob = Viewer ("bob");
		Assert.DoesNotContain ("[#108]", bob.Screen);      // no admin controls for a user
		bob.Do ("tap ImageHeart5");
		bob.WaitFor ("You have no hearts to give");
		Assert.Contains ("buttons: Purchase, OK", bob.Screen);
		bob.Do ("tap OK");
		Assert.Contains ("[#101] TextView \"0\"", bob.Screen);
		Assert.Equal (0L, server.Db.Scalar ("select Count_Heart_Net + Count_Heart_Buy + Count_Heart_Send from Users where User0='bob'"));
		Assert.Equal (0L, server.Db.Scalar ("select Count_Heart_Receive from Users where User0='carol'"));
		Assert.Equal (0L, Chat ("Heart_Count", chat));
	}

	[Fact]
	public void Locked_messages_and_joining_are_refused_until_unlocked ()
	{
		string chat = Streaming ("carol", "Cooking");
		using var bob = Viewer ("bob");
		bob.Do ("tap messageEditText");
		server.Db.Exec ("update Chat set Message_LockF='l' where Chat_Id=@p0", chat);   // as bob types
		bob.Do ("type messageEditText too late");
		bob.Do ("tap messageSendImageView");
		bob.WaitFor ("ImageMessageLock");
		Assert.Equal (0L, server.Db.Scalar ("select count(*) from Chat_Message where Chat_Id=@p0", chat));
		Assert.DoesNotContain ("too late", bob.Screen);

		server.Db.Exec ("update Chat set Message_LockF='u', Join_LockF='l' where Chat_Id=@p0", chat);   // as bob taps Join
		bob.Do ("tap joinLinearLayout");
		bob.WaitFor ("Connection error. Please try again.");
		bob.Do ("tap OK");
		Assert.Null (server.Db.Scalar ("select User_Id from Chat_User where Chat_Id=@p0 and CreateF='j'", chat));
		server.Db.Exec ("update Chat set Join_LockF='u' where Chat_Id=@p0", chat);
		bob.WaitFor ("[joinLinearLayout]");
		bob.Do ("tap joinLinearLayout");
		bob.WaitFor ($"SurfaceView \"{server.Url}hls/{chat}_{Id ("carol")}.m3u8 ready playing\"");   // carol's tile beside bob's camera
		Assert.Equal (Id ("bob"), server.Db.Scalar ("select User_Id from Chat_User where Chat_Id=@p0 and CreateF='j'", chat));
	}

	[Fact]
	public void An_admin_watching_sets_the_stream_and_user_levels_and_marks_the_stream_hot ()
	{
		string chat = Streaming ("carol", "Cooking");
		string home;
		using (var phone = SignedUp ("bob"))
			home = phone.Home;
		server.Db.Exec ("update Users set Admin_Level=9 where User0='bob'");
		using var bob = Phone (home);                          // signed in again, now an admin
		bob.WaitFor ("== Stream ==");
		Watch (bob);
		bob.Do ("tap #108");
		Assert.Contains ("[#107] TextView \"-\"", bob.Screen);
		Until (() => Chat ("Chat_Level", chat) is -1L, "the stream's level is lowered");
		bob.Do ("tap #106");
		Assert.Contains ("[#104] TextView \"+1\"", bob.Screen);
		Until (() => server.Db.Scalar ("select User_Level from Users where User0='carol'") is 1L, "carol's level is raised");
		bob.Do ("hold #108");
		Until (() => (string) Chat ("HotF", chat) == "h", "the stream is marked hot");
	}

	[Fact]
	public void The_pager_swipes_through_the_feed_and_an_event_opens_its_stream ()
	{
		string ended = Streaming ("carol", "Earlier", live: false);
		string live = Streaming ("carol", "Cooking");
		using var bob = Viewer ("bob");
		Assert.Contains ($"{live}_{Id ("carol")}.m3u8 ready playing", bob.Screen);
		bob.Do ("swipe showViewPager up");
		bob.WaitFor ($"vod/{ended}_{Id ("carol")}.mp4 ready playing");
		Assert.Contains ("[titleTextView] TextView \"Earlier\"", bob.Screen);
		bob.Do ("swipe showViewPager down");
		bob.WaitFor ($"{live}_{Id ("carol")}.m3u8 ready playing");

		server.Db.Exec ("insert into Event (Chat_Id, Profile_Id, User_Id, User_Name, Create_Date, Comment, EventF) values (@p0,@p1,@p2,'carol',@p3,'Cooking','m')",
			live, Id ("bob"), Id ("carol"), Db.Now ());   // carol's stream started, on bob's events
		bob.Do ("tap profileImageView0");
		bob.Do ("tap TabLabel2");
		bob.WaitFor ("Started a new stream");
		bob.Do ("tap EventListView#1/Cooking");
		bob.WaitFor ($"{live}_{Id ("carol")}.m3u8 ready playing");
		Assert.Contains ("[titleTextView] TextView \"Cooking\"", bob.Screen);
	}
}
