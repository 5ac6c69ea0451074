// Working replacement of the Local app's chat service (the real one can't be had), on 127.0.0.1.
// It answers liveservice.asmx as the app calls it: GET {UrlRest}/{Method}?a=b&... and SOAP 1.1 POST
// {UrlRest} with SOAPAction http://tempuri.org/{Method}, each with an asmx string[] reply ([0] the
// status, row sets as "[r]"/"[c]" text). The generic SQL methods run the app's SQL on SQLite (Db);
// the named methods (Methods.cs, Local.cs, Customer.cs) work on the same tables. It is also the
// app's file store: the S3 PutObject requests of its uploads (AWSSDK.S3, aws-chunked bodies
// included) are kept under bucket/key and served back at GET /{bucket}/{key}, the image URLs the
// app reads (UrlAws = {Url}windowpane0). It is also the phone's FCM: GET /fcm/{token} hands over the
// pushes for the user of that push token. State lives in memory (or in a SQLite file) while the server runs.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace LocalServer
{
	public sealed partial class ChatService : IDisposable
	{
		readonly HttpListener listener = new HttpListener ();

		/// <summary>Base address, e.g. "http://127.0.0.1:5090/".</summary>
		public string Url { get; }
		/// <summary>Constants.UrlRest1 of the app: the service is {UrlRest1}/liveservice.asmx.</summary>
		public string UrlRest1 => Url + "live_server_0";
		/// <summary>Constants.UrlAws of the app: the bucket its uploads go to.</summary>
		public string UrlAws => Url + "windowpane0";
		/// <summary>The tables: users, streams, messages, follows, hashtags, events, local chats...</summary>
		public Db Db { get; }
		/// <summary>Stored files by "bucket/key".</summary>
		public Dictionary<string, (byte[] Data, string ContentType)> Files { get; } = new ();
		/// <summary>
		/// Push notifications and mails the real service would send (this one can't): kind ("push" or
		/// "mail"), the recipient's user id, and what it carries (e.g. "LocalCustomerWait|{ChatId}|{text}").
		/// </summary>
		public List<(string Kind, string UserId, string Data)> Outbox { get; } = new ();
		/// <summary>Where each call is logged (method and status), if set.</summary>
		public TextWriter Log { get; set; }
		/// <summary>Hearts a new user starts with.</summary>
		public int StartHearts { get; set; } = 10;

		public ChatService (int port, string databaseFile = null)
		{
			Url = $"http://127.0.0.1:{port}/";
			Db = new Db (databaseFile);
			// Stream server 1 is this one: publishing to rtmp://{host:port}/live/{ChatId}_{UserId}, live
			// playlists {Url}hls/{ChatId}_{UserId}.m3u8, recordings and thumbnails under {UrlRest1}/vod/.
			// Nothing is ingested here (the publisher stand-in sends no media): playlists and thumbnails
			// answer 404, and a recording is blank.
			Db.Exec ("delete from Server where Server_Id=1");
			Db.Exec ("insert into Server (Server_Id, Type, Url, Status) values (1, 'a', @p0, 'a'), (1, 'v', @p1, 'a')", Url + "hls", UrlRest1 + "/vod");
			listener.Prefixes.Add (Url);
			listener.Start ();
			Task.Run (Loop);
		}

		public void Dispose ()
		{
			listener.Close ();
			Db.Dispose ();
		}

		async Task Loop ()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = await listener.GetContextAsync ();
				} catch (Exception) {
					return;
				}
				_ = Task.Run (() => {
					try {
						Handle (context);
					} catch (Exception e) {
						Console.Error.WriteLine (e);
						try {
							context.Response.StatusCode = 500;
						} catch (Exception) {
						}
					}
					try {
						context.Response.Close ();
					} catch (Exception) {
					}
				});
			}
		}

		void Handle (HttpListenerContext context)
		{
			var request = context.Request;
			string path = request.RawUrl.Split ('?') [0];
			int asmx = path.IndexOf ("/liveservice.asmx", StringComparison.OrdinalIgnoreCase);
			if (asmx >= 0) {
				Call call = request.HttpMethod == "POST" ? SoapCall (request) : GetCall (request, path.Substring (asmx + "/liveservice.asmx".Length).Trim ('/'));
				var reply = Dispatch (call);
				Log?.WriteLine ($"{(call.Soap ? "SOAP" : "GET ")} {call.Method} -> {(reply == null ? "unknown method" : reply.FirstOrDefault ())}");
				if (reply == null) {
					context.Response.StatusCode = 500;
					Write (context.Response, "text/plain", "Unknown method: " + call.Method);
					return;
				}
				Write (context.Response, "text/xml; charset=utf-8", call.Soap ? SoapReply (call.Method, reply) : GetReply (reply));
			} else if (request.HttpMethod == "GET" && path.StartsWith ("/fcm/")) {
				Write (context.Response, "application/json", Deliver (Uri.UnescapeDataString (path.Substring (5))));
			} else if (request.HttpMethod == "POST" && path.StartsWith ("/live/")) {
				Publish (path.Substring (6), new StreamReader (request.InputStream).ReadToEnd ());
				Log?.WriteLine ($"POST {path}");
			} else if (request.HttpMethod == "PUT") {
				PutObject (Uri.UnescapeDataString (path.TrimStart ('/')), request, context.Response);
				Log?.WriteLine ($"PUT  {path}");
			}
			else if (request.HttpMethod == "GET" || request.HttpMethod == "HEAD")
				GetObject (Uri.UnescapeDataString (path.TrimStart ('/')), request.HttpMethod == "HEAD", context.Response);
			else
				context.Response.StatusCode = 404;
		}

		static void Write (HttpListenerResponse response, string contentType, string text)
		{
			var bytes = Encoding.UTF8.GetBytes (text);
			response.ContentType = contentType;
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write (bytes);
		}

		/// <summary>One call: the method, its parameters, and whether it came as SOAP.</summary>
		public sealed class Call
		{
			public string Method;
			public bool Soap;
			public readonly Dictionary<string, string> Params = new (StringComparer.OrdinalIgnoreCase);

			/// <summary>A parameter as sent (GET: URL-decoded once; SOAP: the element's text).</summary>
			public string this [string name] => Params.TryGetValue (name, out var value) ? value : "";

			/// <summary>
			/// A parameter the app URL-encodes (comments, notes, the SOAP queries): over GET the query
			/// string's decoding already undid it, over SOAP it is decoded here.
			/// </summary>
			public string Enc (string name) => Soap ? Db.UrlDecode (this [name]) : this [name];
		}

		// GET {UrlRest}/{Method}?a=b&c=d: values URL-decoded once ('+' is a space), as asmx does.
		// The app puts some values in unencoded (names, settings), so a '&' not followed by
		// "Name=" is taken as part of the value before it.
		static Call GetCall (HttpListenerRequest request, string method)
		{
			var call = new Call { Method = method };
			int q = request.RawUrl.IndexOf ('?');
			if (q < 0)
				return call;
			var pairs = new List<string> ();
			foreach (var part in request.RawUrl.Substring (q + 1).Split ('&'))
				if (pairs.Count > 0 && !Regex.IsMatch (part, @"^[A-Za-z_][A-Za-z0-9_]*="))
					pairs [^1] += "&" + part;
				else
					pairs.Add (part);
			foreach (var pair in pairs) {
				int eq = pair.IndexOf ('=');
				if (eq > 0)
					call.Params [Db.UrlDecode (pair.Substring (0, eq))] = Db.UrlDecode (pair.Substring (eq + 1));
			}
			return call;
		}

		// SOAP 1.1: <soap:Body><{Method} xmlns='http://tempuri.org/'><Param>text</Param>...</{Method}>.
		// The app puts its values in raw (not always well-formed XML), so elements are cut out as
		// text and their entities decoded.
		static Call SoapCall (HttpListenerRequest request)
		{
			string body = new StreamReader (request.InputStream, Encoding.UTF8).ReadToEnd ();
			string action = (request.Headers ["SOAPAction"] ?? "").Trim ('"', ' ');
			var call = new Call { Soap = true, Method = action.Substring (action.LastIndexOf ('/') + 1) };
			var bodyMatch = Regex.Match (body, @"<(?:\w+:)?Body[^>]*>\s*<(\w+)[^>]*?(/>|>(.*)</\1>)", RegexOptions.Singleline);
			if (!bodyMatch.Success)
				return call;
			if (call.Method == "")
				call.Method = bodyMatch.Groups [1].Value;
			foreach (Match m in Regex.Matches (bodyMatch.Groups [3].Value, @"<(\w+)(?:\s[^>]*)?(?:/>|>(.*?)</\1>)", RegexOptions.Singleline))
				call.Params [m.Groups [1].Value] = WebUtility.HtmlDecode (m.Groups [2].Value);
			return call;
		}

		static string Escape (string text) => (text ?? "").Replace ("&", "&amp;").Replace ("<", "&lt;").Replace (">", "&gt;");

		static string Items (List<string> items) => string.Concat (items.Select (i => "<string>" + Escape (i) + "</string>"));

		/// <summary>The asmx GET reply of a string[]: each item XML-escaped once, which the app's
		/// HtmlDecode of the whole body undoes before it cuts out the items.</summary>
		public static string GetReply (List<string> items) =>
			"<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://tempuri.org/\">"
			+ Items (items) + "</ArrayOfString>";

		public static string SoapReply (string method, List<string> items) =>
			"<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
			+ $"<{method}Response xmlns=\"http://tempuri.org/\"><{method}Result>" + Items (items) + $"</{method}Result></{method}Response></soap:Body></soap:Envelope>";

		// ---- push delivery (FCM) ----

		readonly Dictionary<string, int> delivered = new ();

		// The pushes of the outbox not yet delivered to the phone with this push token (the token its
		// user last signed in or wrote with), as FCM hands them over: a JSON array of data objects
		// {"type": ..., "id": ..., "body": ...} cut from the push's "type|id|body".
		string Deliver (string token)
		{
			var users = Db.Rows ("select User_Id from Users where Fcm_Token=@p0 and Fcm_Token<>''", token).Select (r => (string) r ["User_Id"]).ToList ();
			var data = new List<object> ();
			lock (Outbox) {
				foreach (var user in users) {
					var pushes = Outbox.Where (o => o.Kind == "push" && o.UserId == user).ToList ();
					data.AddRange (pushes.Skip (delivered.GetValueOrDefault (user)).Select (o => o.Data.Split ('|', 3))
						.Select (d => new { type = d [0], id = d.ElementAtOrDefault (1) ?? "", body = d.ElementAtOrDefault (2) ?? "" }));
					delivered [user] = pushes.Count;
				}
			}
			return System.Text.Json.JsonSerializer.Serialize (data);
		}

		// ---- file store (S3) ----

		// PutObject /{bucket}/{key}. AWSSDK.S3 sends the body aws-chunked ("size;chunk-signature=..."
		// lines, then trailing checksum headers) when it streams with a checksum; signatures are not checked.
		void PutObject (string path, HttpListenerRequest request, HttpListenerResponse response)
		{
			var body = new MemoryStream ();
			request.InputStream.CopyTo (body);
			byte[] data = body.ToArray ();
			bool chunked = (request.Headers ["Content-Encoding"] ?? "").Contains ("aws-chunked")
				|| (request.Headers ["x-amz-content-sha256"] ?? "").StartsWith ("STREAMING-", StringComparison.OrdinalIgnoreCase);
			if (chunked)
				data = Unchunk (data);
			lock (Files)
				Files [path] = (data, request.ContentType ?? "application/octet-stream");
			response.Headers ["ETag"] = "\"" + Convert.ToHexString (System.Security.Cryptography.MD5.HashData (data)).ToLowerInvariant () + "\"";
			response.StatusCode = 200;
		}

		static byte[] Unchunk (byte[] body)
		{
			var data = new MemoryStream ();
			int at = 0;
			while (at < body.Length) {
				int eol = IndexOfCrLf (body, at);
				if (eol < 0)
					break;
				string head = Encoding.ASCII.GetString (body, at, eol - at);
				int size = Convert.ToInt32 (head.Split (';') [0].Trim (), 16);
				at = eol + 2;
				if (size == 0)
					break;
				data.Write (body, at, size);
				at += size + 2;
			}
			return data.ToArray ();
		}

		static int IndexOfCrLf (byte[] data, int from)
		{
			for (int i = from; i + 1 < data.Length; i++)
				if (data [i] == '\r' && data [i + 1] == '\n')
					return i;
			return -1;
		}

		void GetObject (string path, bool head, HttpListenerResponse response)
		{
			(byte[] Data, string ContentType) file;
			bool found;
			lock (Files)
				found = Files.TryGetValue (path, out file);
			if (!found) {
				response.StatusCode = 404;
				return;
			}
			response.ContentType = file.ContentType;
			response.ContentLength64 = file.Data.Length;
			if (!head)
				response.OutputStream.Write (file.Data);
		}
	}
}
