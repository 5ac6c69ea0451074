// Working replacement of the fenviTix bridge server (the real one can't be had). It takes the posts the
// app sends, "s=<session>&m=<Method>&c=<json>" (ServerRequestService sends no s), with the JSON taken
// verbatim after the first "&c=", and answers {"s":<session>,"c":<content>}. Errors are told as each
// client reads them: ServerRequestService gets a non-200 reply with {error, errorDetail}, AppBridg a
// 200 reply with {error, message}, and "LoginRequired" when its session is unknown. It also takes the
// profile-picture uploads, serves them back as images, and sinks the Mixpanel track calls. All state
// lives in memory (Store) for as long as the server runs.
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace FenviTixServer
{
	public sealed class BridgeServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener ();
		public Store Store { get; } = new Store ();
		public string Url { get; }

		public BridgeServer (int port)
		{
			Url = $"http://127.0.0.1:{port}/";
			listener.Prefixes.Add (Url);
			listener.Start ();
			Task.Run (Loop);
		}

		public void Dispose () => listener.Close ();

		async Task Loop ()
		{
			while (listener.IsListening) {
				HttpListenerContext context;
				try {
					context = await listener.GetContextAsync ();
				} catch (Exception) {
					return;
				}
				try {
					Handle (context);
				} catch (Exception e) {
					Console.Error.WriteLine (e);
					context.Response.StatusCode = 500;
				}
				context.Response.Close ();
			}
		}

		void Handle (HttpListenerContext context)
		{
			var request = context.Request;
			var path = request.Url.AbsolutePath;
			if (request.HttpMethod == "POST" && path.Contains ("/AppUploadFile/"))
				Upload (path.Substring (path.LastIndexOf ('/') + 1), request);
			else if (request.HttpMethod == "POST")
				Bridge (new StreamReader (request.InputStream, Encoding.UTF8).ReadToEnd (), context.Response);
			else if (path.Contains ("/GetImage/") || path.Contains ("/AppGetFile/"))
				Image (path, context.Response);
			else if (path.StartsWith ("/track"))
				lock (Store)
					Store.Events.Add (JObject.Parse (Encoding.UTF8.GetString (Convert.FromBase64String (Uri.UnescapeDataString (request.Url.Query.Split ("data=") [1])))));
			else
				context.Response.StatusCode = 404;
		}

		void Bridge (string body, HttpListenerResponse response)
		{
			int c = body.IndexOf ("&c=", StringComparison.Ordinal);
			var head = (c < 0 ? body : body.Substring (0, c)).Split ('&').Select (p => p.Split ('=', 2)).ToDictionary (p => p [0], p => p.Length > 1 ? p [1] : "");
			var content = c < 0 ? new JObject () : JToken.Parse (body.Substring (c + 3));
			bool bridge = head.ContainsKey ("s");
			head.TryGetValue ("s", out var session);
			Reply reply;
			lock (Store)
				reply = Store.Call (head ["m"], content as JObject ?? new JObject (), bridge ? session : null, bridge);
			if (reply.Error != null) {
				if (bridge)
					reply.Content = new JObject { ["error"] = reply.Error, ["message"] = reply.Message };
				else {
					response.StatusCode = 400;
					reply.Content = new JObject { ["error"] = reply.Error, ["errorDetail"] = reply.Message };
				}
			}
			var bytes = Encoding.UTF8.GetBytes (new JObject { ["s"] = reply.Session ?? session ?? "", ["c"] = reply.Content }.ToString ());
			response.ContentType = "application/json; charset=utf-8";
			response.OutputStream.Write (bytes);
		}

		void Upload (string fileId, HttpListenerRequest request)
		{
			var data = new MemoryStream ();
			request.InputStream.CopyTo (data);
			var file = Multipart.FilePart (request.ContentType, data.ToArray ());
			lock (Store)
				Store.Upload (fileId, file);
		}

		// {directURL}/GetImage|AppGetFile/{model}/{modelId}/{field}/{index}[/width/height/...]
		void Image (string path, HttpListenerResponse response)
		{
			var parts = path.Split ('/', StringSplitOptions.RemoveEmptyEntries).SkipWhile (p => p != "GetImage" && p != "AppGetFile").Skip (1).ToArray ();
			StoredFile file = null;
			if (parts.Length >= 3)
				lock (Store)
					file = Store.FileOf (parts [0], parts [1], parts [2]);
			if (file?.Data == null) {
				response.StatusCode = 404;
				return;
			}
			response.ContentType = file.MimeType;
			response.OutputStream.Write (file.Data);
		}
	}

	static class Multipart
	{
		// The bytes of the part named "file" of a multipart/form-data body.
		public static byte[] FilePart (string contentType, byte[] body)
		{
			var boundary = Encoding.ASCII.GetBytes ("--" + contentType.Split ("boundary=") [1].Trim ('"'));
			int start = IndexOf (body, boundary, 0);
			while (start >= 0) {
				int headerEnd = IndexOf (body, "\r\n\r\n"u8.ToArray (), start);
				int next = IndexOf (body, boundary, headerEnd);
				if (headerEnd < 0 || next < 0)
					break;
				var header = Encoding.UTF8.GetString (body, start, headerEnd - start);
				if (header.Contains ("name=file") || header.Contains ("name=\"file\""))
					return body [(headerEnd + 4)..(next - 2)];
				start = next;
			}
			return null;
		}

		static int IndexOf (byte[] data, byte[] part, int from)
		{
			for (int i = Math.Max (from, 0); i <= data.Length - part.Length; i++)
				if (data.AsSpan (i, part.Length).SequenceEqual (part))
					return i;
			return -1;
		}
	}
}
