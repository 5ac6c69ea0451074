// The "QA" conversations of the chat service replacement. In the real service an expert answers;
// this is a plain stand-in: it records the user's questions in the conversation's transcript and,
// when the app asks for a live expert (AppServiceCustomerRate), marks one as being fetched. No
// expert comes unless a test calls ExpertAnswer, so the app's wait for one ends in its timeout.
// Transcript: "<b>User: </b>question<br><br><b>Lanberix: </b>answer<br><br>...", as MainPage.ChatListStr reads it.
namespace LocalServer
{
	public sealed partial class ChatService
	{
		Dictionary<string, object> Conversation (string id) => Db.Row ("select * from Conversation where Conversation_Id=@p0", id ?? "");

		// The Enter replies: [0] status, [1] conversation id, [2] transcript ("-" as "[h]"), [3] turn,
		// [4] end state, [5] non-empty while an expert is being fetched, [8] the call's Key.
		List<string> EnterReply (string status, string id, string key)
		{
			var conversation = Conversation (id);
			return R (status, id, Str (conversation, "Transcript").Replace ("-", "[h]"), Str (conversation, "Turn"),
				Str (conversation, "StatusF") == "a" ? "" : Str (conversation, "StatusF"), Str (conversation, "Expert_F") == "f" ? "f" : "", "", "", key);
		}

		List<string> CustomerEnterBeg (Call c)
		{
			var user = User (c ["CustomerId"]);
			if (user == null || Str (user, "Cookie") != c ["Cookie"])
				return R ("Login", "", "", "", "", "", "", "", c ["Key"]);
			string comment = c.Enc ("Comment").Trim ();
			if (comment == "")
				return R ("Error", "", "", "", "", "", "", "", c ["Key"]);
			string id = NewId (8), now = Db.Now ();
			Db.Exec ("insert into Conversation (Conversation_Id, Customer_Id, Customer_Name, Transcript, Turn, StatusF, Create_Date, Update_Date) values (@p0,@p1,@p2,@p3,'Customer','a',@p4,@p4)",
				id, c ["CustomerId"], c ["CustomerName"], "<b>User: </b>" + comment + "<br><br>", now);
			return EnterReply ("True", id, c ["Key"]);
		}

		// A further question, or (empty, after CustomerRate) the wait for the expert being fetched.
		List<string> CustomerEnterNext (Call c)
		{
			string id = c ["ConversationId"];
			var conversation = Conversation (id);
			if (conversation == null || Str (conversation, "Customer_Id") != c ["CustomerId"] || Str (conversation, "StatusF") != "a")
				return R ("Close", id, "", "", "", "", "", "", c ["Key"]);
			string comment = c.Enc ("Comment").Trim ();
			if (comment == "")
				return EnterReply (Str (conversation, "Expert_F") == "f" ? "Wait" : "True", id, c ["Key"]);
			Db.Exec ("update Conversation set Transcript=Transcript||@p0, Turn='Customer', Update_Date=@p1 where Conversation_Id=@p2", "<b>User: </b>" + comment + "<br><br>", Db.Now (), id);
			return EnterReply ("True", id, c ["Key"]);
		}

		// [2] transcript, [3] whose turn (User: waiting for an answer), [4] End/EndU once ended.
		List<string> CustomerWait (Call c)
		{
			var conversation = Conversation (c ["ConversationId"]);
			if (conversation == null)
				return R ("Error", "Unknown conversation");
			return R ("True", c ["ConversationId"], Str (conversation, "Transcript"), Str (conversation, "Turn"), Str (conversation, "StatusF") == "a" ? "" : Str (conversation, "StatusF"));
		}

		// "Not a good answer": an expert is being fetched. [3] the transcript.
		List<string> CustomerRate (Call c)
		{
			string id = c ["ConversationId"];
			if (Conversation (id) == null)
				return R ("Error", "Unknown conversation");
			Db.Exec ("update Conversation set Expert_F='f', Turn='User', Update_Date=@p0 where Conversation_Id=@p1", Db.Now (), id);
			lock (Outbox)
				Outbox.Add (("push", "expert", "CustomerRate|" + id));
			return R ("True", id, "", Str (Conversation (id), "Transcript"));
		}

		List<string> CustomerTimeout (Call c)
		{
			Db.Exec ("update Conversation set Expert_F=case when Expert_F='f' then 'x' else Expert_F end, Turn='Customer', Update_Date=@p0 where Conversation_Id=@p1", Db.Now (), c ["ConversationId"]);
			return R ("True", "");
		}

		List<string> CustomerEnd (Call c)
		{
			Db.Exec ("update Conversation set StatusF='EndU', Update_Date=@p0 where Conversation_Id=@p1", Db.Now (), c ["ConversationId"]);
			return R ("True", "");
		}

		/// <summary>An expert's answer (for tests): added to the transcript, the asker's turn, and a push.</summary>
		public void ExpertAnswer (string conversationId, string text)
		{
			Db.Exec ("update Conversation set Transcript=Transcript||@p0, Turn='Customer', Expert_F='', Update_Date=@p1 where Conversation_Id=@p2",
				"<b>Lanberix: </b>" + text + "<br><br>", Db.Now (), conversationId);
			Push (Str (Conversation (conversationId), "Customer_Id"), "CustomerWait|" + conversationId + "|" + text);
		}
	}
}
