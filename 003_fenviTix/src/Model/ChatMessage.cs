/*
 * Holds one chat message, mapped by Newtonsoft.Json to the keys id, text and nickName.
 */
using Newtonsoft.Json;

namespace fenviTix.Model
{
    public class ChatMessage
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("text")]
        public string text { get; set; }

        [JsonProperty("nickName")]
        public string nickName { get; set; }

    }
}
