/*
 * Turns an HTML chat transcript into entries of the page's chat list. ChatListStr swaps the known
 * sender labels and double line breaks for bracket markers, counts the entries already in
 * ChatList, and passes each sender and text after them to ChatListAdd. Message holds the fields of
 * one chat entry.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Media.Abstractions;
using Plugin.Media;
using EditorB = Plugin_iOSEditorExtensions.EditorB;

namespace Local
{
	public partial class MainPage : ContentPage
	{
		public async Task<string> ChatListStr(string Chat)
		{
			string o;
			string UName;
			string p;
			string s;
			string tt;
			int c;
			int end;

			try
			{
				string Chat1 = Chat;
				Chat1 = Chat1.Replace("<b>User: </b>", "[BeginUser]" + App.UserName + "[EndUser]");
				Chat1 = Chat1.Replace("<b>Lanberix: </b>", "[BeginUser]Lanberix[EndUser]");
				Chat1 = Chat1.Replace("<b>Note: </b>", "[BeginUser]Note[EndUser]");
				Chat1 = Chat1.Replace("<br><br>", "[EndMessage]");
				end = Lib.Lib.StrCount(Chat1, "[BeginUser]");
				// c starts at -1, so after the loop it is the index of the last counted entry;
				// notes flagged NoteF and entries with ViewcellF "m" are skipped.
				c = -1;
				foreach (Message R1 in ChatList)
					if (R1.UserName != "Note" || !R1.NoteF)
						if (R1.ViewcellF != "m")
							c = c + 1;
				// If the transcript has no more senders than the list already holds, the list is
				// rebuilt from scratch: with 3 counted entries c is 2, so 2 senders give end 2 ≤ 2
				// and everything is cleared.
				if (end <= c)
				{
					ChatListClear();
					c = -1;
				}
				if (c >= 0)
					Chat1 = Lib.Lib.StrGet(Chat1, "[EndMessage]", null, c);
				// A null result from cutting the text ends the call without adding anything.
				if (Chat1 == null)
					return null;
				int start = 0;
				while (true)
				{
					UName = Lib.Lib.StrGet(Chat1, "[BeginUser]", "[EndUser]", start);
					if (UName == null)
						break;
					tt = Lib.Lib.StrGet(Chat1, "[EndUser]", "[EndMessage]", start);
					if (tt == null)
						break;
					s = Lib.Lib.StrGet(tt, "<span class='UserProp'>", "</span>", 0);
					s = Lib.Lib.MiscTransRemoveHtml(s);
					tt = Lib.Lib.MiscTransRemoveUserProp(tt, "");
					p = Lib.Lib.StrGetLink(tt);
					tt = Lib.Lib.MiscTransRemoveWww(tt, "");
					tt = Lib.Lib.MiscTransRemoveHtml(tt);
					o = "i";
					// Messages whose sender matches the current user are marked "o", all others
					// "i".
					if (UName == App.UserName)
						o = "o";
					await ChatListAdd(o, "", "", UName, "", "", tt, DateTime.Now, s, "", 0, 0, null, p, p, false, null, null, false, 0, 0);
					start = start + 1;
				}
			}
			catch (Exception) { }
			return null;
		}
	}

	public class Message
	{
		public bool LikeF { get; set; }
		public bool NoteF { get; set; }
		public DateTime UpdateDate { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public int CountLike { get; set; }
		public int CountView { get; set; }
		public int Margin { get; set; }
		public int Margin1 { get; set; }
		public string ChatId { get; set; }
		public string ImageFile { get; set; }
		public string InOut { get; set; }
		public string Link { get; set; }
		public string LinkText { get; set; }
		public string Location { get; set; }
		public string MessageId { get; set; }
		public string Note { get; set; }
		public string LocationF { get; set; }
		public string Text { get; set; }
		public string UserId { get; set; }
		public string UserImage { get; set; }
		public string UserInitial { get; set; }
		public string UserName { get; set; } 
		public string UserPhoto { get; set; }
		public string UserTextcolor { get; set; }
		/// <summary>
		/// Entries with the value "m" are left out of the count in ChatListStr.
		/// </summary>
		public string ViewcellF { get; set; }
		public byte[] ImageByte { get; set; }
	}
}
