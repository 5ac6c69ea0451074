/*
 * Sends every app request to one HTTP bridge endpoint and turns the replies into simple results
 * for callers: "OK" or "Error" strings, bools, null, or lists of model objects. Each public method
 * serializes its arguments to JSON and passes them to CallMethod with a bridge method name.
 * CallMethod posts them with the cached session id, stores the session id the server returns, and
 * splits the reply's content into an object or an array. Transport, parsing and server errors come
 * back as BridgeErrorResponse rather than exceptions, and a "LoginRequired" error triggers Relogin
 * and a repeat of the call. The profile-changing methods rewrite the user kept in local storage
 * only after the server accepts the change, while CallForJSON offers a separate path that returns
 * raw dictionaries or lists.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using fenviTix;
using fenviTix.Model;
using fenviTix.Helper;
using fenviTix.Services;

namespace fenviTix
{


	public class AppBridg
	{

		/// <summary>
		/// One HttpClient is created in the constructor and reused by every request this instance
		/// sends.
		/// </summary>
		HttpClient client;

		/// <summary>
		/// Holds the user object most recently written to local storage by the update methods.
		/// </summary>
		User _user;
		public int serverTimeOffset;

		public AppBridg()
		{
			client = new HttpClient();
		}



		/// <summary>
		/// On success the stored user is deleted and saved again with the new password. Relogin
		/// builds its login from UserService.CurrentUser's email and password, so that user's
		/// password is what later relogins send.
		/// </summary>
		public async Task<string> UpdateUserPassword (string password) {
			var requestForm = JsonConvert.SerializeObject(
				new 
				{
					password = password
				}
			);
			// Any BridgeErrorResponse maps to "Error" and leaves local storage untouched:
			// transport failure, unreadable JSON, a server error or a failed relogin.
			BridgeResponse result = await CallMethod("AppChangePassword", requestForm);
			if (result is BridgeErrorResponse) {
				return "Error";
			}
			//Delete Old User from local Storage
			await AppSettingsHelper.DeleteUserFromLocalStorage ();
			_user = UserService.CurrentUser;
			//here new userdata is inserted
			_user.password = password;
			//Save the new user to localstorage.
			await AppSettingsHelper.SaveUserToLocalStorage (_user);
			return "OK";
		}

		/// <summary>
		/// The whole User object is serialized as the request, so every property Json.NET
		/// serializes is sent. On success it is userToUpdate itself, not the current user, that
		/// ends up saved to local storage.
		/// </summary>
		public async Task<string> UpdateUser (User userToUpdate) {
			var requestForm = JsonConvert.SerializeObject(
				userToUpdate
			);
			BridgeResponse result = await CallMethod("AppUpdateProfile", requestForm);
			if (result is BridgeErrorResponse) {
				return "Error";
			}
			//Delete Old User from local Storage
			await AppSettingsHelper.DeleteUserFromLocalStorage ();
			_user = UserService.CurrentUser;
			//here new userdata is inserted
			_user = userToUpdate;
			//Save the new user to localstorage.
			await AppSettingsHelper.SaveUserToLocalStorage (_user);
			return "OK";
		}

		/// <summary>
		/// The local coin count is set to the value passed, not incremented. For example, passing
		/// 120 stores 120 whatever the previous count was.
		/// </summary>
		public async Task<string> AppUpdateCoins (int numberOfCoins) {
			var requestForm = JsonConvert.SerializeObject(
				new 
				{
					numberOfCoins = numberOfCoins
				}
			);
			BridgeResponse result = await CallMethod("AppUpdateCoins", requestForm);
			if (result is BridgeErrorResponse) {
				return "Error";
			}
			//Delete Old User from local Storage
			await AppSettingsHelper.DeleteUserFromLocalStorage ();
			_user = UserService.CurrentUser;
			//here new userdata is inserted
			_user.numberOfCoins = numberOfCoins;
			//Save the new user to localstorage.
			await AppSettingsHelper.SaveUserToLocalStorage (_user);
			return "OK";
		}

		/// <summary>
		/// Unlike the other update methods, this one changes nothing locally; only the server is
		/// told.
		/// </summary>
		public async Task<string> AppUpdateEarnedCoins (string streamerId, int earnedCoins) {
			var requestForm = JsonConvert.SerializeObject(
				new
				{
					streamerId = streamerId,
					earnedCoins = earnedCoins
				}
			);
			BridgeResponse result = await CallMethod("AppUpdateEarnedCoins", requestForm);
			if (result is BridgeErrorResponse) {
				return "Error";
			}
			return "OK";
		}

		/// <summary>
		/// Returns false for any error response and true otherwise, whatever content the server
		/// sends back.
		/// </summary>
		public async Task<bool> RemoveFavoriteStreamer (string streamerId) {
			var requestForm = JsonConvert.SerializeObject(
				new
				{
					streamerId = streamerId
				}
			);
			BridgeResponse result = await CallMethod ("RemoveFavoriteStreamer", requestForm);
			if (result is BridgeErrorResponse) {
				return false;
			}
			return true;
		}

		public async Task<bool> AddFavoriteStreamer (string streamerId) {
			var requestForm = JsonConvert.SerializeObject(
				new
				{
					streamerId = streamerId
				}
			);
			BridgeResponse result = await CallMethod ("AddFavoriteStreamer", requestForm);
			if (result is BridgeErrorResponse) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the "id" of each array element is kept, so the returned users carry no other
		/// fields. Returns null on error and an empty list when the array has no values.
		/// </summary>
		public async Task<List<User>> ListFavoriteStreamerOfUser (string streamerId) {
			var requestForm = JsonConvert.SerializeObject(
				new
				{
					streamerId = streamerId
				}
			);
			BridgeResponse result = await CallMethod ("ListFavoriteStreamerOfUser", requestForm);
			if (result is BridgeErrorResponse) {
				return null;
			}

			List<User> streamerList = new List<User> ();

			if (result.contentArray.HasValues) {
				foreach (JObject song in result.contentArray.Values<JObject> ()) {
					streamerList.Add (
						new User {
							id = song ["id"].ToString ()
						}
					);
				}
			}					

			return streamerList;
		}

		/// <summary>
		/// Returns the conversationId from the reply object. The same "Error" string is returned
		/// both for an error response and for an empty reply object.
		/// </summary>
		public async Task<string> AppStartStreaming () {
			BridgeResponse result = await CallMethod("AppStartStreaming", "{}");
			if (result is BridgeErrorResponse) {
				return "Error";
			}
			if (result.contentObject.HasValues) {
				return result.contentObject["conversationId"].Value<string>();
			}

			return "Error";
		}

		/// <summary>
		/// earnedCoins is read as an int and returned as text, so a reply of 42 gives "42". Callers
		/// must compare with "Error" to tell a failure from a count.
		/// </summary>
		public async Task<string> AppGetEarnedCoins () {
			BridgeResponse result = await CallMethod("AppGetEarnedCoins", "{}");
			if (result is BridgeErrorResponse) {
				return "Error";
			}
			if (result.contentObject.HasValues) {
				return result.contentObject["earnedCoins"].Value<int>().ToString();
			}

			return "Error";
		}

		/// <summary>
		/// The try block turns any exception into "Error", for example when conversationId is
		/// missing or the content was not an object.
		/// </summary>
		public async Task<string> AppNowViewing (string streamId) {

			var requestForm = JsonConvert.SerializeObject(
				new 
				{
					streamId = streamId
				}
			);

			BridgeResponse result = await CallMethod("AppNowViewing", requestForm);
			try {
				if (result is BridgeErrorResponse) {
					return "Error";
				}	
				if (result.contentObject.HasValues) {
					return result.contentObject["conversationId"].Value<string>();
				}
			} catch (Exception) {
			}

			return "Error";
		}

		/// <summary>
		/// Only an error response yields "Error"; any other reply, including one with no content,
		/// counts as "OK".
		/// </summary>
		public async Task<string> AppStopViewing (string streamId) {
			var requestForm = JsonConvert.SerializeObject(
				new
				{
					streamId = streamId
				}
			);

			BridgeResponse result = await CallMethod("AppStopViewing", requestForm);
			try {
				if (result is BridgeErrorResponse) {
					return "Error";
				}
			} catch (Exception) {
			}
			return "OK";

		}

		/// <summary>
		/// Returns null on an error response. Sender id and nickname come from the first element of
		/// each message's messageFromUser array. If an element fails to parse, the catch drops to
		/// the final return, so the caller gets the messages read before it, e.g. two of three.
		/// </summary>
		public async Task<List<ChatMessage>> AppGetMessages (int startTime, string conversation) {

			var requestForm = JsonConvert.SerializeObject(
				new 
				{
					startTime = startTime, 
					conversation = conversation
				}
			);

			List<ChatMessage> messages = new List<ChatMessage>();

			
			BridgeResponse result = await CallMethod("AppGetMessages", requestForm);
			try {
				if (result is BridgeErrorResponse) {
					return null;
				}	
				if (result.contentArray.HasValues) {
					foreach ( var item in result.contentArray.Values<JObject>() ) {
						
						messages.Add(
							new ChatMessage {
								id = item ["messageFromUser"][0]["id"].ToString (),
								text = item ["text"].ToString (),
								nickName = item ["messageFromUser"][0]["nickName"].ToString ()
							}
						);
					}	
					return messages;
				}
			} catch (Exception) {
			}

			return messages;
		}

		/// <summary>
		/// Sends the text and conversation id. Only whether the reply is an error matters here.
		/// </summary>
		public async Task<string> AppWriteMessage (string message, string conversation) {
			var requestForm = JsonConvert.SerializeObject (
				new
				{
					message = message,
					conversation = conversation
				}
			);
			BridgeResponse result = await CallMethod ("AppWriteMessage", requestForm);
			if (result is BridgeErrorResponse) {
				return "Error";
			}

			return "OK";
		}

		public async Task<string> AppStopStreaming () {
			BridgeResponse result = await CallMethod ("AppStopStreaming", "{}");
			if (result is BridgeErrorResponse) {
				return "Error";
			}

			return "OK";
		}

		/// <summary>
		/// Each array element must carry id, isStreaming, streamViewers, nickName and
		/// hasProfilePic. The explicit casts convert the JSON values to bool and int.
		/// </summary>
		public async Task<ObservableCollection<User>> GetStreamerList ()
		{
			BridgeResponse result = await CallMethod("AppGetStreamerList", "{}");
			if (result is BridgeErrorResponse) {
				return null;
			}
			
			ObservableCollection<User> streamerList = new ObservableCollection<User> ();

			if (result.contentArray.HasValues) {
				foreach ( var item in result.contentArray.Values<JObject>() ) {
					streamerList.Add (
						new User {
							id = item["id"].ToString (),
							isStreaming = (bool)item["isStreaming"],
							streamViewers = (int)item["streamViewers"],
							nickName = item["nickName"].ToString (),
							hasProfilePic = (bool)item["hasProfilePic"]
						}
					);
				}
			}

			return streamerList;
		}


		/// <summary>
		/// This method and the three after it are identical apart from the bridge method name. Each
		/// also reads firstName, numberOfCoins and money, and returns null on error.
		/// </summary>
		public async Task<ObservableCollection<UserLists>> GetStreamersWeek ()
		{
			BridgeResponse result = await CallMethod("AppStreamersWeek", "{}");
			if (result is BridgeErrorResponse) {
				return null;
			}
			
			ObservableCollection<UserLists> streamerList = new ObservableCollection<UserLists> ();

			if (result.contentArray.HasValues) {
				foreach ( var item in result.contentArray.Values<JObject>() ) {
					streamerList.Add (
						new UserLists {
							id = item["id"].ToString (),
							isStreaming = (bool)item["isStreaming"],
							streamViewers = (int)item["streamViewers"],
							nickName = item["nickName"].ToString (),
							firstName = item["firstName"].ToString (),
							hasProfilePic = (bool)item["hasProfilePic"],
							numberOfCoins = (int)item["numberOfCoins"],
							money = (int)item["money"]
						}
					);
				}
			}

			return streamerList;
		}

		public async Task<ObservableCollection<UserLists>> GetStreamersMonth ()
		{
			BridgeResponse result = await CallMethod("AppStreamersMonth", "{}");
			if (result is BridgeErrorResponse) {
				return null;
			}
			
			ObservableCollection<UserLists> streamerList = new ObservableCollection<UserLists> ();

			if (result.contentArray.HasValues) {
				foreach ( var item in result.contentArray.Values<JObject>() ) {
					streamerList.Add (
						new UserLists {
							id = item["id"].ToString (),
							isStreaming = (bool)item["isStreaming"],
							streamViewers = (int)item["streamViewers"],
							nickName = item["nickName"].ToString (),
							firstName = item["firstName"].ToString (),
							hasProfilePic = (bool)item["hasProfilePic"],
							numberOfCoins = (int)item["numberOfCoins"],
							money = (int)item["money"]
						}
					);
				}
			}

			return streamerList;
		}

		public async Task<ObservableCollection<UserLists>> GetDonatorsWeek ()
		{
			BridgeResponse result = await CallMethod("AppDonatorsWeek", "{}");
			if (result is BridgeErrorResponse) {
				return null;
			}
			
			ObservableCollection<UserLists> streamerList = new ObservableCollection<UserLists> ();

			if (result.contentArray.HasValues) {
				foreach ( var item in result.contentArray.Values<JObject>() ) {
					streamerList.Add (
						new UserLists {
							id = item["id"].ToString (),
							isStreaming = (bool)item["isStreaming"],
							streamViewers = (int)item["streamViewers"],
							nickName = item["nickName"].ToString (),
							firstName = item["firstName"].ToString (),
							hasProfilePic = (bool)item["hasProfilePic"],
							numberOfCoins = (int)item["numberOfCoins"],
							money = (int)item["money"]
						}
					);
				}
			}

			return streamerList;
		}

		public async Task<ObservableCollection<UserLists>> GetDonatorsMonth ()
		{
			BridgeResponse result = await CallMethod("AppDonatorsMonth", "{}");
			if (result is BridgeErrorResponse) {
				return null;
			}
			
			ObservableCollection<UserLists> streamerList = new ObservableCollection<UserLists> ();

			if (result.contentArray.HasValues) {
				foreach ( var item in result.contentArray.Values<JObject>() ) {
					streamerList.Add (
						new UserLists {
							id = item["id"].ToString (),
							isStreaming = (bool)item["isStreaming"],
							streamViewers = (int)item["streamViewers"],
							nickName = item["nickName"].ToString (),
							firstName = item["firstName"].ToString (),
							hasProfilePic = (bool)item["hasProfilePic"],
							numberOfCoins = (int)item["numberOfCoins"],
							money = (int)item["money"]
						}
					);
				}
			}

			return streamerList;
		}


		/// <summary>
		/// The result is either a BridgeErrorResponse or a BridgeResponse whose contentObject or
		/// contentArray holds the reply's "c" value.
		/// </summary>
		public async Task<BridgeResponse> CallMethod(string method, string withDataString) {

			HttpResponseMessage response = null;
			string httpResult = ""; 
			// Values are inserted as they are. For example, method AppGetStreamerList with data
			// "{}" gives "s=<session>&m=AppGetStreamerList&c={}", sent under a JSON content type.
			var requestForm = string.Format("s={0}&m={1}&c={2}", SessionCacheHandler.SessionId, method, withDataString);
			var content = new StringContent (requestForm, System.Text.Encoding.UTF8, "application/json");
			var uri = new Uri (CoreConfig.bridgeURL);

			try
			{
				// A non-success status code does not throw here; its body is still read and parsed
				// below. Only exceptions from sending or reading become HTTPRequestFailed.
				response = await client.PostAsync(uri, content);
				httpResult = response.Content.ReadAsStringAsync().Result;

			}
			catch (Exception exception)
			{
				return new BridgeErrorResponse
				{
					error = "HTTPRequestFailed",
					message = exception.Message
				};
			}

			JObject result;
			try
			{
				// The body must be a JSON object. Otherwise the raw text is returned inside the
				// ResponseJSONNotReadtable message.
				result = JObject.Parse(httpResult);
			}
			catch (Exception exception) {
				return new BridgeErrorResponse {
					error = "ResponseJSONNotReadtable",
					message = string.Format ("The received HTTP response did not return readable JSON data: {0} (result: {1})",exception.Message, httpResult)
				};
			}

			JToken content_;
			JObject resultObject = null;
			JArray resultArray = null;

			try
			{
				// The session id is replaced on every parsed reply, before the content is checked.
				// A missing "s" throws and yields ResponseJSONMalformed.
				SessionCacheHandler.SessionId = result["s"].ToString();
				content_ = result["c"];
				// A "c" that is missing, or is a string, number or null, leaves both contentObject
				// and contentArray null.
				if (content_ != null && content_.Type == JTokenType.Array)
				{
					resultArray = content_.Value<JArray>();
				}
				else if (content_ != null && content_.Type == JTokenType.Object)
				{
					resultObject = content_.Value<JObject>();
				}
			}
			catch (Exception exception) {
				return new BridgeErrorResponse
				{
					error = "ResponseJSONMalformed",
					message = string.Format ("The received HTTP response does not contain the expected JSON format: {0} (result: {1})",exception.Message, httpResult)
				};
			}

			// Server errors are recognized only when "c" is an object with an "error" key. An
			// array reply is never treated as an error.
			if (resultObject != null && resultObject["error"] != null)
			{
				try
				{
					var errorString = resultObject["error"].ToString();

					switch (errorString) {
					// Relogin refreshes the session id through its own CallMethod, so the repeated
					// call below sends the new session with the same method and data.
					case "LoginRequired":
						var reloginResult = await Relogin();
						if (reloginResult is BridgeErrorResponse) {
							return new BridgeErrorResponse
							{
								error = "ReLoginFailed",
								message = string.Format ("The session was lost and the subsequent relogin failed with error: {0} ({1})",((BridgeErrorResponse)reloginResult).error, ((BridgeErrorResponse)reloginResult).message)
							};
						}
						return await CallMethod(method, withDataString);

					// The server's "message" must be present; without it the exception leads to
					// ErrorHandlerFailed. contentObject carries the whole parsed reply, not just
					// "c".
					default:
						return new BridgeErrorResponse
						{
							error = errorString,
							message = resultObject["message"].ToString(),
							contentObject = result
						};
					}
				}
				catch (Exception exception)
				{
					return new BridgeErrorResponse
					{
						error = "ErrorHandlerFailed",
						message = string.Format ("The received HTTP contained an error but processing the error failed with an exception: {0} (response was: {1})",exception.Message, httpResult)
					};
				}
			}

			// At most one of the two fields is set. Both stay null when "c" was neither an object
			// nor an array.
			BridgeResponse response_ = new BridgeResponse
			{
				contentObject = resultObject != null ? resultObject : null,
				contentArray = resultArray != null ? resultArray : null
			};

			return response_;
		}


		/// <summary>
		/// Returns a List&lt;object&gt; when toArray is true and a Dictionary otherwise. The empty
		/// dictionary created below is returned for any failure.
		/// </summary>
		public async Task<object> CallForJSON(string byMethod, string andDataString, bool toArray) {
			var httpResult = "";
			object responseContentObject = new object ();
			Dictionary<string, object> result = new Dictionary<string, object>();
			int errorCode = 0;
			var requestForm = string.Format("s={0}&m={1}&c={2}", SessionCacheHandler.SessionId, byMethod, andDataString);

			try
			{
				var content = new StringContent (requestForm, System.Text.Encoding.UTF8, "application/json");

				var uri = new Uri (CoreConfig.bridgeURL);

				HttpResponseMessage response;

				try
				{
					response = await client.PostAsync(uri, content);
					httpResult = response.Content.ReadAsStringAsync().Result;

				}
				catch (HttpRequestException)
				{
					// A failed request returns the empty dictionary, so callers cannot tell this
					// apart from a reply with no data.
					return result;
				}

				AppBridge.ServerRequestResponse serverResponse = JsonConvert.DeserializeObject<AppBridge.ServerRequestResponse>(httpResult);

				responseContentObject = serverResponse.Data;

				var sessionId = serverResponse.SessionId;

				try
				{
					// The error code is read by converting Data back to JSON and into
					// ResponseErrorModel. If that conversion throws, the code stays 0 and no
					// relogin happens.
					var errorObject = JsonConvert.DeserializeObject<ResponseErrorModel>(JsonConvert.SerializeObject(responseContentObject));
					if (errorObject != null)
					{
						errorCode = errorObject.code;
					}

				}
				catch (Exception)
				{
					errorCode = 0;
				}

				//if login is required, try login and repeat the method
				if (errorCode == 403)
				{
					// Relogin's result is not checked, so the request is sent once more
					// regardless. It uses the session id that Relogin stored.
					await Relogin();

					requestForm = string.Format("s={0}&m={1}&c={2}", SessionCacheHandler.SessionId, byMethod, andDataString);
					content = new StringContent (requestForm, System.Text.Encoding.UTF8, "application/json");
					response = await client.PostAsync(uri, content);
					httpResult = response.Content.ReadAsStringAsync().Result;

					AppBridge.ServerRequestResponse serverResponse2 = JsonConvert.DeserializeObject<AppBridge.ServerRequestResponse>(httpResult);

					responseContentObject = serverResponse2.Data;

					sessionId = serverResponse2.SessionId;				
				}

				// The session id from the last reply is kept, which is the retried one after a
				// 403.
				SessionCacheHandler.SessionId = sessionId;

				string toCast = JsonConvert.SerializeObject(responseContentObject);

				//Server Error
				if ((int)response.StatusCode == 500)
				{
					if (toArray)
					{
						return JsonConvert.DeserializeObject<List<object>>(toCast);
					}
					result = JsonConvert.DeserializeObject<Dictionary<string, object>>(toCast);
				}

				// Only status 200 returns the data directly. Any other status except 500 ends with
				// the empty dictionary.
				if (response.IsSuccessStatusCode && (int)response.StatusCode == 200)
				{
					if (toArray)
					{
						return JsonConvert.DeserializeObject<List<object>>(toCast);
					}
					return JsonConvert.DeserializeObject<Dictionary<string, object>>(toCast);
				}
			}
			catch (Exception)
			{
				//used to catch errors
			}
			return result;

		}

		/// <summary>
		/// Logs in with the email and password of UserService.CurrentUser through CallMethod, so a
		/// successful login also stores the new session id. The returned BridgeResponse shows
		/// whether the login failed.
		/// </summary>
		public async Task<BridgeResponse> Relogin () {
			User user = UserService.CurrentUser;
			var data = JsonConvert.SerializeObject(new { email=user.email, password=user.password});
			return await CallMethod ("AppLogin", data);
		}
	}

}
