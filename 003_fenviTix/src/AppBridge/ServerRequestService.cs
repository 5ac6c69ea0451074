using fenviTix.Model;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace fenviTix.AppBridge
{
	/// <summary>
	/// Static holder for one shared HttpClient that every backend call reuses.
	/// </summary>
	public static class ServerRequestService
	{

		static ServerRequestService()
		{
			client = new HttpClient ();
		}

		private static HttpClient client;

		/// <summary>
		/// Never set to true here, so call always takes the HTTP path.
		/// </summary>
		private static bool _socketState = false;

		/**
		 * Function to run the server request via socket
		 * Still not working.
		 **/
		static public void _callViaSocket(string method, string jsonString)
		{
		}

		/**
		 * Function to run the server request via http
		 * @description This function returns an object, which has to be casted
		 **/
		static public async Task<object> _callViaHTTP(string method, string jsonString)
		{
			// Stays null if PostAsync throws before a response arrives.
			HttpResponseMessage httpResponse = null;
			// If the request or parsing throws, the caller gets an ErrorResponse naming the failure.
			var resultData = new Object ();

			//PACK STUFFS TOGHETER!
			string serializedPack = string.Format("m={0}&c={1}", method, jsonString);

			try
			{
				var postContent = new StringContent (serializedPack, Encoding.UTF8, "application/json");

				var url = new Uri(string.Format(CoreConfig.bridgeURL));
				httpResponse = await client.PostAsync(url, postContent);

				// Only exactly 200 counts as success; other 2xx codes such as 204 go to the error
				// branch.
				if (httpResponse.IsSuccessStatusCode && ((int)httpResponse.StatusCode)==200)
				{
	
					ServerRequestResponse serverResponse = JsonConvert.DeserializeObject<ServerRequestResponse> (httpResponse.Content.ReadAsStringAsync ().Result);
					resultData = serverResponse.Data;
				}
				else 
				{
					// Non-200 replies are read as ServerRequestError, but only their Data is
					// returned, so the caller cannot tell an error result from a success.
					ServerRequestError serverResponse = JsonConvert.DeserializeObject<ServerRequestError> (httpResponse.Content.ReadAsStringAsync ().Result);
					resultData = serverResponse.Data;
				}

			}
			catch (Exception e)
			{
				resultData = new ErrorResponse { error = e.GetType ().Name, errorDetail = e.Message };
			}

			return resultData;
		}

		/**
		 * Generic function to run a request to the backend
		 * @param method 			The string defining what function has to be called
		 * @param jsonString 		The actually string of data, if any
		 * @returns 				An object, which has to be cased
		 **/
		public static async Task<object> call(string method, string jsonString)
		{
			var resultData = new Object ();

			// _callViaSocket returns nothing, so on that path the result stays a plain Object.
			if (_socketState)
			{
				_callViaSocket (method, jsonString);
			}
			else 
			{
				resultData = await _callViaHTTP (method, jsonString);
			}
			
			return resultData;
		}
	}
}
