 /*
  * Fills and maintains the page's selectable lists: phone contacts to invite, server-side contacts
  * and followers, followed hashtags and the wider hashtag catalogue. Each server loader formats an
  * SQL text, sends it to a REST endpoint, splits the reply rows on "[r]" and columns on "[c]", and
  * passes each row to an add method that first puts a margin placeholder into an empty collection.
  * The cache flags ContactListF, FollowerListF and HashListF go to "1" while a fetch runs and to
  * "2" on success, and a later load is skipped unless RequeryF is set or the flag was reset to
  * "0". Select counts checked items from index 1, past the margin row, and shows or hides action
  * buttons for the current ContactPlaceF mode. Action methods post their changes to the server and
  * then call ListGet to reload.
  */
 using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RestService;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Local
{
	public partial class PlacePage : ContentPage
	{
		/// <summary>
		/// Reads the device contacts only when the permission check for key "00001" passes;
		/// otherwise it opens the permission modal with the same key and leaves the invite list as
		/// it was.
		/// </summary>
		public async Task ListGetInvite(bool RequeryF,bool SelectF)
		{
            if (App.PermissionPage0.PermissionChk("00001"))
            {
                await ListGetInvite1(RequeryF, SelectF);
            }
            else
            {
                Menu.GoPermissionModal("00001", "p", "c");
            }
        }
        /// <summary>
        /// Reads the address book, keeps entries with a last name, sorts them by last name, then
        /// rebuilds the invite list with a margin row followed by one Contact per entry that has a
        /// display name.
        /// </summary>
        public async Task ListGetInvite1(bool RequeryF,bool SelectF)
		{
			string Email="";
			string Phone="";
			string DisplayName = "";

			string[] Image = new string[2];
			List<Plugin.Contacts.Abstractions.Contact> List0 = null;
			// Set before Contacts is read, so the plugin query below uses this setting.
			Plugin.Contacts.CrossContacts.Current.PreferContactAggregation = false;

			try
			{
				// The enumeration and sorting run off the calling thread; any exception is
				// swallowed by the empty catch, so List0 keeps its last assigned value, or null if
				// reading Contacts threw.
				await Task.Run(() =>
				{
					if (Plugin.Contacts.CrossContacts.Current.Contacts == null)
					{
						return;
					}

					// Contact list

					List0 = Plugin.Contacts.CrossContacts.Current.Contacts.ToList();
					// Entries without a last name are dropped even when they have a display name;
					// the rest are ordered with the default string comparer.
					List0 = List0.Where(c => !string.IsNullOrWhiteSpace(c.LastName)).ToList();
					List0 = List0.OrderBy(c => c.LastName).ToList();
				});
			}
			catch
			{
			}

			// Clear
			ListClearInvite();

			// ListClearInvite has already run, so a read that failed or returned null leaves the
			// invite list empty rather than stale.
			if (List0 == null)
			{
				return;
			}

			// Add
			for (int i = 0; i <= List0.Count - 1; i ++)
			{
				DisplayName = List0[i].DisplayName;
				// The margin row is added once, before the first entry, so it always sits at index
				// 0; this is why the selection loops elsewhere start at 1. An empty address book
				// adds no margin row.
				if (InviteList1.Count == 0)
				{
					// Margin
					InviteList1.Add(new Contact { ViewcellF = "m", Name = "", Margin = App.HeightTitleNavbar + App.HeightTitleTab, SelectF = SelectF });
				}

				if (DisplayName != null && DisplayName!="")
				{
					// Each entry gets an avatar pair: Image[0] is the background and Image[1] the
					// text colour.
					Image = PageLib.ListAddImage1();
					Phone = "";
					Email = "";
					// Phone and Email were reset above so one entry's values don't carry into the
					// next; only the first phone number and the first email address are kept.
					if (List0[i].Phones != null && List0[i].Phones.Count != 0)
					{
						Phone = List0[i].Phones[0].Number;

					}
					if (List0[i].Emails != null && List0[i].Emails.Count != 0)
					{
						Email = List0[i].Emails[0].Address;

					}

					// The initial comes from LastName, not from the display name shown as Name.
					InviteList1.Add(new Contact { 
						Name = DisplayName, 
						UserName = DisplayName, 
						UserInitial = AppLib.StrInitial(List0[i].LastName),
						Image = Image[0],
						ImageTextcolor = Image[1],
						Phone = Phone, 
						Email=Email, 
						SelectF = SelectF });
                }

			}
		}

		/// <summary>
		/// Loads the users the current user follows as contacts (Follow rows with Type 'c'). A call
		/// without RequeryF returns at once while a fetch is running ("1") or after one has
		/// succeeded ("2").
		/// </summary>
		public async Task ListGetContact(bool RequeryF,bool SelectF)
		{

			// Cache
			if (!RequeryF)
			{
				if (ContactListF == "1" || ContactListF=="2")
				{
					return;
				}
			}

			// Cache
			ContactListF = "1";

			// Call
			RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
			string sData;
			// Reply columns by position: 0 User_Id, 1 User0, 2 photo, 3-4 first and last name, 5
			// Bio, 6 Company, 7 School, 8-10 City/State/Country, 11 Last_Date, 12 Create_Date, 13
			// NotificationF. ListGetContact1 reads them by these indices.
			string sQuery = @"select top {1} a.User_Id,a.User0,a.Settings_Image_1,a.First_Name,a.Last_Name,a.Bio,a.Company,a.School,a.City,a.State,a.Country,a.Last_Date,b.Create_Date,b.NotificationF,'' as Following from Users a inner join (select * from Follow where User_Id='{0}' and Type='c') b on a.User_Id=b.Follow_Id order by a.User0 ";
			sData = @"User_Id|string|User0|string|Settings_Image_1|string|First_Name|string|Last_Name|string|Bio|string|Company|string|School|string|City|string|State|string|Country|string|Last_Date|datetime|Create_Date|datetime|NotificationF|string|Following|string";
			// {0} becomes App.UserId and {1} becomes PlaceListZ, the row limit; the text then
			// passes through SqlNolock and is URL-encoded before it goes into the request body.
			sQuery = WebUtility.UrlEncode(Lib.Lib.SqlNolock(string.Format(sQuery, App.UserId, PlaceListZ)));
			List<string> returnS = await RestService0.Post("AppServiceGet_A",
				"<Key>" + App.KeyMethod + "</Key>" +
				"<Query>" + sQuery + "</Query>" +
				"<Data>" + sData + "</Data>" +
				"<F>e</F>");

			// Clear
			ListClearContact();

			// Success means a non-empty reply whose first element is neither "Error" nor "False";
			// the rows are in returnS[1]. On failure ContactListF stays "1", so later calls
			// without RequeryF return early.
			if (returnS!=null && returnS.Count != 0 && returnS[0] != "Error" && returnS[0]!="False")
			{
				ContactListF = "2";
				// ListGetContact1 is async void and is not awaited, so this method can return
				// before all rows are added.
				ListGetContact1(returnS[1],"c",SelectF);
			}
		}

		/// <summary>
		/// Loads the users who follow the current user. The left join sets Following to '1' when
		/// the current user follows them back and to '0' otherwise.
		/// </summary>
		public async Task ListGetFollower(bool RequeryF, bool SelectF)
		{

			// Cache
			if (!RequeryF)
			{
				if (FollowerListF == "1" || FollowerListF == "2")
				{
					return;
				}
			}

			// Cache
			FollowerListF = "1";

			// Call
			RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
			string sData;
			// Here column 13 is Following rather than NotificationF; ListGetContact1 reads index
			// 13 by position for both queries.
			string sQuery = @"select top {1} a.User_Id,a.User0,a.Settings_Image_1,a.First_Name,a.Last_Name,a.Bio,a.Company,a.School,a.City,a.State,a.Country,a.Last_Date,b.Create_Date,CASE WHEN (c.Follow_Id is null) THEN '0' ELSE '1' END as Following from Users a inner join (select * from Follow where Follow_Id='{0}' and Type='c') b on a.User_Id=b.User_Id left join (select * from Follow where User_Id='{0}' and Type='c') c on b.User_Id=c.Follow_Id order by a.User0";
			sData = @"User_Id|string|User0|string|Settings_Image_1|string|First_Name|string|Last_Name|string|Bio|string|Company|string|School|string|City|string|State|string|Country|string|Last_Date|datetime|Create_Date|datetime|Following|string";
			sQuery = WebUtility.UrlEncode(Lib.Lib.SqlNolock(string.Format(sQuery, App.UserId, PlaceListZ)));
			List<string> returnS = await RestService0.Post("AppServiceGet_A",
				"<Key>" + App.KeyMethod + "</Key>" +
				"<Query>" + sQuery + "</Query>" +
				"<Data>" + sData + "</Data>" +
				"<F>e</F>");

			// Clear
			ListClearFollower();

			if (returnS != null && returnS.Count != 0 && returnS[0] != "Error" && returnS[0] != "False")
			{
				FollowerListF = "2";
				ListGetContact1(returnS[1], "f", SelectF);
			}
		}

		/// <summary>
		/// Parses reply rows from either query and routes each one to the contact list ("c") or the
		/// follower list (any other ContactPlaceF). Each row must have at least 14 columns.
		/// </summary>
		public async void ListGetContact1(string Data, string ContactPlaceF, bool SelectF)
		{
			string[] sA;
			string sOnline = "";
			DateTime dtUpdate;

            // Person's Name
			string sName;

            // Empty segments, such as the one after a trailing "[r]", are skipped.
            foreach (string sStr in Data.Split(new string[] { "[r]" }, StringSplitOptions.None))
			{
				if (sStr.Length == 0)
				{
					continue;
				}

				sA = sStr.Split(new string[] { "[c]" }, StringSplitOptions.None);

				// Online
				if (Lib.Lib.ConvertDateTimeString(sA[11]) >= DateTime.UtcNow - new TimeSpan(0, 0, 15, 0))
				{
					sOnline = "o";
				}
				else
				{
					sOnline = "";
				}

				// Update Date
				dtUpdate = Lib.Lib.ConvertDateTimeString(sA[12]);

				// Location
				var Location = (sA[8] + " " + sA[9] + " " + sA[10]).Trim();

				// Name
				sName = (sA[3] + " " + sA[4]).Trim();

				// Do not add blocked people
				if (App.BlockPage0.BlockListChk(sA[0]))
				{
					// ContactGroup,ContactName,ContactUserID,ContactUserName,ContactPhoto,FirstAndLast,Bio,Company,Location,Place,School,UpdateDateTime,SelectF
					if (ContactPlaceF == "c") {
						// Rows reach this point only when BlockListChk returns true for the user
						// id in column 0. By position, the empty string fills the Location
						// parameter and the joined location fills Place; NotificationF is true
						// when column 13 is "n".
						await ListAddContact("u",
							sA[1],
							sA[0],
							sA[1],
							sA[2],
							sName,
							sA[5],
							sA[6],
							"",
							Location,
							sA[7],
							dtUpdate,
							SelectF,
							sOnline,
							sA[13]=="n");
					} else {
						// Column 13 ('0' or '1') goes in as Following, and the online marker goes
						// in as StatusF.
						await ListAddFollower("u",
							  sA[1],
							  sA[0],
							  sA[1],
							  sA[2],
							  sName,
							  sA[5],
							  sA[6],
							  "",
							  Location,
							  sA[7],
							  dtUpdate,
							  sA[13],
							  SelectF,
							  sOnline);
					}
				}
			}
		}

		/// <summary>
		/// Loads the hashtags the user follows (Follow Type 'h'). The union also adds the Hash row
		/// with id 'A0000000' whether or not it is followed. Uses the same "1"/"2" cache rule as
		/// the contact loaders.
		/// </summary>
		public async Task ListGetHash(bool RequeryF)
		{
			// Cache
			if (!RequeryF)
			{
				if (HashListF == "1" || HashListF == "2")
				{
					return;
				}
			}

			// Cache
			HashListF = "1";

			// Call
			RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
			string sData;
			// Reply columns: 0 Hash_Id, 1 Name, 2 User_Id, 3 Count, as read by ListGetHash1.
			string sQuery = "select top {1} a.Hash_Id,a.Name,a.User_Id,a.Count from Hash a inner join (select * from Follow where User_Id='{0}' and Type='h') b on a.Hash_Id=b.Follow_Id union select a.Hash_Id,a.Name,a.User_Id,a.Count from Hash a where Hash_Id='A0000000' order by a.Name ";
			sData = "Hash_Id|string|Name|string|User_id|string|Count|int32";
			sQuery = WebUtility.UrlEncode(Lib.Lib.SqlNolock(string.Format(sQuery, App.UserId, PlaceListZ)));
			List<string> returnS = await RestService0.Post("AppServiceGet_A",
				"<Key>" + App.KeyMethod + "</Key>" +
				"<Query>" + sQuery + "</Query>" +
				"<Data>" + sData + "</Data>" +
				"<F>e</F>");

			// Clear
			ListClearHash();

			// On failure HashListF stays "1", so later non-requery calls return early.
			if (returnS != null && returnS.Count != 0 && returnS[0] != "Error" && returnS[0] != "False")
			{
				HashListF = "2";
				ListGetHash1(HashList1,returnS[1]);
			}

		}

		/// <summary>
		/// Loads the hashtag catalogue into AddList1 on every call, with no cache flag: tags whose
		/// TypeF is not 'x' and that have at least 10 followers or were created by the current
		/// user.
		/// </summary>
		public async Task ListGetNew(bool RequeryF)
		{
			// Call
			RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
			string sData;
			string sQuery = "select a.Hash_Id,a.Name,a.User_Id,a.Count from Hash a where TypeF!='x' and (a.Count>=10 or a.User_Id='" + App.UserId + "')order by a.Name ";
			sData = "Hash_Id|string|Name|string|User_id|string|Count|int32";
			sQuery = WebUtility.UrlEncode(Lib.Lib.SqlNolock(string.Format(sQuery, App.UserId, PlaceListZ)));
			List<string> returnS = await RestService0.Post("AppServiceGet_A",
				"<Key>" + App.KeyMethod + "</Key>" +
				"<Query>" + sQuery + "</Query>" +
				"<Data>" + sData + "</Data>" +
				"<F>e</F>");

			// Clear
			ListClearNew();

			if (returnS!=null && returnS.Count != 0 && returnS[0] != "Error" && returnS[0] != "False")
			{
				// Rows go to AddList1 rather than HashList1; the parsing is shared with
				// ListGetHash.
				ListGetHash1(AddList1, returnS[1]);
			}
		}

		/// <summary>
		/// Appends each reply row to the given collection in server order (InsertF false);
		/// ListAddHash drops rows whose name is blank.
		/// </summary>
		public void ListGetHash1(ObservableCollection<Hash> List,string Data)
		{
			int iCount;
			foreach (string sStr in Data.Split(new string[] { "[r]" }, StringSplitOptions.None))
			{
				if (sStr.Length == 0)
				{
					continue;
				}
				// Count goes through ConvertIntString, so a non-numeric column 3 yields whatever
				// that helper returns rather than throwing here.
				string[] sA = sStr.Split(new string[] { "[c]" }, StringSplitOptions.None);

				// Count
				iCount = Lib.Lib.ConvertIntString(sA[3]);

				ListAddHash(List,
					sA[1],
					sA[0],
					sA[2],
					iCount,
					false);
			}
		}

		// Add Contact
		public async Task ListAddContact(
			String UserGroupF,
			string Name,
			string UserId,
			string UserName,
			string UserPhoto,
			string FirstLast,
			string Bio,
			string Company,
			string Location,
			string Place,
			string School,
			DateTime UpdateDate,
			bool SelectF,
			string StatusF,
			bool NotificationF)
		{

			// Do not add blanks
			if (String.IsNullOrEmpty(UserId))
			{
				// Rows with no user id are dropped before the margin check, so a reply that holds
				// only blank ids leaves the list without even a margin row.
				return;
			}

			// Update Date
			UpdateDate = Lib.Lib.DateTimeLocalUtc(UpdateDate);

			// Image:Avatar background
			string[] Image = new string[2];
			// A fresh avatar pair is taken for each row; the initial comes from Name (User0).
			Image = PageLib.ListAddImage1();

			// Initial
			string sNameInitial = AppLib.StrInitial(Name);

			// Redraw able list
			PageLib0.ItemAppearingF = "t";

			// Margin
			if (ContactList1.Count == 0)
			{
				// The margin row takes the combined navbar and tab heights so that the first real
				// item sits below them; it carries the caller's SelectF, so SelectAllContact also
				// toggles it.
				ContactList1.Add(new Contact { ViewcellF = "m", Name = "", Margin = App.HeightTitleNavbar + App.HeightTitleTab, SelectF = SelectF });
			}

			// Add
			ContactList1.Add(new Contact
			{
				UserGroupF = UserGroupF,
				Name = Name,
				UserId = UserId,
				UserName = UserName,
				UserInitial = sNameInitial,
				UserPhoto = UserPhoto,
				Image = Image[0],
				ImageTextcolor = Image[1],
				UpdateDate = UpdateDate,
				UpdateDateS = "Added " + Lib.StrDateTime.Get(UpdateDate),
				FirstLast = FirstLast,
				Bio = Bio,
				Company = Company,
				Location = Location,
				Place = Place,
				School = School,
				SelectF = SelectF,
				StatusF = StatusF,
				NotificationF = NotificationF
			});
		}

		// Add Follower
		public async Task ListAddFollower(
			String UserGroupF,
			string Name,
			string UserId,
			string UserName,
			string UserPhoto,
			string FirstLast,
			string Bio,
			string Company,
			string Location,
			string Place,
			string School,
			DateTime UpdateDate,
			string Following,
			bool SelectF,
			string StatusF)
		{

			// Do not add blanks
			if (String.IsNullOrEmpty(UserId))
			{
				// Same blank-id rule as ListAddContact: the row is dropped before any margin row
				// is created.
				return;
			}

			// Update Date
			UpdateDate = Lib.Lib.DateTimeLocalUtc(UpdateDate);

			// Image:Avatar background
			string[] Image = new string[2];
			// Avatar pair and initial are built the same way as for contacts; the difference from
			// ListAddContact is Following in place of NotificationF.
			Image = PageLib.ListAddImage1();

			// Initial
			string sNameInitial = AppLib.StrInitial(Name);

			// Redraw able list
			PageLib0.ItemAppearingF = "t";

			// Margin
			if (FollowerList1.Count == 0)
			{
				// Margin
				FollowerList1.Add(new Contact { ViewcellF = "m", Name = "", Margin = App.HeightTitleNavbar + App.HeightTitleTab, SelectF = SelectF });
			}

			// Add
			// ContactGroup,ContactName,ContactUserID,ContactUserName,ContactPhoto,FirstAndLast,Bio,Company,Location,Place,School,UpdateDateTime,Following,SelectF
			FollowerList1.Add(new Contact
			{
				UserGroupF = UserGroupF,
				Name = Name,
				UserId = UserId,
				UserName = UserName,
				UserInitial = sNameInitial,
				UserPhoto = UserPhoto,
				Image = Image[0],
				ImageTextcolor = Image[1],
				UpdateDate = UpdateDate,
				UpdateDateS = "Added " + Lib.StrDateTime.Get(UpdateDate),
				FirstLast = FirstLast,
				Bio = Bio,
				Company = Company,
				Location = Location,
				Place = Place,
				School = School,
				Following = Following,
				SelectF = SelectF,
				StatusF = StatusF
			});
		}

		/// <summary>
		/// Adds one hashtag to the given collection, creating the margin row first if needed. When
		/// InsertF is set the item goes right after the margin so new tags show at the top.
		/// </summary>
		public void ListAddHash(
			ObservableCollection<Hash> List,
			string Name,
			string HashId,
			string UserId,
			int Count,
			bool InsertF)
		{
			// Image
			string[] Image = new string[2];

			// Do not add blanks
			if (String.IsNullOrWhiteSpace(Name))
			{
				// Whitespace-only names are dropped before the margin check, such as the fixed
				// hashtag row when its Name is blank.
				return;
			}

			// Initial
			string sNameInitial = AppLib.StrInitial(Name);

			// Redraw able list
			PageLib0.ItemAppearingF = "t";

			// Margin
			if (List.Count == 0)
			{
				List.Add(new Hash { ViewcellF = "m", Name = "", Margin = App.HeightTitleNavbar + App.HeightTitleTab });
			}

			// Insert First
			if (InsertF && List.Count >= 2)
			{
				// Insert needs at least the margin and one item: [margin, a, b] becomes [margin,
				// new, a, b]. With only [margin] the code falls through to Add, which also lands
				// at index 1.
				List.Insert(1, new Hash
				{
					Name = Name,
					HashId = HashId,
					NameInitial = sNameInitial,
					Image = Image[0],
					ImageTextcolor = Image[1],
					UserId = UserId,
					Count = Count,
				});
				// Returning here keeps the Add below from adding the item a second time.
				return;
			}

			// Add
			List.Add(new Hash
			{
				Name = Name,
				HashId = HashId,
				NameInitial = sNameInitial,
				Image = Image[0],
				ImageTextcolor = Image[1],
				UserId = UserId,
				Count = Count,
			});
		}

		// Add To Contact List
		public async Task AddContactFollower()
		{

			// Add
			if (FollowerList != null)
			{
				// Starts at 1 to skip the margin row; each selected follower is added in turn,
				// awaiting every server call.
				for (int i = 1; i <= FollowerList.Count - 1; i++)
				{
					if (FollowerList[i].SelectF)
					{
						await AddContact(FollowerList[i].UserId);
					}
				}
			}

			// Refresh
			RequeryF = true;
			// ListGet is started without await, so Select runs on whatever the lists hold at that
			// moment.
			ListGet(ContactPlaceF, false);
			Select();
		}

		// Add To Contact List
		public async Task AddContact(string UserId)
		{
			// Resetting the flag to "0" lets the next ListGetContact reload even without RequeryF.
			ContactListF = "0";

			// Add
			try
			{
				RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
				// Inserts a Follow row of Type 'c' with NotificationF 'n'; any exception from this
				// call or the next is swallowed by the empty catch.
				await RestService0.Post("AppServiceInsert",
					"<Key>" + App.KeyMethod + "</Key>" +
					"<Table>Follow</Table>" +
					"<Query>Follow_Id='" + UserId + "' and User_Id='" + App.UserId + "' and Type='c'</Query>" +
					"<Column>Follow_Id,User_Id,Create_Date,Type,NotificationF</Column>" +
					"<Value>'" + UserId + "','" + App.UserId + "','" + Lib.Lib.ConvertStringDateTime(DateTime.UtcNow) + "','c','n'</Value>");

				// Live Event
				RestService.RestService RestService1 = new RestService.RestService(Constants.UrlRest);
				// The live event is sent only when the insert returned without throwing. ProfileId
				// is the person being added and the sender fields are the current user; EventF 'f'
				// marks the event kind.
				await RestService1.Post("AppServiceLiveEventAdd",

					// Person receiving
					"<ProfileId>" + UserId + "</ProfileId>" +

					// Not Used
					"<ChatId></ChatId>" +

					// Person sending
					"<UserId>" + App.UserId + "</UserId>" +
					"<MessageId></MessageId>" +
					"<UserName>" + App.UserName + "</UserName>" +
					"<UserPhoto>" + App.UserPhoto + "</UserPhoto>" +

					// Not used
					"<Comment></Comment>" +
					// F
					"<EventF>f</EventF>");

			}
			catch
			{
			}
		}

		// Add To Hash List
		public async Task NewHash()
		{
			// Thin wrapper that awaits NewHash1.
			await NewHash1();
		}

		/// <summary>
		/// Asks for a hashtag name, strips a single leading '#', checks that the rest is letters,
		/// digits or underscores, and passes it to NewHash2 in lower case.
		/// </summary>
		public async Task NewHash1()
		{
			string[] sName = new string[1];

			// The flag is set before the dialog opens and is not cleared in this method.
			InputBoxF = true;

            // InputBox returns a string array; only the first field is used.
            sName = await Input.InputBox(App.PlacePage0.Navigation, "Add Hashtag", "Add a new public Windowpane hashtag", "Hashtag", "", true, "", "", false, "", "", false, "", -1, false, null, AppLib.ColorGet());

			// Cancel or a blank entry returns here, before the Substring call below can throw on
			// an empty string.
			if (String.IsNullOrWhiteSpace(sName[0]))
			{
				return;
			}

			// Remove # In Front
			if (sName[0].Substring(0,1)=="#")
			{
				// "#" alone does nothing; "#Cats" becomes "Cats", later lowered to "cats".
				if (sName[0].Length ==1)
				{
					// Do nothing
					return;
				} else {
					// Only one '#' is removed, so "##cats" keeps a '#' and then fails the
					// character check.
					sName[0] = sName[0].Substring(1);
				}
			}

			// Validate name A-z,0-9,_
			if (Lib.Lib.StrCharChk(sName[0], @"^[a-zA-Z0-9_]+$") == false)
			{
				// Example: "my_tag2" passes; "my-tag" or " cats" (leading space, not stripped
				// above) shows this alert and stops.
				await DisplayAlert("", "Only alphanumeric and underscore are allowed", "OK");
				return;
			}

			// Add
			await NewHash2(sName[0].ToLower());
		}

		/// <summary>
		/// Looks the name up in Hash first. If it is found, its id is reused; otherwise an
		/// 8-character id is generated and a new row is inserted. Either way the tag is inserted at
		/// the top of AddList with count 0, then scrolled to and selected. All errors are
		/// swallowed.
		/// </summary>
		public async Task NewHash2(string Name)
		{

			string sHashId;
			RestService.RestService RestService0;

			try
			{
				// Check Name
				RestService0 = new RestService.RestService(Constants.UrlRest);
				List<string> returnA = await RestService0.Get("AppServiceGet_A",
					"Key=" + App.KeyMethod + "" +
					"&Query=Select Hash_Id from Hash where Name='" + WebUtility.UrlEncode(Lib.Lib.StrLeft(Name,100)) + "'" +
					"&Data=Hash_Id|string" +
					"&F=");
	            // The id is field 0 of the first reply row, taken with StrPckSep.
	            if (returnA != null && returnA.Count != 0 && returnA[0] != "Error" && returnA[0] != "False")
				{
					// Add
					sHashId = Lib.Lib.StrPckSep(returnA[1], 0);
					ListAddHash(AddList, Name, sHashId, App.UserId, 0, true);

				}
				else
				{
	                // Generate HashId
	                sHashId = Lib.MyMiscCrypto.CreateKey1(8);

					// Add
					returnA = await RestService0.Get("AppServiceInsert",
						"Key=" + App.KeyMethod + "" +
						"&Table=Hash" +
						"&Query=" +
						"&Column=Hash_Id,Name,User_Id,Create_Date,Update_Date" +
						"&Value='" + sHashId +
								"','" + WebUtility.UrlEncode(Lib.Lib.StrLeft(Name,100)) +
								"','" + App.UserId +
								"','" + Lib.Lib.ConvertStringDateTime(DateTime.UtcNow) +
								"','" + Lib.Lib.ConvertStringDateTime(DateTime.UtcNow) + "'");
					// Add to list
					if (returnA == null || returnA.Count == 0 || returnA[0] == "Error" || returnA[0] == "False")
					{
						// A failed insert returns before the list, scroll or selection changes, so
						// the dialog appears to have done nothing.
						return;
					}
					// The new tag is added only after the server has confirmed the insert.
					ListAddHash(AddList, Name, sHashId, App.UserId, 0, true);

	            }

				// Scroll
				ScrollNameHash(Name,true);

				// Select
				Select();
			}
			catch
			{
			}
		}

		// Scroll To Name
		public void ScrollNameHash(string Name,bool SelectF)
		{
			// Matches by exact Name and stops at the first match; the item's SelectF is set before
			// the scroll is queued.
			if (AddList != null && AddList.Count > 0)
			{
				foreach (Hash ListA in AddList)
				{
					if (ListA.Name == Name)
					{
						ListA.SelectF = SelectF;
						try
						{
							// BeginInvokeOnMainThread only queues the scroll, so the try/catch
							// covers the queueing, not ScrollTo itself, which runs later.
							Device.BeginInvokeOnMainThread(() =>
							{
								ListListView.ScrollTo(ListA, ScrollToPosition.Center, false);
							});
						}
						catch
						{
						}
						break;
					}
				}
			}
		}


		// Add To Hash List
		public async Task AddHashAll()
		{

			// Add
			if (AddList != null)
			{
				// Starts at 1 to skip the margin row; each selected tag is followed in turn.
				for (int i = 1; i <= AddList.Count - 1; i++)
				{
					if (AddList[i].SelectF)
					{
						await AddHash(AddList[i].HashId);
					}
				}
			}

			// Refresh
			RequeryF = true;
			// Unlike AddContactFollower, the reload is awaited, so the hash list is current when
			// this method returns.
			await ListGet("h", false);
		}

		// Add To Hash List
		public async Task AddHash(string HashId)
		{
			// Clears the cache flag so the next ListGetHash reloads even without RequeryF.
			HashListF = "0";

			// Add
			try
			{
				RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
				// Follow row of Type 'h' without a NotificationF column; any exception is
				// swallowed.
				await RestService0.Post("AppServiceInsert",
					"<Key>" + App.KeyMethod + "</Key>" +
					"<Table>Follow</Table>" +
					"<Query>Follow_Id='" + HashId + "' and User_Id='" + App.UserId + "' and Type='h'</Query>" +
					"<Column>Follow_Id,User_Id,Create_Date,Type</Column>" +
					"<Value>'" + HashId + "','" + App.UserId + "','" + Lib.Lib.ConvertStringDateTime(DateTime.UtcNow) + "','h'</Value>");
			}
			catch
			{
			}
		}

		// Delete
		public async Task Delete(string Type, string Id)
		{
			// Type selects the table and the where-clause for the delete. It is also passed to
			// ListGet as the list to reload.
			string sSqlQuery = "";
			string sSqlTable = "";

			// "c", "p" and "h" remove the current user's Follow row of that type; "n" removes the
			// Hash row itself. Any other Type leaves both strings empty and the request is still
			// sent.
			switch (Type)
			{
				// Contact
				case "c":
					sSqlTable = "Follow";
					sSqlQuery = "User_Id='" + App.UserId + "' and Follow_Id='" + Id + "' and Type='c'"; break;

				case "p":
					sSqlTable = "Follow";
					sSqlQuery = "User_Id='" + App.UserId + "' and Follow_Id='" + Id + "' and Type='p'"; break;

				// Hash
				case "h":
					sSqlTable = "Follow";
					sSqlQuery = "User_Id='" + App.UserId + "' and Follow_Id='" + Id + "' and Type='h'"; break;

				// New Hash
				case "n":
					sSqlTable = "Hash";
					sSqlQuery = "Hash_Id='" + Id + "'"; break;
			}

			// Errors are swallowed, so the refresh below runs whether or not the delete succeeded.
			try
			{
				RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
				await RestService0.Post("AppServiceDelete",
					"<Key>" + App.KeyMethod + "</Key>" +
					"<Table>" + sSqlTable + "</Table>" +
					"<Query>" + sSqlQuery + "</Query>");
			}
			catch
			{
			}

			// Refresh
			RequeryF = true;
			// Started without await, so Delete can finish before the list has reloaded.
			ListGet(Type, false);
		}

		// Scroll To Name
		public void ScrollNameContact(string Name)
		{
			// Matches on Name (User0), scrolls to the first match only, and leaves selection
			// unchanged.
			if (ContactList != null && ContactList.Count > 0)
			{
				foreach (Contact ListA in ContactList)
				{
					if (ListA.Name == Name)
					{
						try
						{
							Device.BeginInvokeOnMainThread(() =>
							{
								ListListView.ScrollTo(ListA, ScrollToPosition.Center, false);
							});
						}
						catch
						{
						}
						break;
					}
				}
			}
		}

		// Select/Unselect
		public void Select()
		{
			// Select All Count
			int iCountContact = 0;
			// Counts skip index 0, the margin row, in every list. All five lists must be non-null,
			// since their Count is read without a check.
			int iCountFollower = 0;
			int iCountHash = 0;
			int iCountInvite = 0;
			int iCountAdd = 0;

			for (int i = 1; i <= ContactList.Count - 1; i++)
			{
				if (ContactList[i].SelectF)
				{
					iCountContact = iCountContact + 1;
				}
			}

			for (int i = 1; i <= FollowerList.Count - 1; i++)
			{
				if (FollowerList[i].SelectF)
				{
					iCountFollower = iCountFollower + 1;
				}
			}

			for (int i = 1; i <= InviteList.Count - 1; i++)
			{
				if (InviteList[i].SelectF)
				{
					iCountInvite = iCountInvite + 1;
				}
			}

			for (int i = 1; i <= HashList.Count - 1; i++)
			{
				if (HashList[i].SelectF)
				{
					iCountHash = iCountHash + 1;
				}
			}

			for (int i = 1; i <= AddList.Count - 1; i++)
			{
				if (AddList[i].SelectF)
				{
					iCountAdd = iCountAdd + 1;
				}
			}

			// Invite
			if (ContactPlaceF == "i")
			{

				// Invite mode: all three buttons are hidden, and New comes back once at least one
				// invitee is selected.
				ContactStreamStackLayout.IsVisible = false;
				ContactInviteStackLayout.IsVisible = false;
				ContactNewStackLayout.IsVisible = false;

				// New
				if (iCountInvite >= 1)
				{
					ContactNewStackLayout.IsVisible = true;
				}
			}

			// Contact
			if (ContactPlaceF == "c")
			{

				// Contact mode shows Invite and New. When AppLib.PushBackI is not -1 the method
				// returns here, so Stream stays hidden.
				ContactStreamStackLayout.IsVisible = false;
				ContactInviteStackLayout.IsVisible = true;
				ContactNewStackLayout.IsVisible = true;

				if (AppLib.PushBackI != -1)
				{
					return;
				}

				// Stream
				if (iCountContact >= 1)
				{
					ContactStreamStackLayout.IsVisible = true;
				}

				// Stream and New
				if (ContactStreamStackLayout.IsVisible)
				{
					// The alignment is only ever set to End here and is not reset when Stream is
					// hidden again.
					ContactNewStackLayout.HorizontalOptions = LayoutOptions.End;
				}
			}

			// Follower
			if (ContactPlaceF == "f")
			{
				// New
				FollowerStreamStackLayout.IsVisible = false;
				// Follower mode: Stream and Follow share one condition, so both appear once at
				// least one follower is selected; PushBackI other than -1 keeps both hidden.
				FollowStackLayout.IsVisible = false;

				if (AppLib.PushBackI != -1)
				{
					return;
				}

				// Stream
				if (iCountFollower >= 1)
				{
					FollowerStreamStackLayout.IsVisible = true;
				}

				// Follow
				if (iCountFollower >= 1)
				{
					FollowStackLayout.IsVisible = true;
				}

				// Stream and Follow
				if (FollowerStreamStackLayout.IsVisible)
				{
					FollowStackLayout.HorizontalOptions = LayoutOptions.End;
				}
			}


			// Hash
			if (ContactPlaceF == "h" || ContactPlaceF == "n")
			{
				// New
				HashStreamStackLayout.IsVisible = false;
				// Hash modes "h" and "n" both use HashF: "t" shows Add; any other value shows New
				// and Ok.
				HashAddStackLayout.IsVisible = false;
				HashNewStackLayout.IsVisible = false;
				HashOkStackLayout.IsVisible = false;

				// Follow/New
				if (HashF == "t")
				{
					HashAddStackLayout.IsVisible = true;
				} else {
					HashNewStackLayout.IsVisible = true;
					HashOkStackLayout.IsVisible = true;
				}

				// Stream
				if (HashF == "t" && iCountHash > 0 && Tcs0 == null)
				{
					// Stream also needs Tcs0 to be null, so it stays hidden while Tcs0 is set even
					// with tags selected.
					HashStreamStackLayout.IsVisible = true;
				}

				// OK
				if (HashF == "n" && iCountAdd > 0)
				{
					// Ok takes the app colour only when HashF is "n" and an AddList item is
					// selected; otherwise it is grey.
					HashOkFrame.BackgroundColor = AppLib.ColorGet();
				}
				else
				{
					HashOkFrame.BackgroundColor = App.ColorButtonGrayMedium;
				}

				// Stream and Follow/New
				if (HashStreamStackLayout.IsVisible)
				{
					// As in the other modes, Add is pushed to End only while Stream is showing.
					HashAddStackLayout.HorizontalOptions = LayoutOptions.End;
				}
			}
		}

		// Unselect
		public void Unselect()
		{
		}

		// Select All
		public void SelectAll(bool SelectF)
		{
			// Contact List
			SelectAllContact(SelectF);

			// Follower List
			SelectAllFollower(SelectF);

			// Hash List
			SelectAllHash(SelectF);
		}


		/// <summary>
		/// SelectAll covers the contact, follower and hash lists; invite and add lists use their
		/// own methods. These loops include the margin row at index 0, unlike the counts in Select.
		/// </summary>
		public void SelectAllContact(bool SelectF)
		{
			// Contact List
			foreach (Contact ListA in ContactList)
			{
				ListA.SelectF = SelectF;
			}
		}

		public void SelectAllFollower(bool SelectF)
		{
			// Follower List
			foreach (Contact ListA in FollowerList)
			{
				ListA.SelectF = SelectF;
			}
		}

		public void SelectAllInvite(bool SelectF)
		{
			// Invite List
			foreach (Contact ListA in InviteList)
			{
				ListA.SelectF = SelectF;
			}
		}

		public void SelectAllHash(bool SelectF)
		{
			// Hash List
			foreach (Hash ListA in HashList)
			{
				ListA.SelectF = SelectF;
			}
		}

		public void SelectAllAdd(bool SelectF)
		{
			// Hash List
			foreach (Hash ListA in AddList)
			{
				ListA.SelectF = SelectF;
			}
		}

		// Ok
		void OkTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();
			// Light haptic, then GoBack, with no further checks.
			GoBack();
		}

		// Contact

		// Add
		void ContactNewTapped(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();
			// With InviteF "i" the button looks up a new contact; in any other mode it sends
			// invitations to the selected entries.
			if (InviteF=="i")
			{
				ContactNewTappedNew(Sender, Args);
			} else {
				ContactNewTappedSend(Sender, Args);
			}
		}

		// Send Invite
		async void ContactNewTappedSend(object Sender, EventArgs Args)
		{
			AppLib.HapticLight();
			// Invitations go out first, then InviteSetI(true) switches back to mode "i" and
			// reloads contacts.
			await AddInvite();
			await InviteSetI(true);
		}

		// Add Contact
		async void ContactNewTappedNew(object Sender, EventArgs Args)
		{
			// The two-element array is replaced by the InputBox result; fields 0, 1 and 2 are
			// username, phone and email, in the dialog's order.
			string[] Person = new string[2];

			AppLib.HapticLight();
			RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);

            Person = await Input.InputBox(Navigation, "New Contact", "Enter a username, phone number, or email address (just one is needed)", "Username", "", false, "Phone", "", false, "Email", "", false, "", -1, false, null, AppLib.ColorGet());

			// Returns only when all three fields are empty; one filled field is enough to
			// continue.
			if (String.IsNullOrEmpty(Person[0]) && String.IsNullOrEmpty(Person[1]) && String.IsNullOrEmpty(Person[2]))
			{
				return;
			}

			// Email and phone are URL-encoded; the username is sent as typed.
			List<string> ReturnA = await RestService0.Get("AppServiceLiveContact",
				"UserName=" + Person[0] +
				"&Email=" + WebUtility.UrlEncode(Person[2]) +
				"&Phone=" + WebUtility.UrlEncode(Person[1]));

			// A reply of "True" carries the user id in [1] and the name to scroll to in [2]; any
			// other first element offers an invitation using the entered phone and email; a null
			// or empty reply shows an alert.
			if (ReturnA != null && ReturnA.Count != 0)
			{
				if (ReturnA[0]== "True")
				{
					// Add To Contact List
					await AddContact(ReturnA[1]);

					// Refresh
					await ListGet("c", false);

					// Scroll to name
					ScrollNameContact(ReturnA[2]);
				} else {
					// Invitation
					NewInvite(Person[1],Person[2],"This contact hasn't signed up yet. Send an invitation?");
				}
			} else {
				await DisplayAlert("", "Unable to add", "OK");
			}
		}


		// Invite

		// Invite
		void InviteTapped(object sender, EventArgs args)
		{
			AppLib.HapticLight();
			// Switches to the new-invitation mode.
			InviteSetN();
		}

		// New Invitation
		public async void InviteSetN()
		{
			// Sets mode "n", updates the back button, awaits the invite list load, then updates
			// the labels.
			InviteF = "n";
			BackSet();
			await ListGet("i",false);
			LabelSet();
		}

		// Send Invitation
		async Task InviteSetI(bool ListGetF)
		{
			// Sets mode "i"; when ListGetF is true the contact list is forced to reload before
			// Select recomputes the buttons.
			InviteF = "i";
			BackSet();
			if (ListGetF)
			{
				RequeryF = true;
				await ListGet("c",false);
			}

			// Deselect
			Select();
		}

		// Add

		// Add Invite
		public async Task AddInvite()
		{
			// Text messages go out before server invitations. An entry with a phone number goes
			// through both paths, so it gets an SMS and a server invitation.
			if (InviteList!=null)
			{
				await AddInviteText();
				await AddInviteEmail();
			}
		}

		// Text

		// Add Text
		public async Task AddInviteText()
		{
			List<string> PhoneList = new List<string>();
			// Starts at 1 to skip the margin row; every selected entry with a non-blank phone is
			// gathered into one list for a single SMS.
			for (int i = 1; i <= InviteList.Count - 1; i++)
			{
				if (InviteList[i].SelectF && InviteList[i].Phone!=null &&InviteList[i].Phone.Trim()!="")
				{
					PhoneList.Add(InviteList[i].Phone);
				}
			}
			if (PhoneList.Count !=0)
			{
				await AddInviteText1(PhoneList);
			}
		}

		// Invite
		public async Task AddInviteText1(List<string> TextList)
		{

			// Invite
			if (await LiveLib.SendSms("\r\nShare your world.\r\n\r\nGet Windowpane for iOS at The App Store:\r\n\r\n[UrlApple]\r\n\r\nGet Windowpane for Android at The Google Play Store:\r\n\r\n[UrlGoogle]\r\n".Replace("[UrlApple]", App.UrlApple).Replace("[UrlGoogle]", App.UrlGoogle), TextList) == false)
			{
				// The placeholders are replaced with App.UrlApple and App.UrlGoogle before
				// sending; a false result from SendSms shows this alert.
				await DisplayAlert("", "Unable to send message.", "OK");
			}
		}

		// Email

		// Add Email
		public async Task AddInviteEmail()
		{
			// One server call per selected entry that has a phone or an email, awaited in turn;
			// each failure shows its own alert, so three failures give three alerts.
			for (int i = 1; i <= InviteList.Count - 1; i++)
			{
				if (InviteList[i].SelectF)
				{
					if ((InviteList[i].Phone != null && InviteList[i].Phone.Trim() != "") || (InviteList[i].Email != null && InviteList[i].Email.Trim() != ""))
					{
						await AddInviteEmail1(
							InviteList[i].Phone,
							InviteList[i].Email);
					}
				}
			}
		}

		// Invite
		public async Task AddInviteEmail1(string Phone, string Email)
		{
			RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
			// Phone and email pass through StrStrNull before encoding.
			Phone = Lib.Lib.StrStrNull(Phone);
			Email = Lib.Lib.StrStrNull(Email);
			// The display name joins settings entries [2,3] and [3,3] with a space; a null entry
			// becomes empty, leaving a leading or trailing space. The username is not encoded.
			List<string> returnA = await RestService0.Get("AppServiceLiveInvite",
				"UserId=" + App.UserId +
				"&Username=" + App.UserName +
				"&Name=" + WebUtility.UrlEncode(App.SettingsA[2, 3]?.ToString() + " " + App.SettingsA[3, 3]?.ToString()) +
				"&Phone=" + WebUtility.UrlEncode(Phone) +
				"&Email=" + WebUtility.UrlEncode(Email));
			// Only a first element of "True" counts as success; anything else, including an empty
			// reply, shows the alert.
			if (returnA == null || returnA.Count == 0 || returnA[0] != "True")
			{
				await DisplayAlert("", "Unable to send invitation", "OK");
			}
		}
	}
}
