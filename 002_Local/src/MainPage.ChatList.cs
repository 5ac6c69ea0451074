/*
 * Loads chat messages from a marker-delimited string into the bindable ChatList that backs
 * ChatListView. LocalChatListGet parses only entries not yet shown and passes each to ChatListAdd.
 * ChatListAdd filters empty messages and builds the location and date caption. It reuses a
 * sender's image and colour through ChatListGetAddImage and inserts a spacer row first when the
 * list is empty. ChatListClear and ChatListScrollBottom manage the same collection, so the spacer
 * row and the ItemAppearingF flag are shared state across all four.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Settings;
using Lib;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

namespace Local
{
	public partial class MainPage : ContentPage
	{
		public async Task<string> LocalChatListGet(string ChatId, string Chat)
		{
			try
			{
				double Latitude = 0;
				double Longitude = 0;
				// Starts at -1 so that after counting it is the zero-based index of the last shown
				// message, e.g. a spacer plus three messages gives 2.
				int Count = -1;
				string Link = null;
				string w = "";
				string InOut = "i";
				string Distance = null;
				Position mylocation = null;
				ItemAppearingDir = 0;
				mylocation = await App.Location0.PositionSet("m");

				string M = Chat;
				int n = Lib.Lib.StrCount(M, "[beg]");
				if (ChatList != null)
				{
					foreach (Message cell in ChatList)
					{
						// Skips the spacer row that ChatListAdd inserts and rows that are both
						// "Note" and NoteF, so that only rows that came from the chat string are
						// counted.
						if ((cell.UserName == "Note" && cell.NoteF)) continue;
						if (cell.ViewcellF != "m")
							Count = Count + 1;
					}
				}
				// If the string holds no more entries than are shown, e.g. 2 "[beg]" markers
				// against Count 2, the list is rebuilt from scratch.
				if (n <= Count)
				{
					ChatListClear();
					Count = -1;
				}
				if (Count >= 0)
				{
					// M becomes whatever StrGet returns for the "[end]" marker at index Count, and
					// parsing then runs on that result. A null result ends the method.
					M = Lib.Lib.StrGet(M, "[end]", null, Count);
				}
				if (M == null) return null;
				int i = 0;
				// Each pass reads the i-th value of every field pair [bK]/[eK]. The first missing
				// field stops the loop, so a partly written trailing entry is never added.
				while(true)
				{
					string UserName0 = Lib.Lib.StrGet(M, "[b0]", "[e0]", i);
					if (UserName0 == null) break;
					string UserId0 = Lib.Lib.StrGet(M, "[b1]", "[e1]", i);
					if (UserId0 == null) break;
					string UserPhoto0 = Lib.Lib.StrGet(M, "[b2]", "[e2]", i);
					if (UserPhoto0 == null) break;
					string MessageId0 = Lib.Lib.StrGet(M, "[b3]", "[e3]", i);
					if (MessageId0 == null) break;
					string UpdateDate0 = Lib.Lib.StrGet(M, "[b4]", "[e4]", i);
					if (UpdateDate0 == null) break;
					string La = Lib.Lib.StrGet(M, "[b5]", "[e5]", i);
					if (La == null) break;
					string Lo = Lib.Lib.StrGet(M, "[b6]", "[e6]", i);
					if (Lo == null) break;
					string Note0 = Lib.Lib.StrGet(M, "[b7]", "[e7]", i);
					if (Note0 == null) break;
					string ImageFile0 = Lib.Lib.StrGet(M, "[b8]", "[e8]", i);
					if (ImageFile0 == null) break;
					string Text0 = Lib.Lib.StrGet(M, "[b9]", "[e9]", i);
					if (Text0 == null) break;
					string CountLike0 = Lib.Lib.StrGet(M, "[b10]", "[e10]", i);
					if (CountLike0 == null) break;
					string CountView0 = Lib.Lib.StrGet(M, "[b11]", "[e11]", i);
					if (CountView0 == null) break;

					Distance = "";
					// A distance is shown only when both the device position and the message
					// coordinates are present and the device position is not zero. Otherwise w is
					// "n" and the caption is empty.
					if (mylocation != null && mylocation.Latitude != 0 && mylocation.Longitude != 0 && La != null && La != "" && Lo != null && Lo != "")
					{
						Latitude = Convert.ToDouble(La);
						Longitude = Convert.ToDouble(Lo);
						string LocationF0 = "";
						if (LocationF0 != "")
						{
							w = "p";
							Distance = LocationF0 + ", ";
						}
						else
							w = "l";
						Distance = Distance + Location.DistanceString(Location.DistanceGet(mylocation.Latitude, mylocation.Longitude, Convert.ToDouble(Latitude), Convert.ToDouble(Longitude)),"a");
					}
					else
					{
						w = "n";
						Distance = "";
					}

					// Messages whose user name matches the app's user are marked outgoing ("o").
					// All others are marked incoming.
					if (UserName0 == App.UserName)
						InOut = "o";
					else
						InOut = "i";
					await ChatListAdd(InOut, ChatId, UserId0, UserName0, UserPhoto0, MessageId0, Text0, Lib.Lib.ConvertDateTimeString(UpdateDate0), Distance, w, Latitude, Longitude, Note0, Link, Link, false, ImageFile0, null, Like.Get(MessageId0), Lib.Lib.ConvertIntString(CountLike0), Lib.Lib.ConvertIntString(CountView0));
					i = i + 1;
				}
				// Runs only after a full parse. Any exception skips it and is swallowed, and the
				// method always returns null.
				LocalChatListRemove();
			}
			catch (Exception ex)
			{
			}
			return null;
		}

		public void ChatListScrollBottom()
		{
			ItemAppearingF = "t";
			if (ChatList.Count > 0)
			{
				var Target = ChatList[ChatList.Count - 1];
				try
				{
					// Scrolling is posted to the main thread, so the call may come from any
					// thread.
					Device.BeginInvokeOnMainThread(() =>
					{
						ChatListView.ScrollTo(Target, ScrollToPosition.Center, true);
					});
				}
				catch { }
			}
		}

		public void ChatListClear()
		{
			// On iOS a new collection is bound, with HasUnevenRows toggled around the rebind,
			// instead of clearing the existing one.
			if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
			{
				ChatListView.ItemsSource = null;
				ChatListView.HasUnevenRows = false;
				ChatList = new ObservableCollection<Message>();
				ChatListView.ItemsSource = ChatList;
				ChatListView.HasUnevenRows = true;
			}
			else
				ChatList.Clear();
		}

		public async Task ChatListAdd (string InOut, string ChatId, string UserId, string UserName, string UserPhoto, string MessageId, string Text, DateTime UpdateDate, string Location, string LocationF, double Latitude, double Longitude, string Note, string Link, string LinkText, bool NoteF, string ImageFile, byte[] ImageByte, bool LikeF, int CountLike, int CountView)
		{
			string UserInitial = null;
			string TLocation = "";
			// Messages stamped more than 15 seconds before now count as old. Old messages get
			// their date appended to the caption, and only newer ones wait for their image upload.
			DateTime NowLocalDate = System.DateTime.Now - new System.TimeSpan(0, 0, 0, 15);
			string[] A = new string[2];
			// Rows without a user name, or with no text, image file or image bytes, are dropped
			// silently.
			if (string.IsNullOrWhiteSpace(UserName) || (string.IsNullOrWhiteSpace(Text) && string.IsNullOrWhiteSpace(ImageFile) && ImageByte == null)) return;

			UpdateDate = Lib.Lib.DateTimeLocalUtc(UpdateDate);
			A = ChatListGetAddImage(UserName);
			UserInitial = AppLib.StrInitial(UserName);
			if (Location != null && Location != "") TLocation = Location;
			else TLocation = "";
			if (App.App0 == "Local")
			{
				if (UpdateDate < NowLocalDate) TLocation = TLocation + (TLocation != "" ? ", " : "") + Lib.StrDateTime.Get(UpdateDate);
			}
			if (ImageFile != null && ImageFile != "" && ImageByte == null)
			{
				if (UpdateDate > NowLocalDate)
				{
					string url = Constants.UrlAwsFile + "/" + ImageFile;
					// Checks the file up to 15 times, one second apart, so the row is added up to
					// about 15 seconds later; the UI thread is not held meanwhile.
					for (int i = 0; i < 15; i++)
					{
						if (await Task.Run(() => Lib.Lib.HttpExist(url))) break;
						await Task.Delay(1000);
					}
				}
			}
			ItemAppearingF = "t";
			// The first row is always a spacer sized to the title bars (ViewcellF "m"), which the
			// counting in LocalChatListGet ignores.
			if (ChatList.Count == 0) ChatList.Add(new Message { ViewcellF = "m", Margin = App.HeightTitleWeegy + App.HeightTitleTitle });
			ChatList.Add(new Message { InOut = InOut, ChatId = ChatId, UserId = UserId, UserName = UserName, UserInitial = UserInitial, UserPhoto = UserPhoto, MessageId = MessageId, Text = Text, UpdateDate = UpdateDate, Location = TLocation, LocationF = LocationF, Latitude = Latitude, Longitude = Longitude, Note = Note, Link = Link == null ? "" : Link, LinkText = LinkText == null ? "" : LinkText, NoteF = NoteF, UserImage = A[0], UserTextcolor = A[1], ImageFile = ImageFile, ImageByte = ImageByte, LikeF = LikeF, CountLike = CountLike, CountView = CountView });
		}

		/// <summary>
		/// Returns the image and text colour of the first row by the same sender, treating "Note"
		/// as "Weegy", so that one sender keeps one look. Unknown senders get a new pair from
		/// PageLib.ListAddImage1.
		/// </summary>
		public string[] ChatListGetAddImage(string User)
		{
			string B;
			string[] A = new string[2];
			if (User == "Note") User = "Weegy";
			if (ChatList != null)
			{
				foreach (Message cell in ChatList)
				{
					if (cell.UserName == "Note") B = "Weegy"; else B = cell.UserName;
					if (B == User)
					{
						A[0] = cell.UserImage;
						A[1] = cell.UserTextcolor;
						return A;
					}
				}
			}
			A = PageLib.ListAddImage1();
			return A;
		}
	}
}
