// The state of the fenviTix bridge replacement and its methods, each working on the same users,
// sessions, coins, streams, viewers, messages, donations and files, so that what one call writes a
// later call reads back.
using Newtonsoft.Json.Linq;

namespace FenviTixServer
{
	public sealed class Reply
	{
		public JToken Content;
		public string Session, Error, Message;
	}

	public sealed class StoredFile
	{
		public string Id, Model, ModelId, Field, MimeType;
		public byte[] Data;
	}

	public sealed class Store
	{
		public readonly List<JObject> Users = new List<JObject> ();
		public readonly Dictionary<string, string> Sessions = new Dictionary<string, string> ();
		public readonly Dictionary<string, string> Streams = new Dictionary<string, string> (); // streamer id -> conversation
		public readonly Dictionary<string, HashSet<string>> Viewers = new Dictionary<string, HashSet<string>> ();
		public readonly List<(string conversation, long time, string userId, string text)> Messages = new ();
		public readonly List<(string from, string to, int coins, DateTime time)> Donations = new ();
		public readonly List<StoredFile> Files = new List<StoredFile> ();
		public readonly List<JObject> Events = new List<JObject> ();
		public readonly List<string> Mails = new List<string> ();

		static readonly string[] ProfileFields = { "firstName", "lastName", "nickName", "age", "userLanguageSetting", "iban", "bic", "street", "roomNumber", "post", "place", "country" };

		static string NewId () => Guid.NewGuid ().ToString ("N").Substring (0, 12);
		static Reply Ok (JToken content) => new Reply { Content = content };
		static Reply Fail (string error, string message) => new Reply { Error = error, Message = message };

		JObject UserById (string id) => Users.FirstOrDefault (u => (string) u ["id"] == id);
		JObject UserByEmail (string email) => Users.FirstOrDefault (u => string.Equals ((string) u ["email"], email, StringComparison.OrdinalIgnoreCase));

		// What a client is shown of a user: everything but the password hash.
		static JObject Public (JObject user)
		{
			var copy = (JObject) user.DeepClone ();
			copy.Remove ("password");
			copy.Remove ("earnedCoins");
			return copy;
		}

		public Reply Call (string method, JObject c, string session, bool bridge)
		{
			switch (method) {
			case "AppRegistration": return Register (c);
			case "AppLogin": return Login ((string) (c ["request"] ?? c ["email"]), (string) (c ["verifytoken"] ?? c ["password"]));
			case "AppForgotPassword":
			case "RequestVerificationURL":
				if (UserByEmail ((string) c ["request"]) == null)
					return Fail ("UserNotFound", "No user has this e-mail address.");
				Mails.Add ($"{method}: {c ["request"]}");
				return Ok (new JObject ());
			case "AppSetFile": {   // the file's model and id tell whose it is (ServerRequestService sends no session)
				var file = new StoredFile { Id = NewId (), Model = (string) c ["model"], ModelId = (string) c ["modelId"], Field = (string) c ["field"], MimeType = (string) c ["mimetype"] };
				Files.Add (file);
				return Ok (file.Id);
			}
			}
			var user = session != null && Sessions.TryGetValue (session, out var id) ? UserById (id) : null;
			if (user == null)
				return Fail ("LoginRequired", "The session is unknown or has ended.");
			string me = (string) user ["id"];
			switch (method) {
			case "AppChangePassword":
				user ["password"] = (string) c ["password"];
				return Ok (new JObject ());
			case "AppUpdateProfile":
				foreach (var field in ProfileFields.Where (f => c [f] != null))
					user [field] = c [field];
				return Ok (Public (user));
			case "AppUpdateCoins":
				user ["numberOfCoins"] = (int) c ["numberOfCoins"];
				return Ok (new JObject ());
			case "AppUpdateEarnedCoins": {
				var streamer = UserById ((string) c ["streamerId"]);
				if (streamer == null)
					return Fail ("UserNotFound", "No such streamer.");
				int coins = (int) c ["earnedCoins"];
				streamer ["earnedCoins"] = (int) streamer ["earnedCoins"] + coins;
				Donations.Add ((me, (string) streamer ["id"], coins, DateTime.UtcNow));
				return Ok (new JObject ());
			}
			case "AppGetEarnedCoins":
				return Ok (new JObject { ["earnedCoins"] = user ["earnedCoins"] });
			case "AppStartStreaming": {
				var conversation = NewId ();
				Streams [me] = conversation;
				Viewers [me] = new HashSet<string> ();
				user ["isStreaming"] = true;
				user ["streamViewers"] = 0;
				user ["lastStreamStart"] = DateTime.UtcNow.ToString ("o");
				return Ok (bridge ? new JObject { ["conversationId"] = conversation } : Public (user));
			}
			case "AppStopStreaming":
				Streams.Remove (me);
				Viewers.Remove (me);
				user ["isStreaming"] = false;
				user ["streamViewers"] = 0;
				user ["lastStreamEnd"] = DateTime.UtcNow.ToString ("o");
				return Ok (new JObject ());
			case "AppNowViewing":
			case "AppStopViewing": {
				var streamerId = (string) c ["streamId"];
				if (!Streams.TryGetValue (streamerId, out var conversation))
					return Fail ("NotStreaming", "This user is not streaming.");
				if (method == "AppNowViewing")
					Viewers [streamerId].Add (me);
				else
					Viewers [streamerId].Remove (me);
				UserById (streamerId) ["streamViewers"] = Viewers [streamerId].Count;
				return Ok (new JObject { ["conversationId"] = conversation });
			}
			case "AppWriteMessage":
				Messages.Add (((string) c ["conversation"], DateTimeOffset.UtcNow.ToUnixTimeSeconds (), me, (string) c ["message"]));
				return Ok (new JObject ());
			case "AppGetMessages": {
				var conversation = (string) c ["conversation"];
				long since = (long) c ["startTime"];
				return Ok (new JArray (Messages.Where (m => m.conversation == conversation && m.time >= since).Select (m => new JObject {
					["text"] = m.text,
					["messageFromUser"] = new JArray (new JObject { ["id"] = m.userId, ["nickName"] = UserById (m.userId) ["nickName"] }),
				})));
			}
			case "AppGetStreamerList":
				return Ok (new JArray (Users.Where (u => (bool) u ["isStreaming"]).Select (Public)));
			case "AppStreamersWeek": return Ok (Top (7, d => d.to));
			case "AppStreamersMonth": return Ok (Top (30, d => d.to));
			case "AppDonatorsWeek": return Ok (Top (7, d => d.from));
			case "AppDonatorsMonth": return Ok (Top (30, d => d.from));
			}
			return Fail ("UnknownMethod", "The bridge has no method " + method + ".");
		}

		Reply Register (JObject c)
		{
			var email = (string) c ["email"];
			if (string.IsNullOrEmpty (email) || string.IsNullOrEmpty ((string) c ["password"]))
				return Fail ("InvalidData", "E-mail and password are required.");
			if (UserByEmail (email) != null)
				return Fail ("EmailExists", "A user with this e-mail address exists.");
			var user = new JObject { ["id"] = NewId (), ["email"] = email, ["password"] = (string) c ["password"], ["age"] = 0,
				["isStreaming"] = false, ["streamViewers"] = 0, ["hasProfilePic"] = false, ["numberOfCoins"] = 0, ["earnedCoins"] = 0 };
			foreach (var field in ProfileFields.Where (f => user [f] == null))
				user [field] = c [field];
			Users.Add (user);
			return Ok (Public (user));
		}

		Reply Login (string email, string hash)
		{
			var user = UserByEmail (email);
			if (user == null || (string) user ["password"] != hash)
				return Fail ("LoginFailed", "E-mail or password is wrong.");
			var session = NewId ();
			Sessions [session] = (string) user ["id"];
			return new Reply { Content = Public (user), Session = session };
		}

		// The ten users who received (streamers) or gave (donators) the most coins in the last days.
		JArray Top (int days, Func<(string from, string to, int coins, DateTime time), string> who)
		{
			var since = DateTime.UtcNow.AddDays (-days);
			return new JArray (Donations.Where (d => d.time >= since).GroupBy (who)
				.Select (g => (user: UserById (g.Key), money: g.Sum (d => d.coins))).Where (t => t.user != null)
				.OrderByDescending (t => t.money).Take (10)
				.Select (t => { var u = Public (t.user); u ["money"] = t.money; return u; }));
		}

		public void Upload (string fileId, byte[] data)
		{
			var file = Files.FirstOrDefault (f => f.Id == fileId);
			if (file == null)
				return;
			file.Data = data;
			var user = file.Model == "User" ? UserById (file.ModelId) : null;
			if (user != null && file.Field == "profileImage")
				user ["hasProfilePic"] = true;
		}

		public StoredFile FileOf (string model, string modelId, string field) =>
			Files.LastOrDefault (f => f.Model == model && f.ModelId == modelId && f.Field == field && f.Data != null);
	}
}
