using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Local
{
	public static class AppLib
	{
		/// <summary>
		/// The theme colours the branding cycles through (ColorSet), as RGB.
		/// </summary>
		static readonly int[] ColorA = { 0x00D221, 0x68217A, 0xACB500, 0xE51A83 };
		static int ColorI;
		/// <summary>
		/// Back stack of one-letter codes that Menu.GoBack reads; PushBackI is its top index, -1
		/// when empty.
		/// </summary>
		static readonly List<string> BackA = new List<string>();
		static readonly List<Image> WaitA = new List<Image>();
		public static bool KeyboardRendererF = true;
		public static string ReturnString0;

		public static int PushBackI => BackA.Count - 1;
		public static int MetricDisplayWidth => (int)Device.Info.ScaledScreenSize.Width;
		public static int MetricDisplayHeight => (int)Device.Info.ScaledScreenSize.Height;
		public static int MetricDisplayWidthPixel => (int)Device.Info.PixelScreenSize.Width;
		public static int MetricDisplayHeightPixel => (int)Device.Info.PixelScreenSize.Height;
		public static double MetricDisplayRatio => (double)MetricDisplayHeightPixel / MetricDisplayWidthPixel;

		/// <summary>
		/// Pixels of Dp density-independent units at this screen's density; ConvertDpPx the reverse.
		/// </summary>
		public static int ConvertPxDp(int Dp) => (int)(Dp * Device.Info.ScalingFactor);
		public static int ConvertDpPx(int Px) => (int)(Px / Device.Info.ScalingFactor);

		public static void PushBack(string F)
		{
			BackA.Add(F);
		}

		/// <summary>
		/// With RepeatF false, a code already on top is not pushed again (PushBack1).
		/// </summary>
		public static void PushBack(string F, bool RepeatF)
		{
			if (RepeatF) PushBack(F);
			else PushBack1(F);
		}

		/// <summary>
		/// Like PushBack, but a code already on top is not pushed again.
		/// </summary>
		public static void PushBack1(string F)
		{
			if (PopBackChk() != F) BackA.Add(F);
		}

		public static string PopBack()
		{
			var F = PopBackChk();
			if (BackA.Count > 0) BackA.RemoveAt(PushBackI);
			return F;
		}

		public static string PopBackChk()
		{
			return BackA.Count > 0 ? BackA[PushBackI] : "";
		}

		public static void PopBackAll()
		{
			BackA.Clear();
		}

		/// <summary>
		/// Menu when nothing is on the back stack, else Close and Back.
		/// </summary>
		public static void BackSet(StackLayout Menu, StackLayout Close, StackLayout Back)
		{
			Menu.IsVisible = PushBackI == -1;
			Close.IsVisible = Back.IsVisible = PushBackI != -1;
		}

		public static void PushWait(Image WaitImage, string ModeF)
		{
			WaitImage.IsVisible = true;
			WaitA.Add(WaitImage);
		}

		public static void PopWaitAll()
		{
			foreach (var Image0 in WaitA) Image0.IsVisible = false;
			WaitA.Clear();
		}

		public static System.Drawing.Color ColorGet()
		{
			return System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb(ColorA[ColorI]));
		}

		/// <summary>
		/// The theme colour Adj places further on.
		/// </summary>
		public static Color ColorGetAdj(int Adj = 1)
		{
			return Color.FromHex(ColorA[(ColorI + Adj) % ColorA.Length].ToString("X6"));
		}

		/// <summary>
		/// The theme colour made Percent lighter (or darker when negative).
		/// </summary>
		public static Color ColorGetAdj1(int Percent)
		{
			return ((Color)ColorGet()).AddLuminosity(Percent / 100.0);
		}

		public static void ColorSet()
		{
			ColorI = (ColorI + 1) % ColorA.Length;
		}

		/// <summary>
		/// Adds the translucent backing of a page header, Height high; Style is the header style
		/// picked in Settings (the iOS blur: 0 none, 1 extra light, 2 light, 3 dark).
		/// </summary>
		public static void BlurStackLayoutAdd(StackLayout StackLayout0, int Height, string Style)
		{
			var BoxView0 = new BoxView { HeightRequest = Height, BackgroundColor = Color.FromRgba(1.0, 1.0, 1.0, 0.9) };
			BoxView0.On<iOS>().UseBlurEffect((BlurEffectStyle)Lib.Lib.ConvertIntString(Style));
			StackLayout0.Children.Add(BoxView0);
		}

		public static void ButtonDisable(Button Button0)
		{
			Button0.IsEnabled = false;
			Button0.Opacity = 0.5;
		}

		public static void ButtonEnable(Button Button0)
		{
			Button0.IsEnabled = true;
			Button0.Opacity = 1;
		}

		public static bool ConnectionChk()
		{
			return NetworkInterface.GetIsNetworkAvailable();
		}

		/// <summary>
		/// The kind of the first working network connection, e.g. "Wireless80211", or "None".
		/// </summary>
		public static string ConnectionType()
		{
			return NetworkInterface.GetAllNetworkInterfaces()
				.Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				.Select(n => n.NetworkInterfaceType.ToString()).FirstOrDefault() ?? "None";
		}

		/// <summary>
		/// Fills column 3 of the rows of A (column 1 the column name, column 2 its type) from the
		/// row of Table that Where selects; true when there was one.
		/// </summary>
		public static async Task<bool> Get(object[,] A, string Table, string Where)
		{
			var Columns = string.Join(",", Enumerable.Range(0, A.GetLength(0)).Select(i => A[i, 1]));
			var ReturnA = await new RestService.RestService(Constants.UrlRest).Get("AppServiceGet_A", "Key=" + App.KeyMethod +
				"&Query=" + WebUtility.UrlEncode(Lib.Lib.SqlNolock("select " + Columns + " from " + Table + " where " + Where)) +
				"&Data=" + Lib.Lib.StrListColTyp(A) + "&F=e");
			return ReturnA.Count > 1 && ReturnA[0] == "True" && GetSet(A, ReturnA[1]);
		}

		/// <summary>
		/// Column 3 of the rows of A from the first row of a row set, nstring values URL-decoded as
		/// they were sent.
		/// </summary>
		public static bool GetSet(object[,] A, string Data)
		{
			for (int i = 0; i < A.GetLength(0); i++)
			{
				var V = Lib.Lib.StrPckSep(Data, i);
				A[i, 3] = (string)A[i, 2] == "nstring" ? WebUtility.UrlDecode(V) : V;
			}
			return true;
		}

		public static void HapticLight()
		{
			DependencyService.Get<Interface0>().HapticLight();
		}

		public static void OpenUri(string Uri)
		{
			Device.OpenUri(new Uri(Uri));
		}

		/// <summary>
		/// The initial shown on an avatar: "alice" gives "A".
		/// </summary>
		public static string StrInitial(string Name)
		{
			return string.IsNullOrWhiteSpace(Name) ? "" : Name.Trim().Substring(0, 1).ToUpper();
		}

		/// <summary>
		/// The text of a CenterLabel button.
		/// </summary>
		public static string StrLabel(string Text)
		{
			return Text;
		}
	}
}
