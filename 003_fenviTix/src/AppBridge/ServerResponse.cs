/*
 * JSON envelopes for server replies that map the short keys "s" and "c" to a session id and
 * content; the error form types the content as ErrorResponse.
 */
using Newtonsoft.Json;

namespace fenviTix.AppBridge
{

    #region "ServerRequestResponce"
    public class ServerRequestResponse
    {
        [JsonProperty("s")]
        public string SessionId { get; set; }
        
        [JsonProperty("c")]
        public object Data { get; set; }
    }

    public class ServerRequestError
    {
        [JsonProperty("s")]
        public string SessionId { get; set; }

        [JsonProperty("c")]
        public ErrorResponse Data { get; set; }
    }
    #endregion
}
