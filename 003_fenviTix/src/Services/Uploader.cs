/*
 * Uploads one local video or JPEG file to the server in two steps. The constructor reads the whole
 * file into memory. uploadFileStreamToServer then has SetFileToUpload register the file with the
 * server, and posts the bytes as multipart form data under the name the server returned.
 */
using Xamarin.Forms;
using System.IO;
using fenviTix.AppBridge;
using System.Threading.Tasks;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;

namespace fenviTix.Services
{
    public class Uploader
    {
		string _modelId;
		string _model;
        string _filePath;
        string _fileType; //video or jpeg

        string _fieldName;
        /// <summary>
        /// Field initialisers run before the constructor body, so ReadAllBytes there can use this
        /// helper.
        /// </summary>
        IFileHelper _fileHelper = DependencyService.Get<IFileHelper>();

        byte[] _fileByteArray;

        Stream input;

        public Uploader(string modelId, string model, string filePath, string fileType, string fieldName)
        {
			_modelId = modelId;
			_model = model;
            _filePath = filePath;
            _fileType = fileType;
            _fieldName = fieldName;
            _fileByteArray = _fileHelper.ReadAllBytes(filePath);
        }

        /// <summary>
        /// The caller uses the reply's ToString value both as the file name stem and as the last
        /// URL segment of the upload.
        /// </summary>
        public async Task<string> SetFileToUpload(string mimeType)
        {
			string userdataAsJson = JsonConvert.SerializeObject(new { model = _model, modelId = _modelId, field = _fieldName, mimetype = mimeType });

			var response = await ServerRequestService.call("AppSetFile", userdataAsJson);

			return response.ToString();
        }

        public async Task<bool> uploadFileStreamToServer()
        {
            HttpContent bytesContent = new ByteArrayContent(_fileByteArray);

            string ext = "";
            string fileType = "";
            // Only "video" and "jpeg" are mapped; any other value leaves type and extension empty.
            // Parse below then fails outside the try block, so that exception reaches the caller
            // instead of a false result.
            if (_fileType == "video")
            {
                fileType = "video/mp4";
                ext = "mp4";
            }
            else if (_fileType == "jpeg")
            {
                fileType = "image/jpeg";
                ext = "jpg";
            }
            bytesContent.Headers.ContentType = MediaTypeHeaderValue.Parse(fileType);

            using (HttpClient client = new HttpClient())
            {
                using (var formData = new MultipartFormDataContent())
                {
                    // One-hour timeout for the single request that carries the whole file.
                    client.Timeout = new System.TimeSpan(1, 0, 0);
                    try
                    {
                        var body = await SetFileToUpload(fileType);
                        // Example: a reply of "abc" for a video gives the file name "abc.mp4" and
                        // a POST to directURL plus "/AppUploadFile/abc".
                        formData.Add(bytesContent, "file", string.Format("{0}.{1}", body, ext));

                        var uploadResponse = await client.PostAsync(string.Format("{0}/AppUploadFile/{1}", CoreConfig.directURL, body), formData);

                        return uploadResponse.IsSuccessStatusCode;
                    }
                    catch (Exception)
                    {
                        // Any failure of the registration call or the POST, including a timeout,
                        // returns false rather than throwing.
                        return false;
                    }
                }
            }
        }
    }
}
