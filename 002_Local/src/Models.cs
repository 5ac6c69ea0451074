using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Local.Helpers;
using Xamarin.Forms;

namespace Local
{
	/// <summary>
	/// A row of the contact, follower and invite lists. SelectF and NotificationF are bound in the
	/// cells and flipped in code, so they tell the binding.
	/// </summary>
	public class Contact : INotifyPropertyChanged
	{
		bool selectF, notificationF;
		public event PropertyChangedEventHandler PropertyChanged;

		public bool SelectF { get { return selectF; } set { selectF = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectF")); } }
		public bool NotificationF { get { return notificationF; } set { notificationF = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("NotificationF")); } }
		public int Margin { get; set; }
		public string Bio { get; set; }
		public string Company { get; set; }
		public string Email { get; set; }
		public string FirstLast { get; set; }
		public string Following { get; set; }
		public string Image { get; set; }
		public string ImageTextcolor { get; set; }
		public string Location { get; set; }
		public string Name { get; set; }
		public string Phone { get; set; }
		public string Place { get; set; }
		public string School { get; set; }
		public string StatusF { get; set; }
		public string UpdateDateS { get; set; }
		public string UserGroupF { get; set; }
		public string UserId { get; set; }
		public string UserInitial { get; set; }
		public string UserName { get; set; }
		public string UserPhoto { get; set; }
		public string ViewcellF { get; set; }
		public DateTime UpdateDate { get; set; }
	}

	/// <summary>
	/// A row of the hashtag lists; SelectF is bound and flipped like Contact's.
	/// </summary>
	public class Hash : INotifyPropertyChanged
	{
		bool selectF;
		public event PropertyChangedEventHandler PropertyChanged;

		public bool SelectF { get { return selectF; } set { selectF = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectF")); } }
		public int Count { get; set; }
		public int Margin { get; set; }
		public string HashId { get; set; }
		public string Image { get; set; }
		public string ImageTextcolor { get; set; }
		public string Name { get; set; }
		public string NameInitial { get; set; }
		public string UpdateDateS { get; set; }
		public string UserId { get; set; }
		public string ViewcellF { get; set; }
		public DateTime UpdateDate { get; set; }
	}

	/// <summary>
	/// The message count last seen for each chat ("id=count|" entries in Settings): new entries go
	/// to ChatHashtable0, and after Max of them it becomes ChatHashtable1, dropping the oldest.
	/// </summary>
	public static class ChatHash
	{
		const int Max = 1000;

		/// <summary>
		/// -1 for a chat never seen.
		/// </summary>
		public static int Get(string ChatId)
		{
			var Count = Lib.Lib.StrGet("|" + Settings.ChatHashtable0 + Settings.ChatHashtable1, "|" + ChatId + "=", "|", 0);
			return Count == null ? -1 : Lib.Lib.ConvertIntString(Count);
		}

		public static void Set(string ChatId, int Count)
		{
			Settings.ChatHashtable1 = Remove(Settings.ChatHashtable1, ChatId);
			Settings.ChatHashtable0 = Remove(Settings.ChatHashtable0, ChatId) + ChatId + "=" + Count + "|";
			if (++Settings.ChatHashtableI < Max) return;
			Settings.ChatHashtable1 = Settings.ChatHashtable0;
			Settings.ChatHashtable0 = "";
			Settings.ChatHashtableI = 0;
		}

		/// <summary>
		/// The "|"-ended list without the entries of Id ("Id" or "Id=...").
		/// </summary>
		public static string Remove(string List, string Id)
		{
			return string.Concat(List.Split('|').Where(e => e != "" && e != Id && !e.StartsWith(Id + "=")).Select(e => e + "|"));
		}
	}

	/// <summary>
	/// The messages liked on this phone ("id|" entries in Settings), kept like ChatHash.
	/// </summary>
	public static class Like
	{
		const int Max = 1000;

		public static bool Get(string MessageId)
		{
			return ("|" + Settings.LikeHashSet0 + Settings.LikeHashSet1).Contains("|" + MessageId + "|");
		}

		public static void Set(string MessageId, bool LikeF)
		{
			Settings.LikeHashSet1 = ChatHash.Remove(Settings.LikeHashSet1, MessageId);
			Settings.LikeHashSet0 = ChatHash.Remove(Settings.LikeHashSet0, MessageId) + (LikeF ? MessageId + "|" : "");
			if (!LikeF || ++Settings.LikeHashSetI < Max) return;
			Settings.LikeHashSet1 = Settings.LikeHashSet0;
			Settings.LikeHashSet0 = "";
			Settings.LikeHashSetI = 0;
		}
	}

	/// <summary>
	/// Saves a downloaded stream recording: to the Downloads folder, on iOS to the app's own folder.
	/// </summary>
	public static class FileSave
	{
		static readonly HttpClient Client = new HttpClient();

		/// <summary>
		/// The file's bytes, or null when it cannot be had.
		/// </summary>
		public static async Task<byte[]> Download(string Uri)
		{
			try
			{
				return await Client.GetByteArrayAsync(Uri);
			}
			catch
			{
				return null;
			}
		}

		public static void Save(string FileName, byte[] Data)
		{
			var Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Device.RuntimePlatform == Device.iOS ? "" : "Downloads");
			Directory.CreateDirectory(Folder);
			File.WriteAllBytes(Path.Combine(Folder, FileName), Data);
		}
	}

	public class CenterLabel : Label
	{
		/// <summary>
		/// A label whose text stands in its middle, as on the round buttons.
		/// </summary>
		public CenterLabel()
		{
			HorizontalTextAlignment = TextAlignment.Center;
			VerticalTextAlignment = TextAlignment.Center;
		}
	}

	/// <summary>
	/// The entry and picker of the input boxes (their platform renderers draw them borderless).
	/// </summary>
	public class EntryB : Entry
	{
	}

	public class PickerB : Picker
	{
	}
}

namespace Plugin_iOSEditorExtensions
{
	/// <summary>
	/// The message editor of MainPage (its iOS renderer draws it borderless).
	/// </summary>
	public class EditorB : Xamarin.Forms.Editor
	{
	}
}
