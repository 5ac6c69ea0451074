/*
 * Shows and keeps the list of blocked users, bound to ListListView through List. ListGet loads the
 * list as XML from the REST server, falls back to the copy in Helpers.Settings.BlockList, and is
 * guarded by BlockListF. ListAdd appends a user, sorts by name and calls ListWrite, which saves
 * the XML to settings and posts it to the server. BlockListChk reads App.BlockPage0.List and
 * returns false when the given user ID is in it.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Local;
using Lib;
using RestService;

namespace Local
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BlockPage : ContentPage
	{
		// 定数

			public string BlockListF = "0";
			/// <summary>
			/// ListClear and ListGet replace this collection instead of clearing it, so
			/// ListListView.ItemsSource is reassigned after each replacement.
			/// </summary>
			public ObservableCollection<Block> List = new ObservableCollection<Block>();
			private PageLib PageLib0;

		// 起動

			public BlockPage()
			{
				InitializeComponent();

				// The null arguments fill tab slots this page does not use; 200 is the tab move
				// speed.
				PageLib0 = new PageLib(
					null, 			// なし								SourcePageName
					ListListView, 	// リスト							List
					MenuStackLayout,// メニュー							Menu
					CloseStackLayout,// メニュー閉じる					MenuClose
					BackStackLayout,// 戻る								Back
					BlurStackLayout,// アクティビティ非表示設定			Blur
					TabGrid,		// 表タブ							Tab
					null,			// なし								Tab1
					TabLabel0,		// 表タブ文字						TabLabel
					TabBoxView0,	// 表タブボタン背景					TabBoxView
					null,			// なし								TabBoxView1
					null,			// なし								TabBoxView2
					null,			// なし								TabBoxView3
					null,			// なし								TabBoxView4
					null,			// なし								TabLabel1
					null,			// なし								TabLabel2
					TabStackLayout,	// 表タブ文字スタックパネル			TabStackLayout
					200,			// 表タブ移動スピード					TabMoveSpeed
					BlurStackLayout,// バック							Back1
					App.HeightTitleTab, // ページ上のスペース					PageTopMargin
					null,			// なし								TabIndicatorPosition
					0				// なし								TabIndicatorPositionLeft
				);

			// リスト初期化

				ListListView.HasUnevenRows = true;

			// ラベルの表示文字設定

				LabelSet();

			// 最初に表示するタブ設定

				PageLib0.TabSet("0");

			// 画像のタップを可能とする設定

				ListListView.ItemAppearing += ItemAppearing;

			// データをバインドしているページでのみ宣言。ページのデータがある対象を指定。bind{}内のメソッドの引数がメソッドを実行した場所になる
				BindingContext = this;


			}

		// メニュー画面に再移動を可能にするため、OnAppearingにしている

		public async void Beg()
		{
			PageLib0.ItemAppearingF = "t";

			await ListGet();
			ListUpdate();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The iOS safe-area top inset is passed only on iOS 11 or later; otherwise -1 is
			// passed.
			App.PageOnAppearing(this, Device.RuntimePlatform == Device.iOS && Lib.Lib.VersionCompare(Xamarin.Essentials.DeviceInfo.VersionString, "11.0") >= 0 ? On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets().Top : (double)-1, null, null, null, null, null, null);
			PageLib0.OnAppearing();
		}

	// 画像のタップを可能とする設定

		public void ItemAppearing(object Sender, ItemVisibilityEventArgs e)
		{
			// The item's position in List and the value 3 are passed to PageLib0.ItemAppearing.
			int Index = List.IndexOf((Block)e.Item);
			PageLib0.ItemAppearing(Index, 3);
		}

		// タップイベントのため

			private void MenuButtonClicked(object sender, EventArgs e)
			{
				Menu.GoMenu();
			}
			private void CloseButtonClicked(object sender, EventArgs e)
			{
				Menu.GoClose();
			}
			private void BackButtonClicked(object sender, EventArgs e)
			{
				AppLib.PushBack("m");
				Menu.GoBack();
			}

	// ラベルの表示文字設定

		public void LabelSet()
		{
		}

	// ファイルにユーザーIDリスト（ブロックしている）を書き込む

		public async void ListWrite()
		{
		// ユーザーIDリスト（ブロックしている）をXML形式にしてファイル更新

			Helpers.Settings.BlockList = Lib.Lib.StrXmlObj<ObservableCollection<Block>>(List);

		// ユーザーIDリスト（ブロックしている）をXML形式にしてサーバーに更新

			try
			{
				RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);
				// Single quotes in the user ID are doubled before it goes into the query, and the
				// XML is URL-encoded into the Data field. An empty reply or a first entry other
				// than "True" shows an alert. Settings were already written, so the local copy
				// stays updated even when the post throws and the exception is swallowed.
				List<string> Res = await RestService0.Post("AppServiceSet", "<Key>" + App.KeyMethod + "</Key><Table>Users</Table><Query>User_Id='" + (App.UserId ?? "").Replace("'", "''") + "'</Query><Data>Block_List|nstring|" + WebUtility.UrlEncode(Helpers.Settings.BlockList) + "</Data>");
				if (Res.Count == 0 || Res[0] != "True") await App.Current.MainPage.DisplayAlert("", "Unable to save the block list.", "OK");
			}
			catch
			{
			}
		}

	// リスト初期化

		public void ListClear()
		{
			// ItemsSource is detached and HasUnevenRows is toggled while the collection is
			// swapped, then both are restored.
			ListListView.ItemsSource = null;
			ListListView.HasUnevenRows = false;
			List = new ObservableCollection<Block>();
			ListListView.ItemsSource = List;
			ListListView.HasUnevenRows = true;
		}

	// 表示時間表示を更新

		public void ListUpdate()
		{
			if(List != null)
			{
			// 表示時間

				foreach(var Block0 in List)
				{
					// Each entry gets a label such as "Blocked " followed by the text
					// StrDateTime.Get returns for its UpdateDate.
					Block0.UpdateDateS = "Blocked " + StrDateTime.Get(Block0.UpdateDate);
				}
			}
		}

	// リストを更新取得

		public async Task ListGet()
		{
			// After the first call sets the flag to "1", later calls return at once; nothing in
			// this page sets it back to "0".
			if(BlockListF == "1")
			{
				return;
			}
			BlockListF = "1";

			PageLib0.ListRefresh(true);
			PageLib0.ItemAppearingDir = 0;
			PageLib0.ItemAppearingF = "t";

			ListClear();

		// サーバーからユーザーIDリスト（ブロックしている）をXML形式で取得

			string List0;
			RestService.RestService RestService0 = new RestService.RestService(Constants.UrlRest);

			bool DbF = false;
			try
			{
				List<string> Res = await RestService0.Get("AppServiceGet_A", "Key=" + App.KeyMethod + "&Query=select Block_List from Users where User_Id='" + (App.UserId ?? "").Replace("'", "''") + "'&Data=Block_List|nstring&F=");
				if(Res != null && Res.Count > 0 && Res[0] == "True")
				{
					// The first separated field of Res[1] is URL-decoded, parsed into List and
					// cached in settings.
					List0 = WebUtility.UrlDecode(Lib.Lib.StrPckSep(Res[1], 0));
					List = Lib.Lib.StrObjXml<ObservableCollection<Block>>(List0);
					Helpers.Settings.BlockList = List0;
					DbF = true;
				}
			}
			catch
			{
			}

		// サーバーから情報を取得できない場合、ファイルからユーザーIDリスト（ブロックしている）をXML形式で取得

			if(!DbF && Helpers.Settings.BlockList != null && Helpers.Settings.BlockList != "")
			{
				// This runs only when the server call failed or did not answer "True", and the
				// cached XML is not empty.
				List = Lib.Lib.StrObjXml<ObservableCollection<Block>>(Helpers.Settings.BlockList);
			}

			// If neither source produced a list, ListClear supplies an empty one.
			if(List == null)
			{
				ListClear();
			}

		// リストに表示

			ListListView.HasUnevenRows = false;
			ListListView.ItemsSource = List;
			ListListView.HasUnevenRows = true;
			PageLib0.ListRefresh(false);
		}

	// リスト追加

		public void ListAdd(string UserId, string User)
		{
		// ユーザーIDがなければ終了

			if (string.IsNullOrEmpty(UserId))
			{
				return;
			}

		// リストを確認

			// リストでループ

				if (List != null)
				{
					foreach (var Block0 in List)
					{
					// ユーザーIDが存在していれば終了

						if (Block0.UserId == UserId)
						{
							return;
						}
					}
				}

		// ユーザーの画像＆文字色を取得

			var User0 = ListAddImage(User);
			// ListAddImage reuses the image and text colour of an entry with the same display
			// name; otherwise PageLib.ListAddImage1 supplies them.
			string UserInitial = AppLib.StrInitial(User);

		// 現在の表示時間として日時を取得

			DateTime UpdateDate = DateTime.Now;

		// リストに追加

			if (List.Count == 0)
			{
				// An empty list first gets a spacer row, ViewcellF "m", with a top margin of the
				// title navbar plus tab heights. Its empty User sorts before any non-empty name,
				// so it stays first.
				List.Add(new Block
				{
					ViewcellF = "m",
					User = "",
					Margin = App.HeightTitleNavbar + App.HeightTitleTab,
				});
			}

			List.Add(new Block
			{
				UserId =				UserId,
				User =					User,
				UserInitial =			UserInitial,
				Image =					User0[0],
				ImageTextcolor =		User0[1],
				UpdateDate =			UpdateDate,
				UpdateDateS =			"Blocked " + StrDateTime.Get(UpdateDate),
			});

			Lib.Lib.ObservableCollectionSort(List, (a,b) => a.User.CompareTo(b.User));

			// ListWrite is async void and is not awaited, so ListAdd returns before the server
			// post finishes.
			ListWrite();
		}

		public string[] ListAddImage(string User)
		{
			var strs = new string[2];

			if (List != null)
			{
				foreach (var Block0 in List)
				{
					if (Block0.User == User)
					{
						strs[0] = Block0.Image;
						strs[1] = Block0.ImageTextcolor;
						return strs;
					}
				}
			}
			return PageLib.ListAddImage1();
		}

	// ブロックしているかを確認

		public bool BlockListChk(string UserId)
		{
		// 前提
			ListGet();

		// リストに存在するか確認

			var List1 = App.BlockPage0.List;
			// ListGet is started but not awaited, so this reads the list as it stands now and
			// parses the settings XML when that list is missing or empty.
			if ((List1 == null || List1.Count == 0) && !string.IsNullOrEmpty(Helpers.Settings.BlockList))
			{
				List1 = Lib.Lib.StrObjXml<ObservableCollection<Block>>(Helpers.Settings.BlockList);
			}
			if (List1 != null)
			{
				foreach (var Block0 in List1)
				{
					// Entries with no user ID, such as the spacer row, never match. A match
					// returns false, meaning the user is blocked.
					if (Block0.UserId != null && Block0.UserId != "" && Block0.UserId == UserId)
					{
						return false;
					}
				}
			}
			return true;
		}

	}
}
