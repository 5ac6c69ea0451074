/*
 * Plain JSON shapes for server replies: an error with its detail text, and a single success flag.
 */
using Newtonsoft.Json;

namespace fenviTix.AppBridge
{
    public class ErrorResponse
    {
        [JsonProperty("error")]
        public string error { get; set; }

        [JsonProperty("errorDetail")]
        public string errorDetail { get; set; }
    }

    public class GeneralBoolResponse
    {
        [JsonProperty("success")]
        public bool success { get; set; }
    }
}
