/*
 * Maps one user record from JSON through Newtonsoft property names and builds a profile picture
 * address that changes on each read.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace fenviTix
{
    public class UserLists
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("firstName")]
        public string firstName { get; set; }

        [JsonProperty("lastName")]
        public string lastName { get; set; }

        [JsonProperty("nickName")]
        public string nickName { get; set; }

        [JsonProperty("isStreaming")]
        public bool isStreaming { get; set; }

        [JsonProperty("streamViewers")]
        public int streamViewers { get; set; }

        [JsonProperty("lastStreamStart")]
        public string lastStreamStart { get; set; }

        [JsonProperty("lastStreamEnd")]
        public string lastStreamEnd { get; set; }

        [JsonProperty("hasProfilePic")]
        public bool hasProfilePic { get; set; }

        [JsonProperty("numberOfCoins")]
        public int numberOfCoins { get; set; }
        [JsonProperty("money")]
        public int money { get; set; }

        /// <summary>
        /// Reads return the stored address or, when it is empty, an address built from
        /// CoreConfig.directURL and id. Either way "/" and a random number from 1 to 999999 are
        /// appended, giving for example ".../profileImage/0/320/320/4821", so two reads usually
        /// differ.
        /// </summary>
        public string profileimageURL
        {
            get
            {
                System.Random rand = new System.Random();
                int randomnumber = rand.Next(1, 1000000);

                string url = _imageURL;
                if (String.IsNullOrEmpty(_imageURL))
                {
                    url = String.Format("{0}/AppGetFile/User/{1}/profileImage/0/320/320", CoreConfig.directURL, id);
                }
                url = url + "/" + randomnumber;
                return url;
            }

            set
            {
                // Stores the value unchanged; the random suffix is added on each read and never
                // stored.
                _imageURL = value;
            }
        }

        private string _imageURL;
    }
}
