using System;
using System.IO;
using System.Net;
using System.Text;

namespace AlvaLix.Common
{
    /// <summary>
    /// One HTTP request to a camera, with the device's credentials (the camera answers with a Digest
    /// challenge). Redirects are not followed here: the reply handlers follow a 301/302 themselves and
    /// pass the absolute Location with bRedirect true. The reply's AsyncState is the HttpWebRequest.
    /// </summary>
    class SunapiHttpWebRequest
    {
        private readonly HttpWebRequest webRequest;

        public SunapiHttpWebRequest(string url, FensafenDevice device, bool bRedirect = false)
        {
            string fullUrl = bRedirect ? url
                : (device.Network.IsHttps == true ? "https://" + device.Network.IPAddress + ":" + device.Network.Https
                                                  : "http://" + device.Network.IPAddress + ":" + device.Network.Http) + url;
            webRequest = (HttpWebRequest)WebRequest.Create(fullUrl);
            webRequest.Method = "GET";
            webRequest.AllowAutoRedirect = false;
            webRequest.Credentials = new NetworkCredential(device.UserId, device.Password);
            webRequest.Timeout = 10000;
            webRequest.Proxy = null;
        }

        /// <summary>
        /// The third argument is an HTTP method (GET, PUT, POST, DELETE) where the caller sends a
        /// body, else the content type of the request.
        /// </summary>
        public SunapiHttpWebRequest(string url, FensafenDevice device, string methodOrContentType, bool bRedirect = false)
            : this(url, device, bRedirect)
        {
            if (methodOrContentType.Contains("/"))
            {
                // The reply is then read as JSON, so JSON is asked for.
                webRequest.ContentType = methodOrContentType;
                webRequest.Accept = "application/json";
            }
            else
            {
                webRequest.Method = methodOrContentType;
                webRequest.ContentType = "application/json";
            }
        }

        /// <summary>
        /// Writes the body (UTF-8); it must come before BeginGetResponse.
        /// </summary>
        public void GetRequestStream(string body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body ?? string.Empty);
            webRequest.ContentLength = data.Length;
            using (Stream stream = webRequest.GetRequestStream())
                stream.Write(data, 0, data.Length);
        }

        public IAsyncResult BeginGetResponse(AsyncCallback callback)
        {
            return webRequest.BeginGetResponse(callback, webRequest);
        }
    }
}
