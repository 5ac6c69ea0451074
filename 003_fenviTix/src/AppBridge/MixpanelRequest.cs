using System;
using System.Net.Http;
using fenviTix.Model;
using Newtonsoft.Json;

namespace fenviTix.AppBridge
{
	/// <summary>
	/// Sends tracking events to Mixpanel as base64-encoded JSON in the query string of a GET.
	/// </summary>
	public static class MixpanelRequest
	{
		private static HttpClient client = new HttpClient();

		/// <summary>
		/// async void means callers cannot await this or observe its exceptions; the response is
		/// never checked.
		/// </summary>
		public static async void trackRegisteredUser (string eventName)
		{
			//Create package
			string eventString = "{\"event\":\""+eventName+"\",\"properties\":{\"token\":\"<MIXPANEL_TOKEN>\"}}";
			//Create the base64 string
			var encoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(eventString));

			//Create url
			var mixPanelUrl = Environment.GetEnvironmentVariable("MIXPANEL_URL") ?? "http://api.mixpanel.com/track/?data=";

			var urlWithEvent = string.Format("{0}{1}",mixPanelUrl,encoded);

			await client.GetAsync(urlWithEvent);
		}


		/// <summary>
		/// Same as trackRegisteredUser, with UserId and Price added as string properties.
		/// </summary>
		public static async void trackPayment(string newPayment, string userId, string price)
		{
			//Create package
			string eventString = "{\"event\":\""+newPayment+"\",\"properties\":{\"token\":\"<MIXPANEL_TOKEN>\",\"UserId\":\""+userId+"\",\"Price\":\""+price+"\"}}";
			//Create the base64 string
			var encoded = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(eventString));

			//Create url
			var mixPanelUrl = Environment.GetEnvironmentVariable("MIXPANEL_URL") ?? "http://api.mixpanel.com/track/?data=";

			var urlWithEvent = string.Format("{0}{1}",mixPanelUrl,encoded);

			await client.GetAsync(urlWithEvent);
		}
	}



}
