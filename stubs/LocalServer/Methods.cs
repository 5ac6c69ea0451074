// The methods of the Local chat service replacement: the generic SQL methods, which run the app's
// own SQL on SQLite, and the named methods of sign-in, settings and the live streams, which work on
// the same tables with parameterised SQL. Each reply carries the items the app reads.
using System.Globalization;
using System.Security.Cryptography;
using Microsoft.Data.Sqlite;

namespace LocalServer
{
	public sealed partial class ChatService
	{
		static List<string> R (params string[] items) => items.ToList ();

		List<string> Dispatch (Call c)
		{
			try {
				switch (c.Method) {
				// generic SQL
				case "AppServiceGet_A": return Db.Select (c.Enc ("Query"), c ["Data"]);
				case "AppServiceInsert": return Insert (c);
				case "AppServiceDelete": return Delete (c);
				case "AppServiceSet": return Set (c);
				case "AppServiceSettingsSet": return SettingsSet (c);
				// users
				case "AppServiceLiveUserLogin": return Login (c);
				case "AppServiceLiveUserSignup": return Signup (c);
				case "AppServiceLiveUserChk": return UserChk (c);
				case "AppServiceLiveUserRules": return UserRules (c);
				case "AppServiceLiveContact": return Contact (c);
				case "AppServiceLiveInvite": return Invite (c);
				case "AppServiceLiveEventAdd": return EventAdd (c);
				case "AppServiceDeviceSet": return DeviceSet (c);
				// streams
				case "AppServiceLiveChatBeg_F": return ChatBeg (c);
				case "AppServiceLiveChatChk_A": return ChatChk (c);
				case "AppServiceLiveChatJoin": return ChatJoin (c);
				case "AppServiceLiveChatView": return ChatView (c);
				case "AppServiceLiveChatDelete": return ChatDelete (c);
				case "AppServiceLiveChatHashAdd": return ChatHashAdd (c);
				case "AppServiceLiveSave": return Save (c);
				case "AppServiceLiveMessageAdd": return MessageAdd (c);
				case "AppServiceLivePrivateAdd": return PrivateAdd (c);
				case "AppServiceLiveHeartAdd_C": return HeartAdd (c);
				case "AppServiceLiveFlowerAdd": return FlowerAdd (c);
				case "AppServiceLiveHeartBuy": return HeartBuy (c);
				// local chats (Local.cs)
				case "AppServiceLocalEnterBeg": return LocalEnterBeg (c);
				case "AppServiceLocalEnterNext": return LocalEnterNext (c);
				case "AppServiceLocalCustomerWait_A": return LocalWait (c);
				case "AppServiceLocalCustomerEnd": return LocalEnd (c);
				case "AppServiceLocalLikeSet": return LocalLikeSet (c);
				case "AppServiceLocalLocationSet": return LocationSet (c);
				// QA (Customer.cs)
				case "AppServiceCustomerEnterBeg": return CustomerEnterBeg (c);
				case "AppServiceCustomerEnterNext": return CustomerEnterNext (c);
				case "AppServiceCustomerWait": return CustomerWait (c);
				case "AppServiceCustomerRate": return CustomerRate (c);
				case "AppServiceCustomerTimeout": return CustomerTimeout (c);
				case "AppServiceCustomerEnd": return CustomerEnd (c);
				default: return null;
				}
			} catch (Exception e) when (e is SqliteException || e is FormatException || e is InvalidCastException || e is OverflowException) {
				Log?.WriteLine ($"{c.Method}: {e.Message}");
				return R ("Error", e.Message);
			}
		}

		// ---- helpers ----

		const string IdChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

		public static string NewId (int length) => new string (RandomNumberGenerator.GetItems<char> (IdChars, length));

		static int Int (string text) => int.TryParse (text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : 0;

		static long Long (object value) => value == null ? 0 : Convert.ToInt64 (value, CultureInfo.InvariantCulture);

		static string Str (Dictionary<string, object> row, string column) => row == null ? "" : Convert.ToString (row [column], CultureInfo.InvariantCulture) ?? "";

		Dictionary<string, object> User (string userId) => Db.Row ("select * from Users where User_Id=@p0", userId ?? "");

		void Touch (string userId) => Db.Exec ("update Users set Last_Date=@p0 where User_Id=@p1", Db.Now (), userId);

		void Push (string userId, string data)
		{
			lock (Outbox)
				Outbox.Add (("push", userId, data));
		}

		/// <summary>Something that happened to a user (Profile_Id), for the profile's events tab.</summary>
		void AddEvent (string profileId, string eventF, string chatId, string userId, string userName, string userPhoto, string comment, long count = 1, string profileName = null, string messageId = "")
		{
			profileName ??= Str (User (profileId), "User0");
			Db.Exec ("insert into Event (Chat_Id, Profile_Id, Profile_Name, User_Id, User_Name, User_Photo, Message_Id, Create_Date, Comment, EventF, Count) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10)",
				chatId ?? "", profileId, profileName, userId ?? "", userName ?? "", userPhoto ?? "", messageId ?? "", Db.Now (), comment ?? "", eventF, count);
			Push (profileId, eventF == "m" ? $"Stream|{chatId}|{userName}: Started a new stream" : "Event|" + eventF);
		}

		// ---- generic SQL ----

		// Insert: when Query names a row that is already there, nothing is added.
		List<string> Insert (Call c)
		{
			string table = c ["Table"], query = c ["Query"];
			if (!Db.IsName (table) || c ["Column"].Trim () == "")
				return R ("Error", "Table and Column are needed");
			return Db.Transaction (() => {
				if (query.Trim () != "" && Long (Db.Scalar ($"select count(*) from {table} where {Db.Translate (query)}")) > 0)
					return R ("True", "");
				Db.Exec ($"insert into {table} ({c ["Column"]}) values ({c ["Value"]})");
				return R ("True", "");
			});
		}

		List<string> Delete (Call c)
		{
			string table = c ["Table"], query = c ["Query"];
			if (!Db.IsName (table) || query.Trim () == "")
				return R ("Error", "Table and Query are needed");
			Db.Exec ($"delete from {table} where {Db.Translate (query)}");
			return R ("True", "");
		}

		// Set: Data "Column|type|value|Column|type|value..." on the rows Query names. nstring values
		// are URL-encoded by the app (decoded once: by the query string over GET, here over SOAP).
		List<string> Set (Call c)
		{
			string table = c ["Table"], query = c ["Query"];
			var values = Triples (c);
			if (!Db.IsName (table) || query.Trim () == "" || values.Count == 0 || values.Any (v => !Db.IsName (v.Column)))
				return R ("Error", "Table, Query and Data are needed");
			Db.Exec ($"update {table} set " + string.Join (",", values.Select ((v, i) => $"{v.Column}=@p{i}")) + $" where {Db.Translate (query)}",
				values.Select (v => Db.Value (v.Type, v.Value)).ToArray ());
			return R ("True", "");
		}

		static List<(string Column, string Type, string Value)> Triples (Call c)
		{
			var parts = c ["Data"].Split ('|');
			var list = new List<(string, string, string)> ();
			for (int i = 0; i + 1 < parts.Length; i += 3) {
				string type = parts [i + 1], value = i + 2 < parts.Length ? parts [i + 2] : "";
				if (type.Equals ("nstring", StringComparison.OrdinalIgnoreCase) && c.Soap)
					value = Db.UrlDecode (value);
				list.Add ((parts [i].Trim (), type.Trim (), value));
			}
			return list;
		}

		// ---- users ----

		// Users columns the service keeps itself: the settings page may not write them.
		static readonly HashSet<string> ServerColumns = new (StringComparer.OrdinalIgnoreCase) {
			"User_Id", "Count_View", "Count_Live", "Followers", "Following", "Count_flower_Receive", "Count_Invite",
			"Count_Heart_Receive", "Count_Heart_Buy", "Count_Heart_Sell", "Count_Heart_Net", "Count_Heart_Send",
			"Admin_Level", "User_Level", "User_Level_1", "Cookie", "Fcm_Token", "Start_Date", "Last_Date",
			"Latitude", "Longitude", "Location_Date", "Location_Event" };

		List<string> SettingsSet (Call c)
		{
			string userId = c ["UserId"];
			if (User (userId) == null)
				return R ("False", "Please log in again");
			var columns = Db.Columns ("Users");
			var values = Triples (c).Where (v => columns.Contains (v.Column) && !ServerColumns.Contains (v.Column)).ToList ();
			string user0 = values.Where (v => v.Column.Equals ("User0", StringComparison.OrdinalIgnoreCase)).Select (v => v.Value.Trim ()).FirstOrDefault () ?? c ["User0"].Trim ();
			string password = values.Where (v => v.Column.Equals ("Password", StringComparison.OrdinalIgnoreCase)).Select (v => v.Value).FirstOrDefault () ?? c ["Password"];
			if (user0 == "")
				return R ("False", "Please enter a username");
			if (password == "")
				return R ("False", "Please enter a password");
			if (Db.Scalar ("select User_Id from Users where User0=@p0 and User_Id<>@p1", user0, userId) != null)
				return R ("False", "The username " + user0 + " is taken");
			var verified = values.FirstOrDefault (v => v.Column.Equals ("Phone_Verified", StringComparison.OrdinalIgnoreCase));
			var phone = values.FirstOrDefault (v => v.Column.Equals ("Phone", StringComparison.OrdinalIgnoreCase));
			if (verified.Value == "v" && Db.Scalar ("select User_Id from Users where Phone=@p0 and Phone_Verified='v' and User_Id<>@p1", phone.Value ?? "", userId) != null)
				return R ("False", "Phone number already verified with another account");
			values = values.Select (v => v.Column.Equals ("User0", StringComparison.OrdinalIgnoreCase) ? (v.Column, v.Type, user0) : v).ToList ();
			Db.Exec ("update Users set " + string.Join (",", values.Select ((v, i) => $"{v.Column}=@p{i}")) + $",Last_Date=@p{values.Count} where User_Id=@p{values.Count + 1}",
				values.Select (v => Db.Value (v.Type, v.Value)).Append (Db.Now ()).Append (userId).ToArray ());
			return R ("True", "");
		}

		// Reply of sign-in and sign-up: [1] UserId, [2] Cookie, [3] AdminLevel, [4] UserLevel,
		// [5] UserLevel1, [6] the Users row for the Data columns.
		List<string> LoginReply (string userId, string data)
		{
			var user = User (userId);
			return R ("True", userId, Str (user, "Cookie"), Str (user, "Admin_Level"), Str (user, "User_Level"), Str (user, "User_Level_1"), Db.RowText (user, Db.Spec (data)));
		}

		List<string> Login (Call c)
		{
			var user = Db.Row ("select * from Users where User0=@p0", c ["User0"].Trim ());
			if (user == null || Str (user, "Password") != c ["Password"])
				return R ("False", "Wrong username or password");
			string userId = Str (user, "User_Id");
			Db.Exec ("update Users set Fcm_Token=@p0, Last_Date=@p1 where User_Id=@p2", c ["FcmToken"], Db.Now (), userId);
			return LoginReply (userId, c ["Data"]);
		}

		List<string> Signup (Call c)
		{
			string user0 = c ["User0"].Trim ();
			if (user0 == "" || c ["Password"] == "")
				return R ("False", "Please enter a username and a password");
			return Db.Transaction (() => {
				if (Db.Scalar ("select User_Id from Users where User0=@p0", user0) != null)
					return R ("False", "The username " + user0 + " is taken");
				string userId;
				do
					userId = NewId (8);
				while (User (userId) != null);
				string now = Db.Now ();
				Db.Exec ("insert into Users (User_Id, User0, Password, Email, Cookie, Fcm_Token, Start_Date, Last_Date, Count_Heart_Net) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p6,@p7)",
					userId, user0, c ["Password"], c ["Email"].Trim (), NewId (16), c ["FcmToken"], now, StartHearts);
				return LoginReply (userId, c ["Data"]);
			});
		}

		// Before streaming: the user must be known with this cookie, and not barred (level -3).
		List<string> UserChk (Call c)
		{
			var user = User (c ["UserId"]);
			if (user == null || Str (user, "Cookie") != c ["Cookie"])
				return R ("False", "Please log in again");
			if (Long (user ["User_Level"]) <= -3)
				return R ("False", "This account may not stream");
			Touch (c ["UserId"]);
			return R ("True", "");
		}

		// "Email Rules": the mail the real service sends is put in the outbox.
		List<string> UserRules (Call c)
		{
			if (User (c ["UserId"]) == null)
				return R ("False", "Unknown user");
			lock (Outbox)
				Outbox.Add (("mail", c ["UserId"], "Rules"));
			return R ("True", "");
		}

		// A user by username, e-mail or phone (just one is needed): [1] UserId, [2] username.
		List<string> Contact (Call c)
		{
			string phone = new string (c ["Phone"].Where (char.IsDigit).ToArray ());
			var user = c ["UserName"].Trim () != "" ? Db.Row ("select User_Id, User0 from Users where User0=@p0", c ["UserName"].Trim ())
				: c ["Email"].Trim () != "" ? Db.Row ("select User_Id, User0 from Users where Email=@p0", c ["Email"].Trim ())
				: phone != "" ? Db.Row ("select User_Id, User0 from Users where Phone=@p0", phone) : null;
			return user == null ? R ("False", "Not found") : R ("True", Str (user, "User_Id"), Str (user, "User0"));
		}

		// An invitation by SMS or e-mail: recorded, counted, and put in the outbox.
		List<string> Invite (Call c)
		{
			string userId = c ["UserId"], phone = c ["Phone"].Trim (), email = c ["Email"].Trim ();
			if (User (userId) == null || phone == "" && email == "")
				return R ("False", "Unable to send invitation");
			Db.Transaction (() => {
				Db.Exec ("insert into Invite (User_Id, Name, Phone, Email, Create_Date) values (@p0,@p1,@p2,@p3,@p4)", userId, c.Enc ("Name").Trim (), phone, email, Db.Now ());
				return Db.Exec ("update Users set Count_Invite=Count_Invite+1 where User_Id=@p0", userId);
			});
			lock (Outbox)
				Outbox.Add (("mail", email != "" ? email : phone, "Invite|" + userId));
			return R ("True", "");
		}

		List<string> EventAdd (Call c)
		{
			if (User (c ["ProfileId"]) == null || c ["EventF"].Length != 1)
				return R ("False", "Unknown user");
			AddEvent (c ["ProfileId"], c ["EventF"], c ["ChatId"], c ["UserId"], c ["UserName"], c ["UserPhoto"], c.Enc ("Comment"), messageId: c ["MessageId"]);
			return R ("True", "");
		}

		List<string> DeviceSet (Call c)
		{
			var columns = Db.Columns ("Device");
			var values = Triples (c).Where (v => columns.Contains (v.Column)).ToList ();
			string userId = values.FirstOrDefault (v => v.Column.Equals ("User_Id", StringComparison.OrdinalIgnoreCase)).Value;
			if (string.IsNullOrEmpty (userId))
				return R ("False", "User_Id is needed");
			values.Add (("Update_Date", "string", Db.Now ()));
			Db.Exec ("insert or replace into Device (" + string.Join (",", values.Select (v => v.Column)) + ") values (" + string.Join (",", values.Select ((v, i) => "@p" + i)) + ")",
				values.Select (v => Db.Value (v.Type, v.Value)).ToArray ());
			return R ("True", "");
		}

		// ---- streams ----

		// A new stream (or the same one started again after a failed check). [3] is the RTMP base the
		// publisher appends "/{ChatId}_{UserId}" to; nothing listens there (the publisher stand-in
		// sends nothing). Starting a stream ends the user's other streams.
		List<string> ChatBeg (Call c)
		{
			string chatId = c ["ChatId"], userId = c ["UserId"], note = c.Enc ("Note");
			var user = User (userId);
			if (chatId == "" || user == null)
				return R ("Error", "Please log in again");
			bool isPrivate = c ["PublicPrivateF"] == "r";
			var contacts = c ["ContactUserId"].Split ('|', StringSplitOptions.RemoveEmptyEntries);
			var hashIds = c ["HashId"].Split ('|', StringSplitOptions.RemoveEmptyEntries);
			return Db.Transaction (() => {
				string now = Db.Now ();
				Db.Exec ("update Chat set StatusF='v', End_Date=@p0, Update_Date=@p0 where User_Id=@p1 and StatusF in ('p','a') and Chat_Id<>@p2", now, userId, chatId);
				bool isNew = Db.Scalar ("select Chat_Id from Chat where Chat_Id=@p0", chatId) == null;
				if (isNew) {
					var names = hashIds.Select (id => Str (Db.Row ("select Name from Hash where Hash_Id=@p0", id), "Name")).ToArray ();
					Db.Exec ("insert into Chat (Chat_Id, User_Id, User_Name, User_Photo, Create_Date, Update_Date, End_Date, Comment, Note0, Public_PrivateF, Hash_Id, Hash_Name, StatusF, Company, User_Level, User_Level_1, Server_Id) "
						+ "values (@p0,@p1,@p2,@p3,@p4,@p4,'',@p5,@p6,@p7,@p8,@p9,'p',@p10,@p11,@p12,1)",
						chatId, userId, c ["UserName"], c ["UserPhoto"], now, c.Enc ("Comment"), note, isPrivate ? "r" : "p",
						string.Join ("|", hashIds), string.Join ("|", names), c.Enc ("Company"), Int (c ["UserLevel"]), Int (c ["UserLevel1"]));
					foreach (var hashId in hashIds)
						TagChat (chatId, hashId);
					Db.Exec ("update Users set Count_Live=Count_Live+1, Last_Date=@p0 where User_Id=@p1", now, userId);
					var audience = isPrivate ? contacts : Db.Rows ("select User_Id from Follow where Follow_Id=@p0 and Type='c'", userId).Select (r => Str (r, "User_Id")).ToArray ();
					foreach (var other in audience.Where (u => u != userId && User (u) != null)) {
						if (isPrivate)
							Db.Exec ("insert or ignore into Chat_User (Chat_Id, User_Id, User_Name, CreateF, Join_Date) values (@p0,@p1,@p2,'r',@p3)", chatId, other, Str (User (other), "User0"), now);
						AddEvent (other, "m", chatId, userId, c ["UserName"], c ["UserPhoto"], note);
					}
				} else
					Db.Exec ("update Chat set StatusF='p', End_Date='', Update_Date=@p0 where Chat_Id=@p1", now, chatId);
				Db.Exec ("insert into Chat_User (Chat_Id, User_Id, User_Name, User_Photo, StatusF, CreateF, Join_Date) values (@p0,@p1,@p2,@p3,'p','c',@p4) "
					+ "on conflict (Chat_Id, User_Id) do update set StatusF='p', CreateF='c'", chatId, userId, c ["UserName"], c ["UserPhoto"], now);
				return R ("True", chatId, "1", Url.Replace ("http://", "rtmp://") + "live", note);
			});
		}

		// Where a stream's recording is kept: {UrlRest1}/vod/{ChatId}_{UserId}.mp4.
		static string Recording (string chatId, string userId) => $"live_server_0/vod/{chatId}_{userId}.mp4";

		// The stream server's side of a publisher ("{ChatId}_{UserId}"): when publishing stops, the
		// stream ends and its recording is kept.
		void Publish (string stream, string what)
		{
			var ids = stream.Split ('_', 2);
			if (what != "unpublish" || ids.Length < 2 || Db.Scalar ("select Chat_Id from Chat where Chat_Id=@p0 and User_Id=@p1", ids [0], ids [1]) == null)
				return;
			Db.Exec ("update Chat set StatusF='v', End_Date=@p0, Update_Date=@p0 where Chat_Id=@p1 and StatusF in ('p','a')", Db.Now (), ids [0]);
			lock (Files)
				Files [Recording (ids [0], ids [1])] = (Array.Empty<byte> (), "video/mp4");
		}

		// A stream's recording: [1] its path under UrlRest1.
		List<string> Save (Call c)
		{
			string path = Recording (c ["ChatId"], c ["UserId"]);
			lock (Files)
				return Files.ContainsKey (path) ? R ("True", path.Substring (path.IndexOf ('/') + 1)) : R ("Error", "No recording is kept of this stream");
		}

		// Tags a stream with a hashtag; the hashtag counts its streams.
		bool TagChat (string chatId, string hashId)
		{
			if (Db.Scalar ("select Hash_Id from Hash where Hash_Id=@p0", hashId) == null
				|| Db.Exec ("insert or ignore into Chat_Hash (Chat_Id, Hash_Id) values (@p0,@p1)", chatId, hashId) == 0)
				return false;
			Db.Exec ("update Hash set Count=Count+1, Update_Date=@p0 where Hash_Id=@p1", Db.Now (), hashId);
			return true;
		}

		// "Is my stream received?" There is no ingest here: a broadcaster of a stream that has not
		// ended is taken at its word, and the stream (and the broadcaster) become live.
		List<string> ChatChk (Call c)
		{
			string chatId = c ["ChatId"], userId = c ["UserId"];
			var chat = Db.Row ("select StatusF from Chat where Chat_Id=@p0", chatId);
			var member = Db.Row ("select CreateF from Chat_User where Chat_Id=@p0 and User_Id=@p1", chatId, userId);
			if (chat == null || member == null || Str (member, "CreateF") != "c" && Str (member, "CreateF") != "j")
				return R ("False", "Not broadcasting in this stream");
			if (Str (chat, "StatusF") == "v")
				return R ("False", "The stream has ended");
			Db.Exec ("update Chat set StatusF='a', Update_Date=@p0 where Chat_Id=@p1", Db.Now (), chatId);
			Db.Exec ("update Chat_User set StatusF='a' where Chat_Id=@p0 and User_Id=@p1", chatId, userId);
			return R ("True", "");
		}

		// Joins a stream as a second broadcaster (refused to newcomers when its owner locked joining),
		// active at once: the joiner's tiles put its own camera first, as the newest active broadcaster.
		List<string> ChatJoin (Call c)
		{
			string chatId = c ["ChatId"], userId = c ["UserId"];
			var chat = Db.Row ("select * from Chat where Chat_Id=@p0", chatId);
			if (chat == null || Str (chat, "StatusF") == "v")
				return R ("Error", "The stream has ended");
			if (User (userId) == null)
				return R ("Error", "Please log in again");
			return Db.Transaction (() => {
				string createF = Str (Db.Row ("select CreateF from Chat_User where Chat_Id=@p0 and User_Id=@p1", chatId, userId), "CreateF");
				if (createF == "c" || createF == "j") {
					Db.Exec ("update Chat_User set StatusF='a' where Chat_Id=@p0 and User_Id=@p1", chatId, userId);
					return R ("True", "");
				}
				if (Str (chat, "Join_LockF") == "l")
					return R ("Error", "Joining this stream is locked");
				Db.Exec ("insert into Chat_User (Chat_Id, User_Id, User_Name, User_Photo, StatusF, CreateF, Join_Date) values (@p0,@p1,@p2,@p3,'a','j',@p4) "
					+ "on conflict (Chat_Id, User_Id) do update set StatusF='a', CreateF='j', Join_Date=excluded.Join_Date", chatId, userId, c ["UserName"], c ["UserPhoto"], Db.Now ());
				Db.Exec ("update Chat set Join_Count=Join_Count+1 where Chat_Id=@p0", chatId);
				AddMessage (chatId, userId, c ["UserName"], c ["UserPhoto"], c ["UserName"] + " joined", "j");
				AddEvent (Str (chat, "User_Id"), "j", chatId, userId, c ["UserName"], c ["UserPhoto"], "");
				return R ("True", "");
			});
		}

		// A viewer opens a stream: its views and its owner's views go up.
		List<string> ChatView (Call c)
		{
			string chatId = c ["ChatId"], userId = c ["UserId"];
			var chat = Db.Row ("select User_Id from Chat where Chat_Id=@p0", chatId);
			if (chat == null)
				return R ("Error", "Unknown stream");
			string owner = Str (chat, "User_Id");
			if (owner == userId)
				return R ("True", "");
			return Db.Transaction (() => {
				Db.Exec ("update Chat set View_Count=View_Count+1 where Chat_Id=@p0", chatId);
				Db.Exec ("update Users set Count_View=Count_View+1 where User_Id=@p0", owner);
				Db.Exec ("insert or ignore into Chat_User (Chat_Id, User_Id, User_Name, User_Photo, StatusF, CreateF, Join_Date) values (@p0,@p1,@p2,@p3,'v','v',@p4)",
					chatId, userId, c ["UserName"], c ["UserPhoto"], Db.Now ());
				AddEvent (owner, "v", chatId, userId, c ["UserName"], c ["UserPhoto"], "");
				return R ("True", "");
			});
		}

		List<string> ChatDelete (Call c)
		{
			string chatId = c ["ChatId"];
			return Db.Transaction (() => {
				Db.Exec ("update Hash set Count=Count-1 where Hash_Id in (select Hash_Id from Chat_Hash where Chat_Id=@p0)", chatId);
				foreach (var table in new [] { "Chat", "Chat_User", "Chat_Message", "Chat_Hash", "Event" })
					Db.Exec ($"delete from {table} where Chat_Id=@p0", chatId);
				Db.Exec ("delete from Follow where Follow_Id=@p0 and Type='f'", chatId);
				return R ("True", "");
			});
		}

		List<string> ChatHashAdd (Call c)
		{
			string chatId = c ["ChatId"], hashId = c ["HashId"];
			var hash = Db.Row ("select Name from Hash where Hash_Id=@p0", hashId);
			if (Db.Scalar ("select Chat_Id from Chat where Chat_Id=@p0", chatId) == null || hash == null)
				return R ("Error", "Unknown stream or hashtag");
			Db.Transaction (() => {
				if (TagChat (chatId, hashId))
					Db.Exec ("update Chat set Hash_Id=case when Hash_Id='' then @p1 else Hash_Id||'|'||@p1 end, Hash_Name=case when Hash_Name='' then @p2 else Hash_Name||'|'||@p2 end where Chat_Id=@p0",
						chatId, hashId, Str (hash, "Name"));
				return true;
			});
			return R ("True", "");
		}

		// A stream message (info lines "h", "f", "j" come from the service itself).
		void AddMessage (string chatId, string userId, string userName, string userPhoto, string comment, string infoF)
		{
			Db.Exec ("insert into Chat_Message (Chat_Id, User_Id, User_Name, User_Photo, Comment, Message_InfoF, Message_Index, Create_Date) "
				+ "values (@p0,@p1,@p2,@p3,@p4,@p5,(select ifnull(max(Message_Index),0)+1 from Chat_Message where Chat_Id=@p0),@p6)",
				chatId, userId, userName ?? "", userPhoto ?? "", comment ?? "", infoF, Db.Now ());
			Db.Exec ("update Chat set Message_Count=Message_Count+1, Update_Date=@p0 where Chat_Id=@p1", Db.Now (), chatId);
		}

		List<string> MessageAdd (Call c)
		{
			string chatId = c ["ChatId"], userId = c ["UserId"];
			var chat = Db.Row ("select User_Id, Message_LockF from Chat where Chat_Id=@p0", chatId);
			if (chat == null)
				return R ("Error", "Unknown stream");
			string owner = Str (chat, "User_Id");
			if (Str (chat, "Message_LockF") == "l" && owner != userId)
				return R ("False", "Messages are locked");
			string comment = c.Enc ("Comment");
			return Db.Transaction (() => {
				AddMessage (chatId, userId, c ["UserName"], c ["UserPhoto"], comment, c ["MessageInfoF"] == "" ? "m" : c ["MessageInfoF"]);
				if (owner != userId)
					AddEvent (owner, "n", chatId, userId, c ["UserName"], c ["UserPhoto"], comment);
				Touch (userId);
				return R ("True", "");
			});
		}

		// A private message: the receiver's events show it, the sender's events show it was sent.
		List<string> PrivateAdd (Call c)
		{
			string to = c ["ChatUserId"], from = c ["UserId"];
			if (User (to) == null || User (from) == null)
				return R ("False", "Unknown user");
			string comment = c.Enc ("Comment");
			Db.Transaction (() => {
				AddEvent (to, "t", "", from, c ["UserName"], c ["UserPhoto"], comment);
				AddEvent (from, "p", "", from, c ["UserName"], c ["UserPhoto"], comment, profileName: Str (User (to), "User0"));
				return true;
			});
			return R ("True", "");
		}

		// Hearts go from the sender's net hearts to the receiver's (1; an admin's "a" is 5 and, like
		// an admin's "h" (hot), costs the admin nothing). [0] "Count" when the sender has too few.
		List<string> HeartAdd (Call c)
		{
			string to = c ["ProfileId"], from = c ["UserId"], chatId = c ["ChatId"], hotF = c ["HotF"];
			var sender = User (from);
			if (sender == null)
				return R ("False", "Please log in again");
			if (User (to) == null)
				return R ("False", "Unknown user");
			if (to == from)
				return R ("False", "You can't send hearts to yourself");
			bool admin = (hotF == "a" || hotF == "h") && Long (sender ["Admin_Level"]) >= 9;
			int n = admin && hotF == "a" ? 5 : 1;
			return Db.Transaction (() => {
				if (!admin && Db.Exec ("update Users set Count_Heart_Net=Count_Heart_Net-@p0, Count_Heart_Send=Count_Heart_Send+@p0 where User_Id=@p1 and Count_Heart_Net>=@p0", n, from) == 0)
					return R ("Count", "You have no hearts to give");
				Db.Exec ("update Users set Count_Heart_Receive=Count_Heart_Receive+@p0, Count_Heart_Net=Count_Heart_Net+@p0 where User_Id=@p1", n, to);
				if (Db.Exec ("update Chat set Heart_Count=Heart_Count+@p0 where Chat_Id=@p1", n, chatId) > 0) {
					Db.Exec ("update Chat_User set Heart_Count=Heart_Count+@p0 where Chat_Id=@p1 and User_Id=@p2", n, chatId, to);
					AddMessage (chatId, from, c ["UserName"], c ["UserPhoto"], c ["UserName"] + (n == 1 ? " sent a heart" : $" sent {n} hearts"), "h");
				}
				AddEvent (to, "l", chatId, from, c ["UserName"], c ["UserPhoto"], "", n);
				return R ("True", "");
			});
		}

		List<string> FlowerAdd (Call c)
		{
			string to = c ["ProfileId"], from = c ["UserId"], chatId = c ["ChatId"];
			if (User (from) == null)
				return R ("False", "Please log in again");
			if (User (to) == null)
				return R ("False", "Unknown user");
			if (to == from)
				return R ("False", "You can't send flowers to yourself");
			return Db.Transaction (() => {
				Db.Exec ("update Users set Count_flower_Receive=Count_flower_Receive+1 where User_Id=@p0", to);
				if (Db.Exec ("update Chat set Flower_Count=Flower_Count+1 where Chat_Id=@p0", chatId) > 0) {
					Db.Exec ("update Chat_User set Flower_Count=Flower_Count+1 where Chat_Id=@p0 and User_Id=@p1", chatId, to);
					AddMessage (chatId, from, c ["UserName"], c ["UserPhoto"], c ["UserName"] + " sent a flower", "f");
				}
				AddEvent (to, "o", chatId, from, c ["UserName"], c ["UserPhoto"], "");
				return R ("True", "");
			});
		}

		// A purchase the app completed with the store (it sends no receipt): the hearts are added.
		List<string> HeartBuy (Call c)
		{
			string userId = c ["UserId"];
			int count = Int (c ["Count"]);
			if (User (userId) == null || count <= 0)
				return R ("False", "Unknown user or count");
			return Db.Transaction (() => {
				Db.Exec ("update Users set Count_Heart_Buy=Count_Heart_Buy+@p0, Count_Heart_Net=Count_Heart_Net+@p0 where User_Id=@p1", count, userId);
				AddEvent (userId, "h", "", userId, c ["UserName"], "", "", count);
				return R ("True", "");
			});
		}
	}
}
