// The "Local" chats of the chat service replacement: a message to everyone within a range of the
// sender (LocationContactF l) or of a place (p), or to one contact (c); the people reached (users
// whose last reported position is within range, or the contact) become members of the chat and
// read it with AppServiceLocalCustomerWait_A. Pushes the real service would send go to the outbox.
using System.Globalization;
using System.Text;

namespace LocalServer
{
	public sealed partial class ChatService
	{
		// The app's ranges 0-7 (50 ft ... 100 mi), in feet.
		static readonly int[] RangeFeet = { 50, 100, 500, 1320, 5280, 52800, 264000, 528000 };

		static double? Coordinate (string text)
		{
			if (double.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)
				|| double.TryParse (text, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
				return d;
			return null;
		}

		static double Feet (double lat1, double lon1, double lat2, double lon2)
		{
			double r = Math.PI / 180, dLat = (lat2 - lat1) * r, dLon = (lon2 - lon1) * r;
			double a = Math.Sin (dLat / 2) * Math.Sin (dLat / 2) + Math.Cos (lat1 * r) * Math.Cos (lat2 * r) * Math.Sin (dLon / 2) * Math.Sin (dLon / 2);
			return 2 * 20902231 * Math.Asin (Math.Min (1, Math.Sqrt (a)));
		}

		bool Blocks (string userId, string blockedId) =>
			Db.Scalar ("select User_Id from Users where User_Id=@p0 and instr(Block_List, @p1)>0", userId, "<UserId>" + blockedId + "</UserId>") != null;

		void AddLocalMessage (string chatId, Call c, double? lat, double? lon, string note)
		{
			string messageId = c ["MessageId"] != "" ? c ["MessageId"] : NewId (8);
			Db.Exec ("insert or ignore into Local_Message (Message_Id, Chat_Id, User_Id, User_Name, User_Photo, Comment, Image_File, Latitude, Longitude, Note, Create_Date) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10)",
				messageId, chatId, c ["UserId"], c ["UserName"], c ["UserPhoto"], c.Enc ("Comment"), c ["ImageFile"], lat, lon, note ?? "", Db.Now ());
			foreach (var member in Db.Rows ("select User_Id from Local_User where Chat_Id=@p0 and StatusF='a' and User_Id<>@p1", chatId, c ["UserId"]))
				Push (Str (member, "User_Id"), "LocalCustomerWait|" + chatId + "|" + c ["UserName"] + ": " + c.Enc ("Comment"));
		}

		// The first message of a chat. [3] "n": nobody was reached.
		List<string> LocalEnterBeg (Call c)
		{
			string chatId = c ["ChatId"], userId = c ["UserId"], kind = c ["LocationContactF"];
			if (chatId == "" || User (userId) == null)
				return R ("Error", "Please log in again");
			double? lat = Coordinate (c ["Latitude"]), lon = Coordinate (c ["Longitude"]);
			int range = Math.Clamp (Int (c ["Range"]), 0, RangeFeet.Length - 1);
			string note = c.Enc ("Note");
			return Db.Transaction (() => {
				string now = Db.Now ();
				if (lat is double la && lon is double lo && kind != "p" && (la != 0 || lo != 0))
					Db.Exec ("update Users set Latitude=@p0, Longitude=@p1, Location_Date=@p2 where User_Id=@p3", la, lo, now, userId);
				Db.Exec ("update Users set Fcm_Token=@p0, Last_Date=@p1 where User_Id=@p2 and @p0<>''", c ["FcmToken"], now, userId);
				Db.Exec ("insert or ignore into Local_Chat (Chat_Id, User_Id, LocationContactF, Contact_User_Id, Latitude, Longitude, Range, Note, Create_Date) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)",
					chatId, userId, kind, c ["ContactUserId"], lat, lon, range, note, now);
				Db.Exec ("insert or replace into Local_User (Chat_Id, User_Id, User_Name, StatusF, Join_Date, Read_Date) values (@p0,@p1,@p2,'a',@p3,@p3)", chatId, userId, c ["UserName"], now);
				var reached = new List<string> ();
				if (kind == "c") {
					if (User (c ["ContactUserId"]) != null && c ["ContactUserId"] != userId)
						reached.Add (c ["ContactUserId"]);
				} else if (lat is double la2 && lon is double lo2)
					foreach (var other in Db.Rows ("select User_Id, Latitude, Longitude from Users where User_Id<>@p0 and Latitude is not null and Longitude is not null", userId))
						if (Feet (la2, lo2, Convert.ToDouble (other ["Latitude"]), Convert.ToDouble (other ["Longitude"])) <= RangeFeet [range])
							reached.Add (Str (other, "User_Id"));
				reached.RemoveAll (other => Blocks (other, userId));
				foreach (var other in reached)
					Db.Exec ("insert or ignore into Local_User (Chat_Id, User_Id, User_Name, StatusF, Join_Date) values (@p0,@p1,(select User0 from Users where User_Id=@p1),'a',@p2)", chatId, other, now);
				AddLocalMessage (chatId, c, lat, lon, note);
				return R ("True", chatId, reached.Count.ToString (CultureInfo.InvariantCulture), reached.Count == 0 ? "n" : "y");
			});
		}

		// A further message (from the starter or anyone reached, who may reply). [3] "n": nobody
		// else is in the chat.
		List<string> LocalEnterNext (Call c)
		{
			string chatId = c ["ChatId"], userId = c ["UserId"];
			var user = User (userId);
			if (user == null || Db.Scalar ("select Chat_Id from Local_Chat where Chat_Id=@p0", chatId) == null)
				return R ("Error", "Unknown chat");
			return Db.Transaction (() => {
				Db.Exec ("insert into Local_User (Chat_Id, User_Id, User_Name, StatusF, Join_Date, Read_Date) values (@p0,@p1,@p2,'a',@p3,@p3) "
					+ "on conflict (Chat_Id, User_Id) do update set StatusF='a'", chatId, userId, c ["UserName"], Db.Now ());
				Db.Exec ("update Users set Fcm_Token=@p0 where User_Id=@p1 and @p0<>''", c ["FcmToken"], userId);
				Touch (userId);
				AddLocalMessage (chatId, c, user ["Latitude"] as double?, user ["Longitude"] as double?, "");
				long others = Long (Db.Scalar ("select count(*) from Local_User where Chat_Id=@p0 and StatusF='a' and User_Id<>@p1", chatId, userId));
				return R ("True", chatId, others.ToString (CultureInfo.InvariantCulture), others == 0 ? "n" : "y");
			});
		}

		// The chat for a member: [2] every message as "[beg][b0]UserName[e0][b1]UserId[e1]
		// [b2]UserPhoto[e2][b3]MessageId[e3][b4]date[e4][b5]Lat[e5][b6]Lon[e6][b7]Note[e7]
		// [b8]ImageFile[e8][b9]Text[e9][b10]likes[e10][b11]views[e11][end]", oldest first
		// (the order MainPage.LocalChatListGet reads them in); [3] the chat's title. Views: the other
		// members who read the chat since the message came.
		List<string> LocalWait (Call c)
		{
			string chatId = c ["ChatId"], userId = c ["UserId"];
			var chat = Db.Row ("select Note from Local_Chat where Chat_Id=@p0", chatId);
			if (chat == null)
				return R ("False", "Unknown chat");
			if (Db.Exec ("update Local_User set Read_Date=@p0 where Chat_Id=@p1 and User_Id=@p2", Db.Now (), chatId, userId) == 0)
				return R ("False", "You are not in this chat");
			var block = new StringBuilder ();
			foreach (var m in Db.Rows ("select m.*, (select count(*) from Local_User u where u.Chat_Id=m.Chat_Id and u.User_Id<>m.User_Id and u.Read_Date>=m.Create_Date) as Count_View "
				+ "from Local_Message m where m.Chat_Id=@p0 order by m.Create_Date, m.rowid", chatId)) {
				var fields = new [] { "User_Name", "User_Id", "User_Photo", "Message_Id", "Create_Date", "Latitude", "Longitude", "Note", "Image_File", "Comment", "Count_Like", "Count_View" };
				block.Append ("[beg]");
				for (int i = 0; i < fields.Length; i++)
					block.Append ($"[b{i}]").Append (Convert.ToString (m [fields [i]], CultureInfo.InvariantCulture)).Append ($"[e{i}]");
				block.Append ("[end]");
			}
			Db.Exec ("update Users set Fcm_Token=@p0 where User_Id=@p1 and @p0<>''", c ["FcmToken"], userId);
			return R ("True", chatId, block.ToString (), Str (chat, "Note"));
		}

		List<string> LocalEnd (Call c)
		{
			Db.Exec ("update Local_User set StatusF='e' where Chat_Id=@p0 and User_Id=@p1", c ["ChatId"], c ["UserId"]);
			return R ("True", "");
		}

		// A like of a message (LikeF 1) or its undoing (0); [1] the message's likes.
		List<string> LocalLikeSet (Call c)
		{
			string messageId = c ["MessageId"], userId = c ["UserId"];
			if (c ["Column"] != "Count_Like" || Db.Scalar ("select Message_Id from Local_Message where Message_Id=@p0", messageId) == null || User (userId) == null)
				return R ("Error", "Unknown message");
			return Db.Transaction (() => {
				if (c ["LikeF"] == "1") {
					if (Db.Exec ("insert or ignore into Local_Like (Message_Id, User_Id) values (@p0,@p1)", messageId, userId) > 0 && c ["ProfileId"] != userId)
						Push (c ["ProfileId"], "LocalLike|" + c ["ChatId"]);
				} else
					Db.Exec ("delete from Local_Like where Message_Id=@p0 and User_Id=@p1", messageId, userId);
				Db.Exec ("update Local_Message set Count_Like=(select count(*) from Local_Like where Message_Id=@p0) where Message_Id=@p0", messageId);
				return R ("True", Convert.ToString (Db.Scalar ("select Count_Like from Local_Message where Message_Id=@p0", messageId), CultureInfo.InvariantCulture));
			});
		}

		// The device's position (0,0: none, only the push token) and push token.
		List<string> LocationSet (Call c)
		{
			string userId = c ["UserId"];
			if (User (userId) == null)
				return R ("False", "Unknown user");
			double? lat = Coordinate (c ["Latitude"]), lon = Coordinate (c ["Longitude"]);
			string now = Db.Now ();
			if (lat is double la && lon is double lo && (la != 0 || lo != 0))
				Db.Exec ("update Users set Latitude=@p0, Longitude=@p1, Location_Date=@p2 where User_Id=@p3", la, lo, now, userId);
			Db.Exec ("update Users set Fcm_Token=case when @p0<>'' then @p0 else Fcm_Token end, Location_Event=@p1, Last_Date=@p2 where User_Id=@p3", c ["FcmToken"], c ["Event"], now, userId);
			return R ("True", "");
		}
	}
}
