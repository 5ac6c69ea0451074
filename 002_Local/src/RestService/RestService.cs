/*
 * Calls a web service at a fixed base URL through one shared HttpClient, either by GET with query
 * parameters or by posting a SOAP envelope. Each call adds the service key, retries on exceptions
 * unless the app's debug flag is set, and parses the HTML-decoded XML reply into a string list
 * with Lib.StrListXml. Get and Post also leave that list in Items. Get2 times a Get call, and
 * Close cancels pending requests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
namespace RestService
{
    public class RestService
    {
        string Url;
        HttpClient Client;

        public List<string> Items { get; private set; }
        public RestService(string Url1)
        {
            Url = Url1;

            Client = new HttpClient();
            // A reply larger than 256000 bytes makes the read throw, and the retry loops treat
            // that like any other failure.
            Client.MaxResponseContentBufferSize = 256000;

        }
        public async Task<List<string>> Get(string Method, string Parameters)
        {
            int i = 0;

            

            // Reset before the loop, so if every attempt throws the caller gets an empty list
            // rather than an earlier call's result.
            Items = new List<string>();
            if (!string.IsNullOrEmpty(Parameters))
            {
                // Example: "a=1" becomes "a=1&KeyService=…", while a null or empty string becomes
                // just "KeyService=…".
                Parameters = Parameters + "&";
            }
            Parameters = Parameters + "KeyService=" + Local.Constants.KeyService;

            Uri Uri = new Uri(Url + "/" + Method  + "?" + Parameters);
            // With DebugF false, i can be 0 and 1, so there are two attempts. With DebugF true,
            // only i = 0 runs, so there is one attempt. Success breaks out early.
            while ((!Local.App.DebugF && (i < 2)) || (i < 1))
            {
                try
                {
                    Items = Lib.Lib.StrListXml(System.Net.WebUtility.HtmlDecode(
                    await Client.GetStringAsync(Uri)));
                    break;
                }
                catch
                {
                }
                i++;
            }
            return Items;
        }
        public async Task<string> Get1(string Method, string Parameters)
        {
            int i = 0;

            string Xml = "";
            if (!string.IsNullOrEmpty(Parameters))
            {
                Parameters = Parameters + "&";
            }
            Parameters = Parameters + "KeyService=" + Local.Constants.KeyService;

            Uri Uri = new Uri(Url + "/" + Method + "?" + Parameters);
            // Same pattern as Get but with up to three attempts outside debug mode. The raw reply
            // is returned undecoded, or "" if every attempt fails.
            while ((!Local.App.DebugF && (i < 3)) || (i < 1))
            {
                try
                {
                    Xml =  await Client.GetStringAsync(Uri);
                    break;
                }
                catch 
                {
                }
                i++;
            }
            return Xml;
        }
        public async Task<List<string>> Get2(string Method, string Parameters)
        {
            DateTime t = DateTime.UtcNow;

            var Items1 = await Get(Method, Parameters);

            // Milliseconds for the whole Get, including retries.
            Local.Helpers.Settings.InternetSpeed = (int)(DateTime.UtcNow - t).TotalMilliseconds;

            return Items1;
        }
        public async Task<List<string>> Post(string Method, string Parameters)
        {
            int i = 0;
          

            Items = new List<string>();

            string PostUrl = Url + "?KeyService=" + Local.Constants.KeyService;

            Client.DefaultRequestHeaders.Accept.Add(
                new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("text/xml"));

            // Removing first keeps a single SOAPAction value on the shared headers, since it
            // changes with each Method.
            Client.DefaultRequestHeaders.Remove("SOAPAction");
            Client.DefaultRequestHeaders.Add("SOAPAction",

            "http://tempuri.org/" + Method);


            // Parameters is inserted verbatim inside the Method element, so it must already be XML
            // child elements.
            string Soapstr = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><" + Method + " xmlns='http://tempuri.org/'>" + Parameters + "</" + Method + "></soap:Body></soap:Envelope>";

            while ((!Local.App.DebugF && (i < 3)) || (i < 1))
            {
                try
                {
                    var x = await Client.PostAsync(PostUrl,

                    new System.Net.Http.StringContent(Soapstr,

                    System.Text.Encoding.UTF8, "text/xml"));

                    // The body is parsed whatever the status code; only exceptions cause a retry.
                    string webcontent = await x.Content.ReadAsStringAsync();

                    Items = Lib.Lib.StrListXml(System.Net.WebUtility.HtmlDecode(webcontent));
                    break;
                }
                catch 
                {
                }
                i++;
            }
            return Items;
        }


        public void Close()
        {
            Client.CancelPendingRequests();
        }
    }
}
