/*
 * Holds a user's account, profile, streaming, coin and payout fields for Newtonsoft.Json, where
 * each attributed property maps to the key of the same name.
 */
using System;
using Newtonsoft.Json;

namespace fenviTix.Model
{
	public class User
	{
		private string _imageURL;

		[JsonProperty("id")]
		public string id{get;set;}

		[JsonProperty("firstName")]
		public string firstName{get;set;}

		[JsonProperty("lastName")]
		public string lastName{get;set;}

		[JsonProperty("nickName")]
		public string nickName{get;set;}

		/// <summary>
		/// This is an int, so a JSON object without this key deserializes to 0.
		/// </summary>
		[JsonProperty("age")]
		public int age{get;set;}

		[JsonProperty("email")]
		public string email{get;set;}

		[JsonProperty("password")]
		public string password{get;set;}

		[JsonProperty("userLanguageSetting")]
		public string userLanguageSetting{get;set;}

		[JsonProperty("isStreaming")]
		public Boolean isStreaming{get;set;}

		[JsonProperty("streamViewers")]
		public int streamViewers{get;set;}

		/// <summary>
		/// Stream start and end stay as raw strings, and nothing here parses them as dates.
		/// </summary>
		[JsonProperty("lastStreamStart")]
		public string lastStreamStart{get;set;}

		[JsonProperty("lastStreamEnd")]
		public string lastStreamEnd{get;set;}

		[JsonProperty("hasProfilePic")]
		public Boolean hasProfilePic{get;set;}

		[JsonProperty("numberOfCoins")]
		public int numberOfCoins{get;set;}

		[JsonProperty("iban")]
		public string iban{get;set;} 

		[JsonProperty("bic")]
		public string bic{get;set;}

		[JsonProperty("street")]
		public string street{get;set;}

		[JsonProperty("roomNumber")]
		public string roomNumber{get;set;}

		[JsonProperty("post")]
		public string post{get;set;}

		[JsonProperty("place")]
		public string place{get;set;}

		[JsonProperty("country")]
		public string country{get;set;}

		/// <summary>
		/// This is a string rather than a Boolean, so callers must compare its text value.
		/// </summary>
		[JsonProperty("isVerified")]
		public string isVerified{get;set;}

		/// <summary>
		/// There is no JsonProperty attribute here, so Newtonsoft uses the property name itself as
		/// the key.
		/// </summary>
		public string profileimageURL { get; set; }

	}
}
