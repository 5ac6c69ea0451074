using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Timers;
using System.Xml.Serialization;

namespace Lib
{
	public static class Lib
	{
		static readonly HttpClient Client = new HttpClient();
		static Timer Timer0;

		/// <summary>
		/// The text of each &lt;string&gt; item of an asmx string[] reply (GET or SOAP), in order; an
		/// empty or nil item gives "". The reply was entity-decoded before, so items may hold markup
		/// and are cut out as text rather than parsed as XML.
		/// </summary>
		public static List<string> StrListXml(string Xml)
		{
			return Regex.Matches(Xml, @"<string(?:\s[^>]*?)?(?:/>|>(.*?)</string>)", RegexOptions.Singleline)
				.Cast<Match>().Select(m => m.Groups[1].Value).ToList();
		}

		/// <summary>
		/// Text after the Index-th (from 0) Beg up to the next End, or to the end when End is null;
		/// null when either is missing.
		/// </summary>
		public static string StrGet(string S, string Beg, string End, int Index)
		{
			if (S == null) return null;
			int i = 0;
			for (int n = 0; n <= Index; n++)
			{
				i = S.IndexOf(Beg, i, StringComparison.Ordinal);
				if (i < 0) return null;
				i += Beg.Length;
			}
			if (End == null) return S.Substring(i);
			int j = S.IndexOf(End, i, StringComparison.Ordinal);
			return j < 0 ? null : S.Substring(i, j - i);
		}

		public static int StrCount(string S, string Sub)
		{
			return (S.Length - S.Replace(Sub, "").Length) / Sub.Length;
		}

		/// <summary>
		/// Field Col of a pipe-separated string: ("a|b|c", 1) gives "b"; "" past the end.
		/// </summary>
		public static string StrPck(string Data, int Col)
		{
			var A = (Data ?? "").Split('|');
			return Col < A.Length ? A[Col] : "";
		}

		/// <summary>
		/// Column Col of the first row of a row set ("[r]" between rows, "[c]" between columns).
		/// </summary>
		public static string StrPckSep(string Data, int Col)
		{
			var A = Data.Split(new[] { "[r]" }, StringSplitOptions.None)[0].Split(new[] { "[c]" }, StringSplitOptions.None);
			return Col < A.Length ? A[Col] : "";
		}

		/// <summary>
		/// Rows of { index, column, type, value, ... } as "Column|type|value|..."; nstring values are
		/// URL-encoded, as the callers of AppServiceSet send them.
		/// </summary>
		public static string StrListColTypVal(object[,] A)
		{
			var L = new List<string>();
			for (int i = 0; i < A.GetLength(0); i++)
			{
				var V = (string)A[i, 3] ?? "";
				L.Add(A[i, 1] + "|" + A[i, 2] + "|" + ((string)A[i, 2] == "nstring" ? WebUtility.UrlEncode(V) : V));
			}
			return string.Join("|", L);
		}

		/// <summary>
		/// Rows of { index, column, type, ... } as "Column|type|...", the Data of a read.
		/// </summary>
		public static string StrListColTyp(object[,] A)
		{
			return string.Join("|", Enumerable.Range(0, A.GetLength(0)).Select(i => A[i, 1] + "|" + A[i, 2]));
		}

		/// <summary>
		/// Joins the non-blank parts, e.g. ("Paris", "", "France") gives "Paris, France".
		/// </summary>
		public static string StrSep(string A, string B, string C, string Sep = ", ")
		{
			return string.Join(Sep, new[] { A, B, C }.Where(s => !string.IsNullOrWhiteSpace(s)));
		}

		public static string StrLeft(string S, int Length)
		{
			return S == null || S.Length <= Length ? S : S.Substring(0, Length);
		}

		public static string StrStrNull(string S)
		{
			return string.IsNullOrWhiteSpace(S) ? "" : S.Trim();
		}

		public static bool StrCharChk(string S, string Pattern)
		{
			return Regex.IsMatch(S, Pattern);
		}

		/// <summary>
		/// 1234567 gives "1,234,567".
		/// </summary>
		public static string StrComma(int N)
		{
			return N.ToString("#,0", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 950 gives "950", 1250 "1.3K", 2500000 "2.5M".
		/// </summary>
		public static string StrK(int N)
		{
			if (N < 1000) return N.ToString(CultureInfo.InvariantCulture);
			if (N < 1000000) return (N / 1000.0).ToString("0.#", CultureInfo.InvariantCulture) + "K";
			return (N / 1000000.0).ToString("0.#", CultureInfo.InvariantCulture) + "M";
		}

		/// <summary>
		/// The first web address in the text, or "".
		/// </summary>
		public static string StrGetLink(string S)
		{
			return Regex.Match(S, @"https?://[^\s'""<>]+").Value;
		}

		public static string MiscTransRemoveHtml(string S)
		{
			return S == null ? null : Regex.Replace(S, "<[^>]*>", "");
		}

		public static string MiscTransRemoveNondigit(string S)
		{
			return Regex.Replace(S ?? "", @"\D", "");
		}

		public static string MiscTransRemoveUserProp(string S, string Replace)
		{
			return Regex.Replace(S, "<span class='UserProp'>.*?</span>", Replace, RegexOptions.Singleline);
		}

		public static string MiscTransRemoveWww(string S, string Replace)
		{
			return Regex.Replace(S, @"<a\s[^>]*>.*?</a>|https?://[^\s'""<>]+", Replace, RegexOptions.Singleline | RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// True for emoji and other pictographs (surrogate pairs, the symbol and dingbat blocks).
		/// </summary>
		public static bool MiscTransSearchEmoji(string S)
		{
			return S != null && Regex.IsMatch(S, @"[\uD800-\uDFFF\u2600-\u27BF]");
		}

		public static bool MiscTransSearchEmojiA(object[,] A)
		{
			for (int i = 0; i < A.GetLength(0); i++)
				if (MiscTransSearchEmoji(A[i, 3] as string)) return true;
			return false;
		}

		/// <summary>
		/// True when the text asks for hearts.
		/// </summary>
		public static bool MiscTransSearchHeart(string S)
		{
			return S != null && S.IndexOf("heart", StringComparison.OrdinalIgnoreCase) != -1;
		}

		/// <summary>
		/// Adds "set transaction isolation level read uncommitted" before the query, so it reads
		/// without taking locks (the NOLOCK hint for every table).
		/// </summary>
		public static string SqlNolock(string Sql)
		{
			return "set transaction isolation level read uncommitted;" + Sql;
		}

		public static int ConvertIntString(string S)
		{
			return int.TryParse(S, NumberStyles.Integer, CultureInfo.InvariantCulture, out int N) ? N : 0;
		}

		/// <summary>
		/// A server date (UTC) as a UTC DateTime; DateTime.MinValue when missing.
		/// </summary>
		public static DateTime ConvertDateTimeString(string S)
		{
			return DateTime.TryParse(S, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime D) ? D : DateTime.MinValue;
		}

		/// <summary>
		/// A date as the SQL literal text "yyyy-MM-dd HH:mm:ss".
		/// </summary>
		public static string ConvertStringDateTime(DateTime D)
		{
			return D.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		public static DateTime DateTimeLocalUtc(DateTime Utc)
		{
			return DateTime.SpecifyKind(Utc, DateTimeKind.Utc).ToLocalTime();
		}

		/// <summary>
		/// The non-empty parts of S, e.g. the file names of a comma list.
		/// </summary>
		public static ArrayList ArraySplit(string S, string Sep)
		{
			return new ArrayList((S ?? "").Split(new[] { Sep }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// Compares dotted versions by number: ("11.2", "11.0") gives 1, ("9", "11.0") gives -1.
		/// </summary>
		public static int VersionCompare(string A, string B)
		{
			var a = A.Split('.');
			var b = B.Split('.');
			for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
			{
				int c = ConvertIntString(i < a.Length ? a[i] : "0").CompareTo(ConvertIntString(i < b.Length ? b[i] : "0"));
				if (c != 0) return c;
			}
			return 0;
		}

		public static void ObservableCollectionSort<T>(ObservableCollection<T> List, Comparison<T> Comparison)
		{
			var Sorted = List.ToList();
			Sorted.Sort(Comparison);
			for (int i = 0; i < Sorted.Count; i++)
				List.Move(List.IndexOf(Sorted[i]), i);
		}

		/// <summary>
		/// XML text back to an object; default when the text is not a T.
		/// </summary>
		public static T StrObjXml<T>(string Xml)
		{
			try
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(Xml));
			}
			catch
			{
				return default(T);
			}
		}

		public static string StrXmlObj<T>(T Obj)
		{
			var W = new StringWriter();
			new XmlSerializer(typeof(T)).Serialize(W, Obj);
			return W.ToString();
		}

		/// <summary>
		/// Waits for the answer; true when the address answers with success.
		/// </summary>
		public static bool HttpExist(string Url)
		{
			try
			{
				using (var R = Client.GetAsync(Url, HttpCompletionOption.ResponseHeadersRead).Result)
					return R.IsSuccessStatusCode;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// One shared timer: a new start replaces the running one.
		/// </summary>
		public static void TimerStart(ElapsedEventHandler Handler, int Interval)
		{
			TimerStop();
			Timer0 = new Timer(Interval);
			Timer0.Elapsed += Handler;
			Timer0.Start();
		}

		public static void TimerStop()
		{
			Timer0?.Dispose();
			Timer0 = null;
		}
	}

	public static class MyMiscCrypto
	{
		const string Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

		/// <summary>
		/// A random key of letters and digits, e.g. an 8-character chat id.
		/// </summary>
		public static string CreateKey1(int Length)
		{
			var B = new byte[Length];
			using (var R = RandomNumberGenerator.Create()) R.GetBytes(B);
			return new string(B.Select(b => Chars[b % Chars.Length]).ToArray());
		}
	}

	public static class StrDateTime
	{
		/// <summary>
		/// How long ago a local time was: "just now", "5 minutes ago", "1 hour ago", "3 days ago",
		/// else the date.
		/// </summary>
		public static string Get(DateTime D)
		{
			var S = DateTime.Now - D;
			if (S.TotalMinutes < 1) return "just now";
			if (S.TotalHours < 1) return Ago((int)S.TotalMinutes, "minute");
			if (S.TotalDays < 1) return Ago((int)S.TotalHours, "hour");
			if (S.TotalDays < 30) return Ago((int)S.TotalDays, "day");
			return D.ToString("MMM d, yyyy", CultureInfo.InvariantCulture);
		}

		static string Ago(int N, string Unit)
		{
			return N + " " + Unit + (N == 1 ? "" : "s") + " ago";
		}
	}

	public static class PageLib
	{
		/// <summary>
		/// Avatar shapes with the colour of the initial drawn on them; with ColorA they name the
		/// images "{shape}_{colour}_36.png".
		/// </summary>
		public static readonly string[,] ShapeA = { { "ball", "#FFFFFF" }, { "circle", "#404040" } };
		public static readonly string[,] ColorA = { { "red" }, { "green" }, { "gray" } };
		public const int ShapeAZ = 2, ColorAZ = 3;

		/// <summary>
		/// I + 1, back to 0 after Max.
		/// </summary>
		public static int IntInc(int I, int Max)
		{
			return I >= Max ? 0 : I + 1;
		}
	}

	public static class AL
	{
	}
}
