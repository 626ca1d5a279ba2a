/*
 * Builds and sends HTTP requests to a device's CGI endpoints and signs most of them with an HTTP
 * Digest Authorization header computed locally. A constructor fixes the method, scheme and port,
 * content type, timeout, redirect and cookie behaviour for one kind of call. The caller then may
 * hand body bytes to SetRequestStream and start the call through one of the Begin methods. Each
 * digest-signing Begin method sends an unauthenticated HEAD probe, parses the 401 challenge into
 * shared fields, hashes the credentials with MD5 or SHA-256, writes the body, and only then begins
 * the real response. Those steps run as a task, so the caller receives a PendingResponse whose
 * handle signals when that response arrives.
 */
using IP_Installer.Common;
using IP_Installer.LogManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.Net.Security;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Members other than the constructors read webRequest, url1, query1 and device1 without
    /// checks. Constructors that test for an empty IPAddress leave them null in that case.
    /// </summary>
    class SunapiWebRequest
    {
        /// <summary>
        /// The request as callers see it while the digest handshake still runs: its wait handle is
        /// set when the HTTP response has arrived, so a caller's timeout wait covers the response.
        /// If the request was never sent the handle stays unset and the caller's timeout fires.
        /// </summary>
        private class PendingResponse : IAsyncResult
        {
            /// <summary>
            /// Starts unset and is set at most once, from a thread-pool callback, when the real
            /// response's handle signals.
            /// </summary>
            private readonly ManualResetEvent done = new ManualResetEvent(false);
            /// <summary>
            /// Stays null until the handshake task has produced the IAsyncResult of the underlying
            /// BeginGetResponse.
            /// </summary>
            private IAsyncResult inner;

            public PendingResponse(Task<IAsyncResult> task)
            {
                // The continuation runs whatever the task's outcome. A faulted or cancelled task,
                // or a null result, returns early and leaves done unset for good.
                task.ContinueWith(t =>
                {
                    if (t.Status != TaskStatus.RanToCompletion || t.Result == null) return;
                    inner = t.Result;
                    // Timeout -1 waits without limit and executeOnlyOnce is true, so done is set
                    // exactly once, when the inner handle signals.
                    ThreadPool.RegisterWaitForSingleObject(inner.AsyncWaitHandle, (s, timedOut) => done.Set(), null, -1, true);
                });
            }

            public WaitHandle AsyncWaitHandle => done;
            /// <summary>
            /// Returns null before the inner call exists. Afterwards it is the HttpWebRequest
            /// passed as state, which the response callback needs for EndGetResponse.
            /// </summary>
            public object AsyncState => inner?.AsyncState;
            /// <summary>
            /// WaitOne(0) only polls the handle and never blocks.
            /// </summary>
            public bool IsCompleted => done.WaitOne(0);
            /// <summary>
            /// Always false, because the handshake keeps running after the Begin method has
            /// returned.
            /// </summary>
            public bool CompletedSynchronously => false;
        }

        /// <summary>
        /// Challenge values parsed from the last 401 in GetDigestAuthInfoAsync and read by
        /// GetDigestHeader. They persist across calls on the same instance.
        /// </summary>
        private string _realm;
        private string _nonce;
        private string _qop;
        private string _cnonce;
        private string _algorithm;
        private DateTime _cnonceDate;
        /// <summary>
        /// Nonce count. It is reset to 0 when a new challenge is parsed and incremented on each
        /// GetDigestHeader call.
        /// </summary>
        private int _nc;

        /// <summary>
        /// Body chunks from SetRequestStream, written in order by the POST stream writers and then
        /// cleared.
        /// </summary>
        private List<byte[]> dataList;
        private WebRequest webRequest;
        /// <summary>
        /// Absolute URI of the request. GetDigestAuthInfoAsync replaces it when the challenge came
        /// from a redirected location; webRequest keeps the URI it was created with.
        /// </summary>
        private Uri Uri1;
        private string url1;
        /// <summary>
        /// Sent as the digest uri field. It is the path and query, or the full URL when a
        /// constructor was given bRedirect.
        /// </summary>
        private string query1;
        private RemoteDevice device1;

        /// <summary>
        /// Cancels the underlying HttpWebRequest. A response still pending then ends with a
        /// WebException.
        /// </summary>
        public void Abort()
        {
            webRequest.Abort();
        }

        private static bool AcceptAllCertifications(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        /// <summary>
        /// Builds a bodiless GET with a 10 s timeout. A null IsHttp counts as HTTP. With bRedirect,
        /// query must be a complete URL and is used unchanged.
        /// </summary>
        public SunapiWebRequest(RemoteDevice device, string query, bool bRedirect = false)
        {

            device1 = device;
            query1 = query;
            // With an empty IPAddress, nothing below runs and webRequest stays null.
            if (device.Network.IPAddress != "")
            {
                if (bRedirect)
                {
                    url1 = query;
                }
                else if (device.Network.IsHttp == null || device.Network.IsHttp == true)
                {
                    url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + query;
                }
                else
                {
                    url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + query;
                }
                try
                {
                    // This is the only constructor that guards URI parsing. On a malformed URL it
                    // logs and returns with webRequest null.
                    Uri1 = new Uri(url1);
                }
                catch (Exception e)
                {
                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[SunapiWebRequest] :: {0} :: {1}\n{2}", device.Network.MacAddress, url1, e));
                    return;
                }
                // ServicePointManager.SecurityProtocol is process-wide, so this affects every
                // later connection in the application, not only this request.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // WebRequest.Create yields an HttpWebRequest for http and https URIs, which is
                // what the casts below depend on.
                webRequest = WebRequest.Create(Uri1);
                ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
                ((HttpWebRequest)webRequest).AllowAutoRedirect = false;
                ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
                // Automatic redirects are off, so 3xx responses reach the caller, who can rebuild
                // the request with bRedirect.
                webRequest.Method = "GET";
                webRequest.ContentType = "application/json; charset=UTF-8";
                webRequest.ContentLength = 0;
                webRequest.Timeout = 10000;
                webRequest.PreAuthenticate = true;
                webRequest.Proxy = null;
            }
        }


        /// <summary>
        /// Builds a POST with a caller-given length, auto-redirect, keep-alive and a fresh cookie
        /// container. Here only IsHttps == true selects HTTPS, so null means HTTP.
        /// </summary>
        public SunapiWebRequest(int contentLength, string query, RemoteDevice device)
        {

            device1 = device;
            query1 = query;

            if (device.Network.IsHttps == true)
            {
                url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + query;
            }
            else
            {
                url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + query;
            }

            Uri1 = new Uri(url1);
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            webRequest = HttpWebRequest.Create(Uri1);
            ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
            ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
            webRequest.Method = "POST";

            // The configuration-restore query is sent form-encoded. Every other query sent through
            // this constructor is sent as JSON.
            if(query.Contains("/stw-cgi/system.cgi?msubmenu=configrestore&action=control"))
            {
                webRequest.ContentType = "application/x-www-form-urlencoded";
            }
            else
            {
                webRequest.ContentType = "application/json; charset=UTF-8";
            }
            // The bytes written later must total exactly contentLength, or HttpWebRequest throws
            // when the body is written or its stream closed.
            webRequest.ContentLength = contentLength;
            webRequest.Timeout = 600000; // 요청 제한 시간 길게 설정함. 기본은 100 초      
            ((HttpWebRequest)webRequest).AllowAutoRedirect = true;
            ((HttpWebRequest)webRequest).AllowWriteStreamBuffering = true;
            webRequest.Proxy = null;
            ((HttpWebRequest)webRequest).KeepAlive = true;
            webRequest.PreAuthenticate = true;
            ((HttpWebRequest)webRequest).CookieContainer = new CookieContainer();
        }


        /// <summary>
        /// Same GET setup as the first constructor plus a cookie string. Uri1 must exist first
        /// because cookies are bound to it.
        /// </summary>
        public SunapiWebRequest(RemoteDevice device, string cookie, string query, bool bRedirect = false)
        {

            device1 = device;
            query1 = query;
            if (device.Network.IPAddress != "")
            {
                if (bRedirect)
                {
                    url1 = query;

                }
                else if (device.Network.IsHttp == null || device.Network.IsHttp == true)
                {
                    url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + query;
                }
                else
                {
                    url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + query;
                }
                Uri1 = new Uri(url1);
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                webRequest = WebRequest.Create(Uri1);
                ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
                ((HttpWebRequest)webRequest).AllowAutoRedirect = false;
                ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
                webRequest.Method = "GET";
                webRequest.ContentType = "application/json; charset=UTF-8";

                webRequest.ContentLength = 0;
                webRequest.Timeout = 10000;
                webRequest.PreAuthenticate = true;
                // SetCookies parses the string as Set-Cookie values for Uri1; a malformed string
                // throws CookieException out of the constructor.
                webRequest.Proxy = null;
                ((HttpWebRequest)webRequest).CookieContainer = new CookieContainer();
                ((HttpWebRequest)webRequest).CookieContainer.SetCookies(Uri1, cookie);
            }
        }

        /// <summary>
        /// POST with a fixed length, no redirects and no keep-alive. The scheme is chosen by IsHttp
        /// as in the GET constructors.
        /// </summary>
        public SunapiWebRequest(RemoteDevice device, string query, int postDataLength, bool bRedirect = false)
        {

            device1 = device;
            query1 = query;

            if (bRedirect)
            {
                url1 = query;

            }
            else if (device.Network.IsHttp == null || device.Network.IsHttp == true)
            {
                url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + query;
            }
            else
            {
                url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + query;
            }

            Uri1 = new Uri(url1);
            //  这里设置了协议类型。 
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            webRequest = WebRequest.Create(Uri1);
            ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
            ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
            webRequest.Method = "POST";
            // The three certificate-install queries are sent form-encoded; other queries are sent
            // as JSON.
            if (query.Contains("/stw-cgi/security.cgi?msubmenu=cacertificate&action=install") || query.Contains("/stw-cgi/security.cgi?msubmenu=802Dot1x&action=install") || query.Contains("/stw-cgi/security.cgi?msubmenu=ssl&action=install"))
            {
                webRequest.ContentType = "application/x-www-form-urlencoded";
            }
            else
            {
                webRequest.ContentType = "application/json; charset=UTF-8";
            }
            webRequest.ContentLength = postDataLength;
            webRequest.Timeout = 600000; // 요청 제한 시간 길게 설정함. 기본은 100 초      
            ((HttpWebRequest)webRequest).AllowAutoRedirect = false;
            ((HttpWebRequest)webRequest).AllowWriteStreamBuffering = true;
            webRequest.Proxy = null;
            ((HttpWebRequest)webRequest).KeepAlive = false;
            webRequest.PreAuthenticate = true;
        }

        /// <summary>
        /// Multipart POST. boundary must match the separator used inside the body, and write
        /// buffering is off, so the body streams directly with the preset length.
        /// </summary>
        public SunapiWebRequest(RemoteDevice device, string boundary, string query, int postDataLength, bool bRedirect = false)
        {

            device1 = device;
            query1 = query;

            if (bRedirect)
            {
                url1 = query;

            }
            else if (device.Network.IsHttp == null || device.Network.IsHttp == true)
            {
                url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + query;
            }
            else
            {
                url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + query;
            }

            Uri1 = new Uri(url1);
            //  这里设置了协议类型。 
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            webRequest = WebRequest.Create(Uri1);
            ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
            ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
            webRequest.Method = "POST";
            webRequest.ContentType = "multipart/form-data; boundary=" + boundary;
            webRequest.ContentLength = postDataLength;
            webRequest.Timeout = 600000; // 요청 제한 시간 길게 설정함. 기본은 100 초      
            ((HttpWebRequest)webRequest).AllowAutoRedirect = false;
            ((HttpWebRequest)webRequest).AllowWriteStreamBuffering = false;
            webRequest.Proxy = null;
            ((HttpWebRequest)webRequest).KeepAlive = false;
            webRequest.PreAuthenticate = true;
            ((HttpWebRequest)webRequest).CookieContainer = new CookieContainer();
        }


        /// <summary>
        /// POST to the fixed "/cgi-bin/stw.cgi" endpoint. With bRedirect, url1 becomes strLocation
        /// while query1 keeps the fixed path, so the digest uri still names that path.
        /// </summary>
        public SunapiWebRequest(RemoteDevice device, int postDataLength, bool bRedirect = false, String strLocation = "")
        {

            device1 = device;
            query1 = "/cgi-bin/stw.cgi";

            if (bRedirect)
            {
                url1 = strLocation;
            }
            else if (device.Network.IsHttp == null || device.Network.IsHttp == true)
            {
                url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + "/cgi-bin/stw.cgi";
            }
            else
            {
                url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + "/cgi-bin/stw.cgi";
            }

            Uri1 = new Uri(url1);
            //  这里设置了协议类型。 
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            webRequest = HttpWebRequest.Create(Uri1);
            ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
            ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
            webRequest.Method = "POST";
            webRequest.ContentType = "application/json; charset=UTF-8";
            webRequest.ContentLength = postDataLength;
            webRequest.Timeout = 600000; // 요청 제한 시간 길게 설정함. 기본은 100 초      
            ((HttpWebRequest)webRequest).AllowAutoRedirect = false;
            ((HttpWebRequest)webRequest).AllowWriteStreamBuffering = true;
            webRequest.Proxy = null;
            ((HttpWebRequest)webRequest).KeepAlive = false;
            webRequest.PreAuthenticate = true;
        }

        /// <summary>
        /// Multipart POST variant that chooses HTTPS only when IsHttps == true. It follows
        /// redirects and keeps the connection alive.
        /// </summary>
        public SunapiWebRequest(string boundary, string query, int postDataLength, RemoteDevice device)
        {

            device1 = device;
            query1 = query;

            if (device.Network.IsHttps == true)
            {
                url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + query;
            }
            else
            {
                url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + query;
            }

            Uri1 = new Uri(url1);
            //  这里设置了协议类型。 
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            webRequest = HttpWebRequest.Create(Uri1);
            ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
            ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
            webRequest.Method = "POST";
            webRequest.ContentType = "multipart/form-data; boundary=" + boundary;
            webRequest.ContentLength = postDataLength;
            webRequest.Timeout = 600000; // 요청 제한 시간 길게 설정함. 기본은 100 초      
            ((HttpWebRequest)webRequest).AllowAutoRedirect = true;
            ((HttpWebRequest)webRequest).AllowWriteStreamBuffering = false;
            webRequest.Proxy = null;
            ((HttpWebRequest)webRequest).KeepAlive = true;
            webRequest.PreAuthenticate = true;
            ((HttpWebRequest)webRequest).CookieContainer = new CookieContainer();
        }



        /// <summary>
        /// XML POST carrying a Referer header. No ContentLength is set, and its body is written by
        /// BeginGetResponseRefer.
        /// </summary>
        public SunapiWebRequest(RemoteDevice device, string query, string referer)
        {
            device1 = device;
            query1 = query;
            if (device.Network.IPAddress != "")
            {
                if (device.Network.IsHttp == null || device.Network.IsHttp == true)
                {
                    url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + query;
                }
                else
                {
                    url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + query;
                }

                Uri1 = new Uri(url1);

                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                webRequest = WebRequest.Create(Uri1);
                ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
                ((HttpWebRequest)webRequest).AllowAutoRedirect = false;
                ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
                webRequest.Method = "POST";
                webRequest.ContentType = "application/xml";
                webRequest.Timeout = 600000; // 요청 제한 시간 길게 설정함. 기본은 100 초    
                ((HttpWebRequest)webRequest).Referer = referer;

                ((HttpWebRequest)webRequest).AllowAutoRedirect = true;
                ((HttpWebRequest)webRequest).AllowWriteStreamBuffering = true;
                // AllowAutoRedirect was set to false above and then to true, so this request
                // follows redirects.
                webRequest.Proxy = null;
                ((HttpWebRequest)webRequest).KeepAlive = false;
                webRequest.PreAuthenticate = true;
                ((HttpWebRequest)webRequest).CookieContainer = new CookieContainer();
            }
        }

        /// <summary>
        /// Sends synchronously without adding an Authorization header. Non-success status codes
        /// surface as WebException from GetResponse.
        /// </summary>
        public HttpWebResponse GetResponse()
        {
            return (HttpWebResponse)webRequest.GetResponse();
        }

        /// <summary>
        /// Gives the caller the raw body stream, bypassing the dataList path used by the Begin
        /// methods.
        /// </summary>
        public Stream GetRequestStream()
        {
            return webRequest.GetRequestStream();
        }

        /// <summary>
        /// Replaces any earlier chunk list. The arrays are stored by reference in call order, and
        /// their lengths should add up to the ContentLength set by the constructor.
        /// </summary>
        public void SetRequestStream(params byte[][] data)
        {
            dataList = new List<byte[]>();
            for (var i = 0; i < data.Length; i++)
            {
                dataList.Add(data[i]);
            }
        }

        /// <summary>
        /// Writes every stored chunk, in order, to the request body. After logging, any exception
        /// is rethrown to the Begin method, which then decides how to react.
        /// </summary>
        private void PostRequestStream()
        {
            try
            {
                Console.WriteLine($"[{DateTime.Now.ToString("HH:mm:sss")}] PostRequestStream 시작");
                using (Stream postStream = webRequest.GetRequestStream())
                {
                    // A null list sends an empty body, which only works when ContentLength is 0 or
                    // unset.
                    if (dataList != null)
                    {
                        foreach (var data in dataList)
                        {
                            postStream.Write(data, 0, data.Length);
                        }
                    }
                    postStream.Close();
                    // Clearing means a second call writes nothing.
                    if (dataList != null)
                        dataList.Clear();
                }
                Console.WriteLine($"[{DateTime.Now.ToString("HH:mm:sss")}] PostRequestStream 완료");
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[CgiWebRequest][PostRequestStream][Exception] {0}", ex));
                throw;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Async twin of PostRequestStream, used only by BeginGetResponseAsync.
        /// </summary>
        private async Task PostRequestStreamAsync()
        {
            try
            {
                using (Stream postStream = await webRequest.GetRequestStreamAsync())
                {
                    if (dataList != null)
                    {
                        foreach (var data in dataList)
                        {
                            await postStream.WriteAsync(data, 0, data.Length);
                        }
                    }
                    postStream.Close();
                    if (dataList != null)
                        dataList.Clear();
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[CgiWebRequest][PostRequestStreamAsync][Exception] {0}", ex));
                throw;
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        /// <summary>
        /// Writes jsonBody as text. Disposing the StreamWriter also closes the request stream,
        /// which completes the body.
        /// </summary>
        private async Task PutRequestStreamAsync()
        {
            try
            {
                Stream stream = await webRequest.GetRequestStreamAsync();
                using (StreamWriter streamWriter = new StreamWriter(stream))
                {
                    await streamWriter.WriteAsync(jsonBody);
                }
                Console.WriteLine($"[{DateTime.Now.ToString("HH:mm:sss")}] PutRequestStream 완료");
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[CgiWebRequest][PutRequestStreamAsync][Exception] {0}", ex));
                throw;
            }
        }

        /// <summary>
        /// Like BeginGetResponse, but the body is written with async stream calls.
        /// </summary>
        public IAsyncResult BeginGetResponseAsync(AsyncCallback callback) => new PendingResponse(BeginGetResponseAsyncTask(callback));

        /// <summary>
        /// The digest step runs outside the try, so an exception there faults the task and leaves
        /// the returned PendingResponse unset.
        /// </summary>
        private async Task<IAsyncResult> BeginGetResponseAsyncTask(AsyncCallback callback)
        {
            string digestInfo = await GetDigestAuthInfoAsync(url1, device1.UserName, device1.Password);
            // When the probe failed without a 401, this header holds the "Not Connect" marker
            // instead of a digest.
            webRequest.Headers["Authorization"] = digestInfo;
            try
            {
                if (webRequest.Method.Equals("POST"))
                {
                    await PostRequestStreamAsync();
                }
                else if (webRequest.Method.Equals("PUT"))
                {
                    await PutRequestStreamAsync();
                }
            }
            catch (Exception ex)
            {
                // Body-write failures are only logged. The response is still begun, so the caller
                // sees the device's reply or a WebException.
                LogManagerSingleton.Instance.WriteTempLog($"[BeginGetResponse][Exception]" + ex);
            }
            // Passes webRequest as the state, which PendingResponse.AsyncState exposes to the
            // callback.
            return webRequest.BeginGetResponse(callback, webRequest);
        }

        /// <summary>
        /// Synchronous PUT body writer used by BeginGetResponse. It sends jsonBody through a
        /// StreamWriter that closes the request stream on dispose.
        /// </summary>
        private void PutRequestStream()
        {
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(webRequest.GetRequestStream()))
                {
                    streamWriter.Write(jsonBody);
                }
                Console.WriteLine($"[{DateTime.Now.ToString("HH:mm:sss")}] PutRequestStream 완료");
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[CgiWebRequest][PutRequestStream][Exception] {0}", ex));
                throw;
            }
        }
        /// <summary>
        /// Empty unless set by the method-and-body constructor, so a PUT built any other way sends
        /// an empty body.
        /// </summary>
        private string jsonBody = "";
        /// <summary>
        /// Request whose method is chosen by the caller; jsonBody is kept for PUT. No ContentLength
        /// is set, and a POST built here still takes its body from SetRequestStream.
        /// </summary>
        public SunapiWebRequest(RemoteDevice device, string Method, string jsonBody,string query, bool bRedirect = false)
        {

            device1 = device;
            query1 = query;
            if (device.Network.IPAddress != "")
            {
                if (bRedirect)
                {
                    url1 = query;
                }
                else if (device.Network.IsHttp == null || device.Network.IsHttp == true)
                {
                    url1 = "http://" + device.Network.IPAddress + ":" + device.Network.Http.ToString() + query;
                }
                else
                {
                    url1 = "https://" + device.Network.IPAddress + ":" + device.Network.Https.ToString() + query;
                }
                Uri1 = new Uri(url1);
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                webRequest = WebRequest.Create(Uri1);
                ((HttpWebRequest)webRequest).ServerCertificateValidationCallback = AcceptAllCertifications;
                ((HttpWebRequest)webRequest).AllowAutoRedirect = false;
                ((HttpWebRequest)webRequest).UserAgent = "Elmebex Vision Fensafen Device Manager";
                // The Begin methods compare Method with case-sensitive Equals, so "post" or "put"
                // skips the body write.
                webRequest.Method = Method;
                webRequest.ContentType = "application/json; charset=UTF-8";
                webRequest.Timeout = 10000;
                webRequest.PreAuthenticate = true;
                webRequest.Proxy = null;
                this.jsonBody = jsonBody;
            }
        }
        /// <summary>
        /// Sends without any Authorization header. It writes a POST body synchronously, logs write
        /// errors, and returns the inner IAsyncResult directly.
        /// </summary>
        public IAsyncResult NoDigestBeginGetResponse(AsyncCallback callback)
        {
            try
            {
                if (webRequest.Method.Equals("POST"))
                {
                    PostRequestStream();
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog($"[NoDigestBeginGetResponse][Exception]" + ex);
            }
            return webRequest.BeginGetResponse(callback, webRequest);
        }

        /// <summary>
        /// Default entry point. Its whole handshake is inside one try, so a digest or body failure
        /// is logged and the response is still begun.
        /// </summary>
        public IAsyncResult BeginGetResponse(AsyncCallback callback) => new PendingResponse(BeginGetResponseTask(callback));

        /// <summary>
        /// Body writes here are synchronous and run on the thread that continues after the HEAD
        /// probe.
        /// </summary>
        private async Task<IAsyncResult> BeginGetResponseTask(AsyncCallback callback)
        {
            try
            {
                string digestInfo = await GetDigestAuthInfoAsync(url1, device1.UserName, device1.Password);
                // If the digest step throws, this line is skipped and the request goes out without
                // Authorization and without its body.
                webRequest.Headers["Authorization"] = digestInfo;
                if (webRequest.Method.Equals("POST"))
                {
                    PostRequestStream();
                }
                else if (webRequest.Method.Equals("PUT"))
                {
                    PutRequestStream();
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog($"[BeginGetResponse][Exception]" + ex);
            }
            return webRequest.BeginGetResponse(callback, webRequest);
        }

        /// <summary>
        /// POST-only variant that reports body-write failures through ExceptionCallback as well as
        /// the log.
        /// </summary>
        public IAsyncResult BeginGetResponse2(AsyncCallback callback, DelegateCallback3RemoteDeviceAndStringAndObject ExceptionCallback) => new PendingResponse(BeginGetResponse2Task(callback, ExceptionCallback));

        private async Task<IAsyncResult> BeginGetResponse2Task(AsyncCallback callback, DelegateCallback3RemoteDeviceAndStringAndObject ExceptionCallback)
        {
            string digestInfo = await GetDigestAuthInfoAsync(url1, device1.UserName, device1.Password);
            webRequest.Headers["Authorization"] = digestInfo;

            try
            {
                if (webRequest.Method.Equals("POST"))
                {
                    PostRequestStream();
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog($"[BeginGetResponse][Exception]" + ex);
                // The callback receives the device, the exception's full type name such as
                // "System.Net.WebException", and null.
                ExceptionCallback(device1, ex.GetType().ToString(), null);
            }
            return webRequest.BeginGetResponse(callback, webRequest);
        }

        /// <summary>
        /// Writes body as text for any method, then begins the response. It is paired with the XML
        /// Referer constructor.
        /// </summary>
        public IAsyncResult BeginGetResponseRefer(AsyncCallback callback, DelegateCallback3RemoteDeviceAndStringAndObject ExceptionCallback, string body) => new PendingResponse(BeginGetResponseReferTask(callback, ExceptionCallback, body));

        private async Task<IAsyncResult> BeginGetResponseReferTask(AsyncCallback callback, DelegateCallback3RemoteDeviceAndStringAndObject ExceptionCallback, string body)
        {
            string digestInfo = await GetDigestAuthInfoAsync(url1, device1.UserName, device1.Password);
            webRequest.Headers["Authorization"] = digestInfo;

            try
            {
                using (StreamWriter streamWriter = new StreamWriter(webRequest.GetRequestStream()))
                {
                    streamWriter.Write(body);
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog($"[BeginGetResponse][Exception]" + ex);
                ExceptionCallback(device1, ex.GetType().ToString(), null);
            }
            return webRequest.BeginGetResponse(callback, webRequest);
        }

        /// <summary>
        /// Sends an unauthenticated HEAD probe to collect a Digest challenge, stores its values,
        /// and returns a signed header for webRequest's method and query1.
        /// </summary>
        private async Task<string> GetDigestAuthInfoAsync(string url, string username, string password)
        {
            try
            {
                // This separate request carries no credentials, so a device that needs Digest
                // answers with 401 and a WWW-Authenticate header.
                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.ServerCertificateValidationCallback = AcceptAllCertifications;
                req.Method = "HEAD";
                req.AllowAutoRedirect = true;

                // A successful HEAD stores nothing new, so the header is built from whatever
                // challenge values the instance already holds, which may be null.
                HttpWebResponse res = (HttpWebResponse)await req.GetResponseAsync();
                res.Close();
            }
            catch (WebException ex)
            {
                // Any failure that is not a 401 ends with the marker string "Not Connect" instead
                // of a header.
                if (ex.Response == null || ((HttpWebResponse)ex.Response).StatusCode != HttpStatusCode.Unauthorized)
                {
                    Console.WriteLine("[WebException][GetDigestAuthInfoAsync][" + device1.Network.IPAddress + "]" + ex.Message);
                    ex.Response?.Close();
                    return "Not Connect";
                }
                // Redirects were followed, so ResponseUri is the final location that issued the
                // challenge.
                if (ex.Response.ResponseUri.AbsoluteUri != Uri1.ToString())
                {
                    Uri1 = new Uri(ex.Response.ResponseUri.AbsoluteUri);
                }
                string header = ex.Response.Headers["WWW-Authenticate"];
                ex.Response.Close();

                // GrabHeaderVar throws when a field is missing. An exception thrown inside this
                // catch block is not handled by the catch (Exception) below, which only guards the
                // try block, so it leaves this method.
                _realm = GrabHeaderVar("realm", header);
                _nonce = GrabHeaderVar("nonce", header);
                _qop = GrabHeaderVar("qop", header);
                _algorithm = Getalgorithm(header);

                // A fresh nonce restarts the count, so the header built next carries nc 00000001.
                _nc = 0;
                byte[] randomBytes = new byte[4];
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(randomBytes);
                }
                // The remainder lies in 0..9876598, so the cnonce lies in 123400..9999998. For
                // example, a random 10000000 gives 123401 + 123400 = 246801.
                _cnonce = (123400 + (int)(BitConverter.ToUInt32(randomBytes, 0) % (9999999 - 123400))).ToString();
                _cnonceDate = DateTime.Now;
            }
            catch (Exception)
            {

            }
            // Signs query1 rather than url1. With a redirected constructor, query1 is the full
            // URL.
            return GetDigestHeader(query1, username, password, webRequest.Method);
        }

        /// <summary>
        /// Returns MD5 as lowercase hex: 16 bytes become 32 characters.
        /// </summary>
        private string GetMD5Hash(string input)
        {
            MD5 md5 = MD5.Create();
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// MD5 hashing used for the digest fields; its output is identical to GetMD5Hash.
        /// </summary>
        private string CalculateMd5Hash(string input)
        {
            // step 1, calculate MD5 hash from input

            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            // Encoding.ASCII turns each non-ASCII character into '?', so such usernames or
            // passwords hash as if they contained '?'.
            byte[] hash = MD5.Create().ComputeHash(inputBytes);
            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash)

            {
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// SHA-256 variant: 32 bytes become 64 lowercase hex characters. The input is ASCII-encoded
        /// in the same way.
        /// </summary>
        private string CalculateSHA256Hash(string data)
        {
            SHA256Managed crypt = new SHA256Managed();
            byte[] crypto = crypt.ComputeHash(Encoding.ASCII.GetBytes(data));

            StringBuilder hash = new StringBuilder();

            foreach (byte bit in crypto)
            {
                hash.AppendFormat("{0:x2}", bit);
            }

            return hash.ToString();
        }

        /// <summary>
        /// Returns the first quoted value of varName, taken verbatim. For example,
        /// qop="auth,auth-int" yields "auth,auth-int". An unquoted value does not match and causes
        /// an ApplicationException.
        /// </summary>
        private string GrabHeaderVar(string varName, string header)
        {
            Regex regHeader = new Regex(string.Format("{0}=\"([^\"]*)\"", varName));
            Match matchHeader = regHeader.Match(header);

            if (matchHeader.Success)
                return matchHeader.Groups[1].Value;

            throw new ApplicationException(string.Format("Header {0} not found", varName));
        }

        /// <summary>
        /// Builds the Authorization value as hash(HA1:nonce:nc:cnonce:qop:HA2), with HA1 =
        /// hash(user:realm:password) and HA2 = hash(method:uri).
        /// </summary>
        private string GetDigestHeader(string dir, string username, string password, string method)
        {
            // The count is incremented before use. The first header after a challenge uses 1,
            // formatted by the 00000000 pattern as "00000001".
            _nc++;

            string ha1 = CalculateMd5Hash(string.Format("{0}:{1}:{2}", username, _realm, password));
            string ha2 = CalculateMd5Hash(string.Format("{0}:{1}", method, dir));
            string digestResponse = CalculateMd5Hash(string.Format("{0}:{1}:{2:00000000}:{3}:{4}:{5}", ha1, _nonce, _nc, _cnonce, _qop, ha2));

            // MD5 is always computed first, then replaced by SHA-256 for any algorithm text other
            // than exactly "MD5", for example "SHA-256".
            if (_algorithm != "MD5")
            {
                ha1 = CalculateSHA256Hash(string.Format("{0}:{1}:{2}", username, _realm, password));
                ha2 = CalculateSHA256Hash(string.Format("{0}:{1}", method, dir));
                digestResponse = CalculateSHA256Hash(string.Format("{0}:{1}:{2:00000000}:{3}:{4}:{5}", ha1, _nonce, _nc, _cnonce, _qop, ha2));
            }
            // algorithm and qop go out unquoted and nc as eight digits. The algorithm text is
            // echoed as it was parsed.
            return string.Format(string.Format("Digest username=\"{0}\", realm=\"{1}\", nonce=\"{2}\", uri=\"{3}\", algorithm={4}, response=\"{5}\", qop={6}, nc={7:00000000}, cnonce=\"{8}\"", username, _realm, _nonce, dir, _algorithm, digestResponse, _qop, _nc, _cnonce));
        }

        /// <summary>
        /// Defaults to MD5 and writes the field as well as returning it. The last quoted algorithm
        /// value containing "SHA" in any case wins.
        /// </summary>
        private string Getalgorithm(string header)
        {
            _algorithm = "MD5";
            Regex regExHeader = new Regex(string.Format("{0}=\"([^\"]*)\"", "algorithm"));

            foreach (Match matchHeader in regExHeader.Matches(header))
            {
                if (matchHeader.Success)
                {
                    // For example, algorithm="sha-256" is kept as "sha-256", which GetDigestHeader
                    // then treats as SHA-256 because it is not "MD5".
                    if (matchHeader.Groups[1].Value.Equals("SHA-256") || matchHeader.Groups[1].Value.ToUpper().Contains("SHA"))
                    {
                        _algorithm = matchHeader.Groups[1].Value;
                    }
                }
            }

            return _algorithm;
        }
    }
}
