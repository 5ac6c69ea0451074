/*
 * Loads the current user's profile events page by page from the REST service and shows them in a
 * ListView. ListGet builds a paged SQL query, clears List1, and lets ListGet1 split the reply and
 * pass each row to ListAdd. On the first page, it rebinds the view to a copy of List1 held in
 * List. ListAdd puts a spacer row first, reuses per-user avatar pairs and alternates the static
 * Background shade.
 */
#pragma warning disable CS1591

namespace Local
{
	using System;
	using System.Collections.ObjectModel;
	using Local.Helpers;
	using RestService;
	using Xamarin.Forms;
	using static Constants;
	using static Lib.Lib;
	using static Local.Constants;
	using static Lib.PageLib;
	using Lib;
	using static App;

	public class ProfileLib
	{
		PageLib PageLib0;
		public int ListPageI;
		public int ListPageZ = 50;
		public ObservableCollection<Event> List = new ObservableCollection<Event>();
		public ObservableCollection<Event> List1 = new ObservableCollection<Event>();
		public string ListF;
		public static string Background = "0";
		ListView ListListView;

		public ProfileLib(PageLib PageLib0, ListView ListListView)
		{
			this.PageLib0 = PageLib0;
			this.ListListView = ListListView;
			ListListView.HasUnevenRows = true;
		}

		public void ListClear()
		{
			List1.Clear();
		}

		void ListRefresh(bool OnOffF)
		{
			if (!OnOffF)
			{
				if (ListListView != null)
				{
					ListListView.IsRefreshing = false;
				}
			}
		}

		/// <summary>
		/// RequeryF restarts at page 0; page 0 also shows the title again.
		/// </summary>
		public async void ListGet(bool RequeryF)
		{
			int a = 0, b = 0;
			var Query = "";
			var Data = "";
			var r = new RestService(UrlRest);

			if (RequeryF)
			{
				ListPageI = 0;
			}

			ListRefresh(true);

			if (ListPageI == 0)
			{
				PageLib0.TitleSet("t");
			}

			// Row window for the page: with 50 rows per page, page 0 reads rows 1 to 50 and page 2
			// reads rows 101 to 150.
			a = (ListPageI * ListPageZ) + 1;
			b = a + ListPageZ - 1;

			// Selects events for the current user's profile except EventF 'v', numbered newest
			// first. {0} receives the user id with single quotes doubled.
			Query = @"
select * from (select *, row_number() over (order by Create_Date desc) as rowid from (
select 
a.Chat_Id,a.Profile_Name,a.User_Id,a.User_Name,a.User_Photo,a.Message_Id,a.Create_Date,a.Comment,a.EventF,a.Count
from Event a
where a.Profile_Id='{0}' and EventF!='v'
) a
) as b where rowid between {1} and {2}
";
			// Column names and types in select order; ListGet1 reads the reply by these positions.
			Data = "Chat_Id|string|Profile_Name|string|User_Id|string|User_Name|string|User_Photo|string|Message_Id|string|Create_Date|datetime|Comment|string|EventF|string|Count|int32";
			Query = SqlNolock(string.Format(Query, App.UserId?.Replace("'", "''"), a, b));
			var A = await r.Get("AppServiceGet_A", "Key=" + App.KeyMethod + "&Query=" + Query + "&Data=" + Data + "&F=");
			// List1 is emptied after the reply arrives, before parsing, whatever the result.
			ListClear();
			if (A != null)
			{
				if (A.Count != 0)
				{
					// A[0] holds "Error" on failure; otherwise A[1] holds the row text.
					if (A[0] != "Error")
					{
						ListGet1(A[1]);

						if (ListPageI == 0)
						{
							// List receives a copy of List1, so later changes to List1 don't reach
							// the view until the next page-0 load.
							List = new ObservableCollection<Event>(List1);
							ListListView.HasUnevenRows = false;
							ListListView.ItemsSource = List;
							ListListView.HasUnevenRows = true;
						}
					}
				}
			}

			ListRefresh(false);
		}

		/// <summary>
		/// Rows are split on "[r]" and columns on "[c]". Each row needs ten columns in the Data
		/// order, with column 2 being the user id checked against the block list. An empty
		/// UserInitial is passed so that ListAdd derives it.
		/// </summary>
		public async void ListGet1(string Data)
		{
			DateTime a;
			string[] z;

			foreach (var o in Data.Split(new string[] { "[r]" }, StringSplitOptions.None))
			{
				if (o.Length != 0)
				{
					z = o.Split(new string[] { "[c]" }, StringSplitOptions.None);
					a = ConvertDateTimeString(z[6]);

					if (App.BlockPage0.BlockListChk(z[2]))
					{
						ListAdd(z[0], z[1], z[2], z[3], "", z[4], z[5], z[7], a, z[8], ConvertIntString(z[9]));
					}
				}
			}
		}

		/// <summary>
		/// Skips blank user names. The first row added to an empty List1 is an "m" spacer whose
		/// Margin is the navbar plus tab height. Rows go to List1 on page 0 and to List otherwise.
		/// </summary>
		public void ListAdd(string ChatId, string ProfileName, string UserId, string UserName, string UserInitial, string UserPhoto, string MessageId, string Text, DateTime CreateDateUtc, string EventF, int Count)
		{
			string CreateDateS = "";
			DateTime CreateDate;
			var UserImageTextColor = new string[2];

			if (string.IsNullOrWhiteSpace(UserName))
			{
				return;
			}

			CreateDate = DateTimeLocalUtc(CreateDateUtc);

			UserImageTextColor = ListAddImage(UserName);

			if (string.IsNullOrEmpty(UserInitial))
			{
				UserInitial = AppLib.StrInitial(UserName);
			}

			CreateDateS = StrDateTime.Get(CreateDate);

			if (List1.Count == 0)
			{
				List1.Add(new Event { ViewcellF = "m", Margin = HeightTitleNavbar + HeightTitleTab, Text = "" });
			}

			// Pauses PageLib's scroll-driven title hiding while rows are added.
			PageLib0.ItemAppearingF = "t";

			if (ListPageI == 0)
			{
				List1.Add(new Event { ChatId = ChatId, ProfileName = ProfileName, UserId = UserId, UserName = UserName, UserInitial = UserInitial, UserPhoto = UserPhoto, Text = Text, UserImage = UserImageTextColor[0], UserTextcolor = UserImageTextColor[1], CreateDate = CreateDate, CreateDateUtc = CreateDateUtc, CreateDateS = CreateDateS, ViewcellF = "n", EventF = EventF, Count = Count, Index = List1.Count, Background = Background });
			}
			else
			{
				List.Add(new Event { ChatId = ChatId, ProfileName = ProfileName, UserId = UserId, UserName = UserName, UserInitial = UserInitial, UserPhoto = UserPhoto, Text = Text, UserImage = UserImageTextColor[0], UserTextcolor = UserImageTextColor[1], CreateDate = CreateDate, CreateDateUtc = CreateDateUtc, CreateDateS = CreateDateS, ViewcellF = "n", EventF = EventF, Count = Count, Index = List1.Count, Background = Background });
			}

			Background = Background == "0" ? "1" : "0";
		}

		/// <summary>
		/// Looks only in List1 for the user's earlier pair before taking the next shared one.
		/// </summary>
		public string[] ListAddImage(string User)
		{
			var z = new string[2];

			if (List1 != null)
			{
				foreach (var x in List1)
				{
					if (x.UserName == User)
					{
						z[0] = x.UserImage;
						z[1] = x.UserTextcolor;
						return z;
					}
				}
			}

			z = PageLib.ListAddImage1();

			return z;
		}
	}

	/// <summary>
	/// One feed row: ViewcellF "m" is the spacer and "n" an event.
	/// </summary>
	public class Event
	{
		public int Count { get; set; }
		public int Index { get; set; }
		public int Margin { get; set; }

		public string Background { get; set; }
		public string ChatId { get; set; }
		public string CreateDateS { get; set; }
		public string EventF { get; set; }
		public string MessageId { get; set; }
		public string ProfileName { get; set; }
		public string Text { get; set; }
		public string UserId { get; set; }
		public string UserImage { get; set; }
		public string UserName { get; set; }
		public string UserPhoto { get; set; }
		public string UserTextcolor { get; set; }
		public string UserInitial { get; set; }
		public string ViewcellF { get; set; }

		public DateTime CreateDate { get; set; }
		public DateTime CreateDateUtc { get; set; }
	}
}
