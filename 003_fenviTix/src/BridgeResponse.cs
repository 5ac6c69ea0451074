using Newtonsoft.Json.Linq;

namespace fenviTix
{
	/// <summary>
	/// What AppBridg.CallMethod reads from a bridge reply: its "c" as an object or as an array.
	/// </summary>
	public class BridgeResponse
	{
		public JObject contentObject;
		public JArray contentArray;
	}

	/// <summary>
	/// A failed bridge call: the error name and its message.
	/// </summary>
	public class BridgeErrorResponse : BridgeResponse
	{
		public string error;
		public string message;
	}

	/// <summary>
	/// The session id the bridge returned last, sent back with every call.
	/// </summary>
	public static class SessionCacheHandler
	{
		public static string SessionId { get; set; }
	}

	/// <summary>
	/// The error code of a reply read by AppBridg.CallForJSON.
	/// </summary>
	public class ResponseErrorModel
	{
		public int code { get; set; }
	}
}
