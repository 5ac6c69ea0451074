/*
 * Holds a plain data class for one displayed entry and a static class of service keys and endpoint
 * strings. Several of the endpoints are read from environment variables and fall back to built-in
 * defaults.
 */
using System;
using Xamarin.Forms;

namespace Local
{
    public class Block
    {
        public int Margin { get; set; }
        public string UserId { get; set; }
        public string User { get; set; }
        public string UserInitial { get; set; }
        public string Image { get; set; }
        public string ImageTextcolor { get; set; }
        public string UpdateDateS { get; set; }
        public string ViewcellF { get; set; }
        public DateTime UpdateDate { get; set; }

    }

    public static class Constants
    {
        public static string KeyService1 = "YOUR_SERVICE_KEY_PART_1";
        public static string KeyService2 = "YOUR_SERVICE_KEY_PART_2";
        /// <summary>
        /// Static fields initialize in textual order, so both parts must stay declared above this
        /// line or the key would be built from nulls.
        /// </summary>
        public static string KeyService = (KeyService1 + KeyService2);

        /// <summary>
        /// The fallback applies only when the variable is unset; a set but empty value is used as
        /// is.
        /// </summary>
        public static string UrlRest1 = Environment.GetEnvironmentVariable("LOCAL_URL_REST1") ?? "https://www.chatservice.example/live_server_0";
        public static string UrlRest = (UrlRest1 + "/liveservice.asmx");

        public static string AwsKey = "YOUR_AWS_ACCESS_KEY";
        public static string AwsPass = "YOUR_AWS_SECRET_KEY";

        public static string GoogleApi = "YOUR_GOOGLE_API_KEY";
        public static string UrlAws = Environment.GetEnvironmentVariable("LOCAL_URL_AWS") ?? "https://s3.amazonaws.com/sample-bucket0";
        /// <summary>
        /// Both derived URLs extend whichever base UrlAws resolved to, the environment variable or
        /// the default.
        /// </summary>
        public static string UrlAwsFile = UrlAws + "/file";
        public static string UrlAwsSettings = UrlAws + "/settings";
        /// <summary>
        /// The S3 endpoint the uploads go to (path-style) when LOCAL_URL_S3 is set; else S3 in us-east-1.
        /// </summary>
        public static string UrlS3 = Environment.GetEnvironmentVariable("LOCAL_URL_S3");
        public static string UrlGooglePlace = "https://maps.googleapis.com/maps/api/place";

    }
}
