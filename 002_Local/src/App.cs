using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Timers;
using Local.Helpers;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Local
{
	public class App : Xamarin.Forms.Application
	{
		public static bool DebugF, TestF, DelayF, LoginF, PermissionF, NewEventF, NewMainF, NewNoteF, CameraBegF;
		public static int AdminLevel, UserLevel, UserLevel1, GoF1 = -1, CameraBegI;
		public static string App0 = "Local", BackF = "0", GoF = "", UserId = "", UserName = "", UserPhoto = "", Password = "", Company = "";
		/// <summary>
		/// A tapped push notification: NotificationReceivedOpenedF "o" and the chat id it opens.
		/// </summary>
		public static string NotificationReceivedOpenedF = "", NotificationData = "";
		/// <summary>
		/// The Key of the generic SQL methods and the purchase payload; a placeholder like
		/// Constants.KeyService.
		/// </summary>
		public static string KeyMethod = "YOUR_METHOD_KEY";
		public static string Build = typeof(App).Assembly.GetName().Version.ToString();
		public static string UrlApple = "https://share.example/ios", UrlGoogle = "https://share.example/android";

		public static readonly Color ColorApp = Color.FromHex("00D201"), ColorButtonGrayMedium = Color.FromHex("C0C0C0"), ColorGreen = Color.FromHex("53B50A"), ColorWhite = Color.White;
		public static readonly System.Drawing.Color ColorGrayLight = System.Drawing.Color.FromArgb(248, 248, 248), ColorGrayMedium = System.Drawing.Color.FromArgb(232, 232, 232);
		public static double ColorInterval = 5000;

		/// <summary>
		/// Heights of the header rows (title bar, tab strip, MainPage's logo and title rows) and of
		/// the tab bar at the foot of the pages.
		/// </summary>
		public const int HeightTitleNavbar = 50, HeightTitleTab = 40, HeightTitleLanberix = 40, HeightTitleWeegy = HeightTitleLanberix, HeightTitleTitle = 40, HeightTabbar = 42;
		/// <summary>
		/// Top is the inset above the page (status bar, notch); the tab bar sits in a row of height 0
		/// at the foot of the page and is lifted by BottomMargin into view.
		/// </summary>
		public static double Top, BottomMargin = -HeightTabbar;
		/// <summary>
		/// The stream screen's top inset, in dp and in px, and the sizes of its overlay in px (DimA),
		/// a row per item: 0 date header, 1 counters, 2 user block, 3 play icon, 4 record badge,
		/// 5 live icon, 6 ad (columns 0 and 1 its close image). Columns: left, right and top margin
		/// in a tile (0-2) and on a full page (3-5), width (6; the header's is the screen's less
		/// it) and height (7).
		/// </summary>
		public static double TopStream, TopPx;
		public static int[,] DimA = new int[7, 8];
		static readonly int[,] DimDp =
		{
			{ 0, 0, 0, 12, 0, 60, 24, 20 },
			{ 4, 0, 4, 12, 0, 84, 0, 24 },
			{ 4, 0, 0, 12, 0, 0, 24, 60 },
			{ 0, 4, 4, 0, 12, 60, 24, 24 },
			{ 0, 4, 32, 0, 12, 90, 40, 16 },
			{ 0, 0, 0, 0, 0, 0, 28, 16 },
			{ 24, 24, 0, 0, 0, 0, 300, 250 }
		};
		public const double SizeImageWidthSmall = 384, SizeUserPhotoWidthLarge = 384, SizeUserPhotoWidthSmall = 96;

		/// <summary>
		/// The signed-in user's Users row, as { index, column, type, value, 1, 1, "" }.
		/// </summary>
		public static object[,] SettingsA =
		{
			{ 0, "User0", "string", "", 1, 1, "" },
			{ 1, "Password", "string", "", 1, 1, "" },
			{ 2, "First_Name", "string", "", 1, 1, "" },
			{ 3, "Last_Name", "string", "", 1, 1, "" },
			{ 4, "Phone", "string", "", 1, 1, "" },
			{ 5, "Email", "string", "", 1, 1, "" },
			{ 6, "Notch", "string", "", 1, 1, "" },
			{ 7, "Count_View", "int32", "", 1, 1, "" },
			{ 8, "Count_Live", "int32", "", 1, 1, "" },
			{ 9, "Followers", "int32", "", 1, 1, "" },
			{ 10, "Following", "int32", "", 1, 1, "" },
			{ 11, "Count_flower_Receive", "int32", "", 1, 1, "" },
			{ 12, "Company", "string", "", 1, 1, "" },
			{ 13, "School", "string", "", 1, 1, "" },
			{ 14, "City", "string", "", 1, 1, "" },
			{ 15, "State", "string", "", 1, 1, "" },
			{ 16, "Country", "string", "", 1, 1, "" },
			{ 17, "Bio", "nstring", "", 1, 1, "" },
			{ 18, "Settings_Image_0", "string", "", 1, 1, "" },
			{ 19, "Settings_Image_1", "string", "", 1, 1, "" },
			{ 20, "Count_Invite", "int32", "", 1, 1, "" },
			{ 21, "Header_Style", "string", "", 1, 1, "" },
			{ 22, "Footer_Style", "string", "", 1, 1, "" },
			{ 23, "Footer_Hide", "string", "", 1, 1, "" },
			{ 24, "Count_Heart_Receive", "int32", "", 1, 1, "" },
			{ 25, "Count_Heart_Buy", "int32", "", 1, 1, "" },
			{ 26, "Count_Heart_Sell", "int32", "", 1, 1, "" },
			{ 27, "Count_Heart_Net", "int32", "", 1, 1, "" },
			{ 28, "Count_Heart_Send", "int32", "", 1, 1, "" },
			{ 29, "Heart_Redeem", "string", "", 1, 1, "" },
			{ 30, "Paypal", "string", "", 1, 1, "" },
			{ 31, "Phone_Verified", "string", "", 1, 1, "" }
		};

		public static MenuMaster MenuMaster0;
		public static Menu Menu0;
		public static MainCarousel MainCarousel0;
		public static ProfileCarousel ProfileCarousel0;
		public static StreamPage StreamPage0;
		public static SnapshotPage SnapshotPage0;
		public static NotePage NotePage0;
		public static PlacePage PlacePage0;
		public static ProfilePage ProfilePage0, ProfilePage1, ProfilePage2;
		public static MainPage MainPage0, MainPageModal;
		public static SettingsPage SettingsPage0;
		public static BlockPage BlockPage0;
		public static PermissionPage PermissionPage0;
		public static Xamarin.Forms.Page LoginPage0, SignupPage0, AboutPage0;
		public static Location Location0 = new Location();

		static readonly List<Xamarin.Forms.VisualElement> ColorList = new List<Xamarin.Forms.VisualElement>();
		static Timer ColorTimer;

		public App()
		{
			// Menu subscribes to MenuMaster0's list, so it is made first and shown as the menu.
			MenuMaster0 = new MenuMaster();
			Menu0 = new Menu { Master = MenuMaster0 };
			MainCarousel0 = new MainCarousel();
			StreamPage0 = (StreamPage)MainCarousel0.Children[0];
			NotePage0 = (NotePage)MainCarousel0.Children[1];
			PlacePage0 = (PlacePage)MainCarousel0.Children[2];
			ProfilePage0 = (ProfilePage)MainCarousel0.Children[3];
			ProfileCarousel0 = new ProfileCarousel();
			SnapshotPage0 = (SnapshotPage)ProfileCarousel0.Children[0];
			ProfilePage1 = (ProfilePage)ProfileCarousel0.Children[1];
			MainPage0 = new MainPage();
			SettingsPage0 = new SettingsPage();
			BlockPage0 = new BlockPage();
			PermissionPage0 = new PermissionPage();
			LoginPage0 = new LoginPage(false);
			SignupPage0 = new LoginPage(true);
			AboutPage0 = new AboutPage();
			Menu0.Detail = MainCarousel0;
			MainPage = Menu0;
		}

		/// <summary>
		/// Loads what the lists need, signs in the stored user, then opens the first page (the live
		/// stream screen) through Menu.GoF.
		/// </summary>
		protected override async void OnStart()
		{
			if (Settings.InstallDate == DateTime.MinValue) Settings.InstallDate = DateTime.UtcNow;
			await LiveLib.ServerGet(1);
			await LiveLib.TipGet();
			await LiveLib.Hash1Get();
			if (Settings.User0 != "" && Settings.Password != "") await Login(Settings.User0, Settings.Password);
			DelayF = true;
			Menu.GoF();
		}

		/// <summary>
		/// Signs in, or with an Email signs up, through the service. On success the user is kept in
		/// Settings, the Users row read with it fills SettingsA, and null is returned; else the
		/// service's message.
		/// </summary>
		public static async Task<string> Login(string User0, string Password, string Email = null)
		{
			var ReturnA = await new RestService.RestService(Constants.UrlRest).Get(Email == null ? "AppServiceLiveUserLogin" : "AppServiceLiveUserSignup",
				"User0=" + WebUtility.UrlEncode(User0) + "&Password=" + WebUtility.UrlEncode(Password) + (Email == null ? "" : "&Email=" + WebUtility.UrlEncode(Email)) +
				"&FcmToken=" + WebUtility.UrlEncode(CrossFirebasePushNotification.Current.Token) + "&Data=" + Lib.Lib.StrListColTyp(SettingsA));
			if (ReturnA.Count < 7 || ReturnA[0] != "True") return ReturnA.Count > 1 ? ReturnA[1] : "Connection error";
			Settings.User0 = UserName = User0;
			Settings.Password = App.Password = Password;
			Settings.UserId = UserId = ReturnA[1];
			Settings.Cookie = ReturnA[2];
			AdminLevel = Lib.Lib.ConvertIntString(ReturnA[3]);
			UserLevel = Lib.Lib.ConvertIntString(ReturnA[4]);
			UserLevel1 = Lib.Lib.ConvertIntString(ReturnA[5]);
			AppLib.GetSet(SettingsA, ReturnA[6]);
			UserPhoto = (string)SettingsA[19, 3];
			Company = LiveLib.UserCompany((string)SettingsA[12, 3], (string)SettingsA[13, 3], (string)SettingsA[14, 3], (string)SettingsA[15, 3], (string)SettingsA[16, 3]);
			LoginF = true;
			_ = LiveLib.DeviceSet(UserId);
			return null;
		}

		/// <summary>
		/// Ends the signed-in user's session at logout: the stored id and cookie, the levels, the
		/// profile values and the lists kept for that user.
		/// </summary>
		public static void AppEnd()
		{
			Settings.UserId = Settings.Cookie = Settings.BlockList = "";
			AdminLevel = UserLevel = UserLevel1 = 0;
			for (int i = 0; i < SettingsA.GetLength(0); i++) SettingsA[i, 3] = "";
			UserPhoto = Company = "";
			BlockPage0.BlockListF = PlacePage0.ContactListF = PlacePage0.FollowerListF = PlacePage0.HashListF = "0";
		}

		/// <summary>
		/// Colours a page's branding (logo, app button, main button) with the theme colour, which
		/// ColorStart then keeps changing.
		/// </summary>
		public static void PageBeg(ContentPage page, Image logo, View labelPageEntry = null, Button buttonBeg = null)
		{
			ColorList.AddRange(new Xamarin.Forms.VisualElement[] { logo, labelPageEntry, buttonBeg }.Where(v => v != null));
			ColorPaint();
		}

		static void ColorPaint()
		{
			foreach (var Element0 in ColorList) Element0.BackgroundColor = AppLib.ColorGet();
		}

		/// <summary>
		/// While a list page shows, the theme colour moves on every ColorInterval ms.
		/// </summary>
		public static void ColorStart()
		{
			if (ColorTimer == null)
			{
				ColorTimer = new Timer(ColorInterval);
				ColorTimer.Elapsed += (s, e) => Device.BeginInvokeOnMainThread(() => { AppLib.ColorSet(); ColorPaint(); });
			}
			ColorTimer.Start();
		}

		public static void ColorStop()
		{
			ColorTimer?.Stop();
		}

		/// <summary>
		/// Sets the page's top inset (the iOS safe area, else the Notch setting), its badges, the tab
		/// bar's style and a hidden wait image. True when the page is the one on screen.
		/// </summary>
		public static bool PageOnAppearing(Xamarin.Forms.Page page, double safeAreaTop, Image newMainImage = null, Image newNoteImage = null, Image newEventImage = null, Grid tabbarGrid = null, Grid entryGrid = null, Image waitImage = null)
		{
			Top = safeAreaTop != -1 ? safeAreaTop : (string)SettingsA[6, 3] == "1" ? 30 : 0;
			if (newMainImage != null) newMainImage.IsVisible = NewMainF;
			if (newNoteImage != null) newNoteImage.IsVisible = NewNoteF;
			if (newEventImage != null) newEventImage.IsVisible = NewEventF;
			if (waitImage != null) waitImage.IsVisible = false;
			if (tabbarGrid != null)
			{
				tabbarGrid.BackgroundColor = Color.FromRgba(1.0, 1.0, 1.0, 0.9);
				tabbarGrid.On<iOS>().UseBlurEffect((BlurEffectStyle)Lib.Lib.ConvertIntString((string)SettingsA[22, 3]));
				Tabbar(true, tabbarGrid, entryGrid);
			}
			var ModalStack = Menu0?.Detail?.Navigation.ModalStack;
			var Shown = ModalStack?.Count > 0 ? ModalStack.Last() : Menu0?.Detail;
			return page == (Shown is CarouselPage Carousel ? Carousel.CurrentPage : Shown);
		}

		/// <summary>
		/// The stream screen's PageOnAppearing: its top inset (the safe area, else the Notch
		/// setting) and the overlay sizes at this screen's density.
		/// </summary>
		public static void PageOnAppearingStream(int safeAreaTop)
		{
			TopStream = safeAreaTop > 0 ? safeAreaTop : (string)SettingsA[6, 3] == "1" ? 30 : 0;
			TopPx = AppLib.ConvertPxDp((int)TopStream);
			for (int i = 0; i < DimA.GetLength(0); i++)
				for (int j = 0; j < DimA.GetLength(1); j++) DimA[i, j] = AppLib.ConvertPxDp(DimDp[i, j]);
		}

		/// <summary>
		/// Shows the tab bar (and the entry above it), or slides them down out of view while the
		/// list scrolls when the Footer Hide setting is on.
		/// </summary>
		public static void Tabbar(bool show, Grid tabbarGrid, Grid entryGrid = null)
		{
			if (!show && (string)SettingsA[23, 3] != "1") return;
			tabbarGrid.TranslateTo(0, show ? 0 : HeightTabbar, 100);
			entryGrid?.TranslateTo(0, show ? 0 : HeightTabbar, 100);
		}
	}
}
