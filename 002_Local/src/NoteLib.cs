/*
 * Parses server note rows into Note items in one of two observable collections bound to a
 * ListView: page index 0 fills List1, and any later page fills List0. ListGet1 splits the raw text
 * into rows and columns and drops users rejected by the block list. It hands each remaining row to
 * ListAdd, which skips duplicate chats, picks an avatar image and text color, and may interleave
 * tip and hash cells. The static counters carry the interleaving and row-shading state across
 * calls and across instances.
 */
#pragma warning disable CS1591

namespace Local
{
	using System;
	using System.Collections;
	using System.Collections.ObjectModel;
	using Lib;
	using Local.Helpers;
	using Xamarin.Forms;
	using static Constants;
	using static Lib.PageLib;
	using static Lib.StrDateTime;
	using static Lib.Lib;
	using static Lib.AL;
	using static Local.Constants;
	using static Local.LiveLib;
	using static App;

	public class NoteLib
	{ 
		ListView ListListView = null;
		public ObservableCollection<Note> List0 = null, List1 = null;
		PageLib PageLib0 = null;
		public string ItemAppearingF = "f", ItemAppearingF1 = "f", ItemAppearingF2 = "f";
		public string TabTitleF = "t";
		public string ListF = null;
		/// <summary>
		/// Static, so every NoteLib shares them. TipF counts tips placed since the last reset,
		/// Tip1F counts notes since the last tip, HashI numbers the next hash cell, and Background
		/// is the row shade toggled between "0" and "1".
		/// </summary>
		public static int TipF = 0, Tip1F = 0, HashI = 0;
		public static string Background = "0";
		
		public NoteLib(PageLib PageLib0, ListView ListListView, ObservableCollection<Note> List0, ObservableCollection<Note> List1) 
		{
			this.PageLib0 = PageLib0;
			this.ListListView = ListListView;
			this.List0 = List0;
			this.List1 = List1;
			ListListView.HasUnevenRows = true;
		}

		/// <summary>
		/// LiveLib.NoteList is pointed at the same collection, so both read the same items
		/// afterwards.
		/// </summary>
		public void ListRef(ObservableCollection<Note> List0)
		{
			this.List0 = List0;
			LiveLib.NoteList = List0;
		}

		/// <summary>
		/// Data holds rows separated by "[r]", each with columns separated by "[c]". Every
		/// non-empty row needs at least 26 columns, since indices up to 25 are read. Column 0 is
		/// the chat id, 1 the user id, 4 to 6 the create, update and end dates, and 9 a
		/// comma-separated image list.
		/// </summary>
		public void ListGet1(string Data, int NoteListPageI, int NoteListPageZ, string PageF, string ListF)
		{
			int HeartCount, ViewCount, FlowerCount, JoinCount, MessageCount, UserLevel, UserLevel1, ServerId;
			ArrayList ImageFile;
			DateTime CreateDate, UpdateDate, EndDate;
			string[] z0;

			foreach (var z in Data.Split(new string[] { "[r]" }, StringSplitOptions.None))
			{
				if (z.Length != 0)
				{
					z0 = z.Split(new string[] { "[c]" }, StringSplitOptions.None);

					HeartCount = ConvertIntString(z0[10]);
					JoinCount = ConvertIntString(z0[11]);
					ViewCount = ConvertIntString(z0[12]);
					MessageCount = ConvertIntString(z0[13]);
					UserLevel = ConvertIntString(z0[21]);
					FlowerCount = ConvertIntString(z0[23]);
					UserLevel1 = ConvertIntString(z0[24]);
					ServerId = ConvertIntString(z0[25]);
					CreateDate = ConvertDateTimeString(z0[4]);
					UpdateDate = ConvertDateTimeString(z0[5]);
					EndDate = ConvertDateTimeString(z0[6]);
					ImageFile = ArraySplit(z0[9], ",");

					// Only rows for which BlockListChk returns true are added; the rest are
					// dropped silently.
					if (App.BlockPage0.BlockListChk(z0[1]))
					{
						ListAdd(PageF, NoteListPageI, NoteListPageZ, z0[1], z0[2], z0[3], z0[7], z0[8], CreateDate, UpdateDate, EndDate, z0[0], UpdateDate > Local.Helpers.Settings.NoteListGetDate, true, ImageFile, HeartCount, JoinCount, ViewCount, MessageCount, z0[14], z0[15], z0[16], z0[17], z0[18], z0[19], z0[20], UserLevel, UserLevel1, ListF, z0[22], FlowerCount, ServerId);
					}
				}
			}
		}

		/// <summary>
		/// Adds one note to List1 when NoteListPageI is 0, or to List0 otherwise. It returns
		/// without adding when UserName is blank or when the target list already holds the same
		/// ChatId.
		/// </summary>
		public void ListAdd(string PageF, int NoteListPageI, int NoteListPageZ, string UserId, string UserName, string UserPhoto, string Text, string Note0, DateTime CreateDate, DateTime UpdateDate, DateTime EndDate, string ChatId, bool NewF, bool LiveF, ArrayList ImageFile, int HeartCount, int JoinCount, int ViewCount, int MessageCount, string PublicPrivateF, string HashId, string HashName, string StatusF, string Company, string MessageLockF, string JoinLockF, int UserLevel, int UserLevel1, string ListF, string HotF, int FlowerCount, int ServerId)
		{
			int ChatHash0;
			string NewImage = "", NewMessageImage = "", LiveImage = "";
			string[] UserImageTextColor = new string[2];
			string[] HashIdA = new string[0], HashNameA = new string[0];
			string DateTime;

			if (string.IsNullOrWhiteSpace(UserName))
			{
				return;
			}

			// When ChatHash.Get returns -1, the note gets the red new image. A message badge is
			// set when the result is -1 and MessageCount is positive, or when the stored value is
			// below MessageCount; for example, stored 3 against 5 messages sets it.
			ChatHash0 = ChatHash.Get(ChatId);

			if (ChatHash0 == -1)
			{
				NewImage = "ball_red_36.png";
			}

			if (ChatHash0 == -1 && MessageCount > 0 || ChatHash0 != -1 && ChatHash0 < MessageCount)
			{
				NewMessageImage = "ball_red_36.png";
			}

			// The duplicate check runs before any tip or hash cell is inserted, so a repeated
			// ChatId leaves both the list and the static counters untouched.
			if ((NoteListPageI == 0 && List1 != null) || (NoteListPageI != 0 && List0 != null))
			{
				foreach (var a in NoteListPageI == 0 ? List1 : List0)
				{
					if (a.ChatId == ChatId)
					{
						return;
					}
				}
			}

			// Reuses the pair of an earlier note by the same user name, so one user keeps one
			// look.
			UserImageTextColor = NoteListAddImage(UserName, NoteListPageI);

			var UserInitial = AppLib.StrInitial(UserName);

			DateTime = LiveLib.DateTimeGet(CreateDate, EndDate, StatusF, HotF);

			// HashId and HashName are parallel "|"-separated lists; when HashId is blank, both
			// arrays stay empty.
			if (!string.IsNullOrWhiteSpace(HashId))
			{
				HashIdA = HashId.Split(new string[] { "|" }, StringSplitOptions.None);
				HashNameA = HashName.Split(new string[] { "|" }, StringSplitOptions.None);
			}

			// Tip
			if (PageF == "n")
			{
				if (ListF == "f" || ListF == "p")
				{
					// Starting a fresh first page resets the shared counters and the shading.
					if (NoteListPageI == 0 && List1.Count == 0)
					{
						TipF = 0;
						HashI = 1;
						Background = "0";
					}

					if (StatusF != "a")
					{
						if (NoteListPageI >= 1 || List1.Count > 2)
						{
							// Inserts happen only on later pages, or once the first page holds
							// more than two items. A tip goes in with a 1 in 5 chance until one is
							// placed; after that the chance is 1 in 25, and only once more than 20
							// notes have passed since the last tip.
							if ((TipF < 1 && LiveLib.Rnd.Next(0, 5) == 0) || (LiveLib.Rnd.Next(0, 25) == 0 && Tip1F > 20))
							{
								if (NoteListPageI == 0)
								{
									List1.Add(new Note { ViewcellF = "t", Index = List1.Count, Background = AppLib.ColorGetAdj1(4).ToHex(), Misc = AppLib.ColorGetAdj1(-10).ToHex() });
								}
								else
								{
									List0.Add(new Note { ViewcellF = "t", Index = List1.Count, Background = AppLib.ColorGetAdj1(4).ToHex(), Misc = AppLib.ColorGetAdj1(-10).ToHex() });
								}

								TipF++;

								Tip1F = 0;
							}

							// Hash cells appear only for ListF "p", with a 1 in 5 chance per note.
							// HashI starts at 1 and must stay below 11, so at most ten hash cells
							// appear per reset, each taking the current shade.
							if (ListF == "p" && HashI < 11 && LiveLib.Rnd.Next(0, 5) == 0)
							{
								if (NoteListPageI == 0)
								{
									List1.Add(new Note { ViewcellF = "h", Index = List1.Count, HashI = HashI, Background = Background });
								}
								else
								{
									List0.Add(new Note { ViewcellF = "h", Index = List0.Count, HashI = HashI, Background = Background });
								}

								Background = Background == "0" ? "1" : "0";

								HashI++;
							}
						}
					}

					// Counts every note reaching this branch, including those with StatusF "a".
					Tip1F++;
				}
			}

			// A "t" here makes the next PageLib.ItemAppearing call start a five-second pause
			// instead of counting scroll steps. Without a PageLib, the flag is kept on this
			// object.
			if (PageLib0 != null)
			{
				PageLib0.ItemAppearingF = "t";
			}
			else
			{
				ItemAppearingF = "t";
			}

			if (NoteListPageI == 0)
			{
				List1.Add(new Note { UserId = UserId, UserName = UserName, UserInitial = UserInitial, UserPhoto = UserPhoto, Text = Text, Note0 = Note0, DateTime = DateTime, UserImage = UserImageTextColor[0], UserTextcolor = UserImageTextColor[1], UpdateDate = UpdateDate, ChatId = ChatId, NewImage = NewImage, NewMessageImage = NewMessageImage, LiveImage = LiveImage, ImageFile = ImageFile, ViewcellF = "n", HeartCount = HeartCount, JoinCount = JoinCount, ViewCount = ViewCount, MessageCount = MessageCount, StatusF = StatusF, Index = List1.Count, Company = Company, MessageLockF = MessageLockF, JoinLockF = JoinLockF, UserLevel = UserLevel, HashId = HashIdA, HashName = HashNameA, FavoriteF = ListF == "h", HotF = HotF, FlowerCount = FlowerCount, UserLevel1 = UserLevel1, Background = Background, ServerId = ServerId });
			}
			else
			{
				List0.Add(new Note { UserId = UserId, UserName = UserName, UserInitial = UserInitial, UserPhoto = UserPhoto, Text = Text, Note0 = Note0, DateTime = DateTime, UserImage = UserImageTextColor[0], UserTextcolor = UserImageTextColor[1], UpdateDate = UpdateDate, ChatId = ChatId, NewImage = NewImage, NewMessageImage = NewMessageImage, LiveImage = LiveImage, ImageFile = ImageFile, ViewcellF = "n", HeartCount = HeartCount, JoinCount = JoinCount, ViewCount = ViewCount, MessageCount = MessageCount, StatusF = StatusF, Index = List0.Count, Company = Company, MessageLockF = MessageLockF, JoinLockF = JoinLockF, UserLevel = UserLevel, HashId = HashIdA, HashName = HashNameA, FavoriteF = ListF == "h", HotF = HotF, FlowerCount = FlowerCount, UserLevel1 = UserLevel1, Background = Background, ServerId = ServerId });
			}

			Background = Background == "0" ? "1" : "0";
		}

		/// <summary>
		/// Returns an image and text color pair. It takes the pair of the first note by the same
		/// user in the target list, or else the next pair from PageLib.ListAddImage1, which
		/// advances the shared rotation.
		/// </summary>
		public string[] NoteListAddImage(string User, int NoteListPageI)
		{
			var UserImageTextColor = new string[2];

			if ((NoteListPageI == 0 && List1 != null) || (NoteListPageI != 0 && List0 != null))
			{
				foreach (var a in NoteListPageI == 0 ? List1 : List0)
				{
					if (a.UserName == User)
					{
						UserImageTextColor[0] = a.UserImage;
						UserImageTextColor[1] = a.UserTextcolor;
						return UserImageTextColor;
					}
				}
			}

			UserImageTextColor = PageLib.ListAddImage1();

			return UserImageTextColor;
		}

		/// <summary>
		/// Only a false argument acts, stopping the refresh indicator.
		/// </summary>
		public void ListRefresh(bool OnOffF)
		{
			if (!OnOffF)
			{
				ListListView.IsRefreshing = false;
			}
		}
	}

	/// <summary>
	/// One list row. ViewcellF gives the cell kind: "n" for a note, "t" for a tip and "h" for a
	/// hash cell, as set by NoteLib.ListAdd.
	/// </summary>
	public class Note
	{
		public bool FavoriteF { get; set; } = false;
		public bool FlowerF { get; set; } = false;
		public bool HeartF { get; set; } = false;
		public bool SelectF { get; set; } = false;

		public int FlowerCount { get; set; } = 0;
		public int HashI { get; set; } = 0;
		public int HeartCount { get; set; } = 0;
		public int Index { get; set; }
		public int JoinCount { get; set; } = 0;
		public int Margin { get; set; }
		public int MessageCount { get; set; }
		public int ServerId { get; set; } = 0;
		public int UserLevel { get; set; } = 0;
		public int UserLevel1 { get; set; } = 0;
		public int ViewCount { get; set; } = 0;

		public string Background { get; set; }
		public string ChatId { get; set; }
		public string Company { get; set; }
		public string DateTime { get; set; }
		public string HotF { get; set; }
		public string JoinLockF { get; set; }
		public string LiveImage { get; set; }
		public string MessageLockF { get; set; }
		public string Misc { get; set; }
		public string StatusF { get; set; }
		public string NewImage { get; set; }
		public string NewMessageImage { get; set; }
		public string Note0 { get; set; }
		public string PublicPrivateF { get; set; }
		public string Text { get; set; }
		public string UserId { get; set; }
		public string UserImage { get; set; }
		public string UserInitial { get; set; }
		public string UserName { get; set; }
		public string UserPhoto { get; set; }
		public string UserTextcolor { get; set; }
		public string ViewcellF { get; set; }

		public DateTime CreateDate { get; set; }
		public DateTime UpdateDate { get; set; }

		public ArrayList ImageFile { get; set; }
		public string[] HashId { get; set; }
		public string[] HashName { get; set; }
	}
}
