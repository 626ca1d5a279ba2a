/*
 * Sends a single HTTP GET, POST or PUT to a remote device through HttpClient, with a Digest
 * Authorization header computed from a fresh challenge. A constructor fixes the target URL,
 * timeout, cookie and referer; the caller may add body bytes with SetRequestStream and then calls
 * one response method. Each response method first probes the URL with separate HEAD or GET clients
 * to read WWW-Authenticate, parses realm, nonce, qop and algorithm into fields, and builds the
 * header with MD5 or SHA-256. Abort and Dispose cancel the token used by the main request.
 */
using IP_Installer.LogManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace IP_Installer.Device.IDeviceFunction
{
    // HttpClient를 사용하여 SUNAPI 요청 및 응답을 처리하는 클래스
    // HttpWebRequest로 구현된 SunapiWebRequest 클래스와 동일한 역할

    internal class SunapiHttpClient : IDisposable
    {
        private readonly HttpClient _httpClient;
        private readonly HttpClientHandler _handler;
        private readonly RemoteDevice _device;
        private readonly string _query;
        private readonly string _url;
        private readonly CancellationTokenSource _cancellationTokenSource;
        // Digest 인증 정보
        private string _realm;
        /// <summary>
        /// Values from the last parsed challenge. _nc counts headers built with the current nonce
        /// and is reset on each parse, and _digestMethod is set by each response method before the
        /// header is built.
        /// </summary>
        private string _nonce;
        private string _qop;
        private string _cnonce;
        private string _algorithm;
        private DateTime _cnonceDate;
        private int _nc;
        private string _digestMethod = "GET";

        /// <summary>
        /// Byte chunks stored by SetRequestStream and joined in order into the POST body; null
        /// means there is no byte body.
        /// </summary>
        private List<byte[]> _dataList = null;

        public enum TimeoutMode
        {
            Fast,       // 3초
            Normal,     // 8초
            Extended,   // 15초
            Slow        // 30초
        }

        /// <summary>
        /// DefaultTimeoutMs serves only the default branch of GetTimeoutFromMode and equals the
        /// Normal value.
        /// </summary>
        private const int FastTimeoutMs = 3000;
        private const int DefaultTimeoutMs = 8000;

        private const int NormalTimeoutMs = 8000;
        private const int ExtendedTimeoutMs = 15000;
        private const int SlowTimeoutMs = 30000;

        private bool _disposed;

        /// <summary>
        /// Cancels the token passed to GetAsync, PostAsync and PutAsync. The Digest probe uses its
        /// own clients without this token, so cancelling does not interrupt it.
        /// </summary>
        public void Abort()
        {
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Public constructors all forward to the private one. The ones taking a post data length
        /// mark the request as a POST, which gives it the 15-second timeout.
        /// </summary>
        public SunapiHttpClient(RemoteDevice device, string query, bool bRedirect = false)
            : this(device, query, null, null, 0, false, null, null, bRedirect)
        {
        }

        public SunapiHttpClient(RemoteDevice device, string query, TimeoutMode timeoutMode, bool bRedirect = false)
            : this(device, query, null, null, 0, false, null, null, bRedirect, "", timeoutMode)
        {
        }

        public SunapiHttpClient(int contentLength, string query, RemoteDevice device)
            : this(device, query, null, null, contentLength, true, null, null)
        {
        }

        public SunapiHttpClient(RemoteDevice device, string cookie, string query, bool bRedirect = false)
            : this(device, query, cookie, null, 0, false, null, null, bRedirect)
        {
        }

        public SunapiHttpClient(RemoteDevice device, string query, int postDataLength, bool bRedirect = false)
            : this(device, query, null, null, postDataLength, true, null, null, bRedirect)
        {
        }

        public SunapiHttpClient(RemoteDevice device, string boundary, string query, int postDataLength, bool bRedirect = false)
            : this(device, query, null, boundary, postDataLength, true, null, null, bRedirect)
        {
        }

        /// <summary>
        /// Posts to /cgi-bin/stw.cgi, unless the redirect flag is set and strLocation is non-empty,
        /// in which case strLocation is used as the whole URL.
        /// </summary>
        public SunapiHttpClient(RemoteDevice device, int postDataLength, bool bRedirect = false, string strLocation = "")
            : this(device, "/cgi-bin/stw.cgi", null, null, postDataLength, true, null, strLocation, bRedirect)
        {
        }

        public SunapiHttpClient(string boundary, string query, int postDataLength, RemoteDevice device)
            : this(device, query, null, boundary, postDataLength, true, null, null)
        {
        }

        public SunapiHttpClient(RemoteDevice device, string query, string referer)
            : this(device, query, null, null, 0, false, referer, null)
        {
        }

        /// <summary>
        /// jsonBody becomes the application/json body for PostResponseAsync and PutResponseAsync.
        /// </summary>
        public SunapiHttpClient(RemoteDevice device, string method, string jsonBody, string query, bool bRedirect = false)
            : this(device, query, null, null, 0, false, null, null, bRedirect, jsonBody)
        {
        }

        private string _jsonBody = "";

        /// <summary>
        /// A null device or query throws ArgumentNullException. When the device has no IP address,
        /// the client and timeout are still set up, but _url stays null and the cookie, referer and
        /// POST settings are skipped.
        /// </summary>
        private SunapiHttpClient(RemoteDevice device, string query,
                               string cookie, string boundary, int postDataLength,
                               bool isPostRequest, string referer, string location, bool bRedirect = false, string jsonBody = "", TimeoutMode timeoutMode = TimeoutMode.Normal)
        {
            _device = device ?? throw new ArgumentNullException(nameof(device));
            _query = query ?? throw new ArgumentNullException(nameof(query));
            _jsonBody = jsonBody ?? "";

            _cancellationTokenSource = new CancellationTokenSource();
            _handler = CreateHttpClientHandler();
            _httpClient = new HttpClient(_handler);
            ConfigureHttpClient(timeoutMode);

            if (string.IsNullOrEmpty(device.Network.IPAddress))
                return;

            _url = DetermineUrl(device, query, location, bRedirect);
            ConfigureRequest(cookie, boundary, postDataLength, isPostRequest, referer);
        }

        private HttpClientHandler CreateHttpClientHandler()
        {
            // Used for both the main request and the Digest probes: no proxy, TLS 1.0 to 1.2, and
            // a certificate callback that returns true for every certificate.
            return new HttpClientHandler
            {
                ServerCertificateCustomValidationCallback = (sender, cert, chain, sslPolicyErrors) => true,
                SslProtocols = System.Security.Authentication.SslProtocols.Tls |
                              System.Security.Authentication.SslProtocols.Tls11 |
                              System.Security.Authentication.SslProtocols.Tls12,
                UseProxy = false,
                PreAuthenticate = true
            };
        }

        private void ConfigureHttpClient(TimeoutMode timeoutMode = TimeoutMode.Normal)
        {
            _httpClient.DefaultRequestHeaders.Add("User-Agent", "Elmebex Vision Fensafen Device Manager");
            // ConfigureRequest may later replace this mode timeout with 15 seconds for referer or
            // POST requests.
            _httpClient.Timeout = GetTimeoutFromMode(timeoutMode);
        }

        private TimeSpan GetTimeoutFromMode(TimeoutMode timeoutMode)
        {
            switch (timeoutMode)
            {
                case TimeoutMode.Fast:
                    return TimeSpan.FromMilliseconds(FastTimeoutMs);
                case TimeoutMode.Normal:
                    return TimeSpan.FromMilliseconds(NormalTimeoutMs);
                case TimeoutMode.Extended:
                    return TimeSpan.FromMilliseconds(ExtendedTimeoutMs);
                case TimeoutMode.Slow:
                    return TimeSpan.FromMilliseconds(SlowTimeoutMs);
                default:
                    return TimeSpan.FromMilliseconds(DefaultTimeoutMs);
            }
        }

        private string BuildUrl(RemoteDevice device, string query, bool bRedirect)
        {
            // With the redirect flag set, the query is already a full URL and is used as it is.
            if (bRedirect)
            {
                return query;
            }

            if (device.Network.IsHttp == true || device.Network.IsHttp == null)
            {
                return $"http://{device.Network.IPAddress}:{device.Network.Http}{query}";
            }
            return $"https://{device.Network.IPAddress}:{device.Network.Https}{query}";
        }

        private string DetermineUrl(RemoteDevice device, string query, string location, bool bRedirect)
        {
            if (bRedirect && !string.IsNullOrEmpty(location))
            {
                return location;
            }
            return BuildUrl(device, query, bRedirect);
        }

        private void ConfigureRequest(string cookie, string boundary, int postDataLength,
                                    bool isPostRequest, string referer)
        {
            // The cookie string is parsed against _url, so this step must run after _url is set.
            if (!string.IsNullOrEmpty(cookie))
            {
                _handler.CookieContainer = new System.Net.CookieContainer();
                _handler.CookieContainer.SetCookies(new Uri(_url), cookie);
            }

            if (!string.IsNullOrEmpty(referer))
            {
                // A referer request gets the 15-second timeout whether or not it is a POST.
                _httpClient.DefaultRequestHeaders.Add("Referer", referer);
                _httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/xml");
                _httpClient.Timeout = TimeSpan.FromMilliseconds(ExtendedTimeoutMs);
            }
            else if (isPostRequest)
            {
                _httpClient.Timeout = TimeSpan.FromMilliseconds(ExtendedTimeoutMs);
            }
        }

        public async Task<HttpResponseMessage> GetResponseAsync()
        {
            _digestMethod = "GET";
            string str = await GetDigestAuthInfoAsync(_url, _device.UserName, _device.Password);

            if (str != "Not Connect")
            {
                // GetDigestHeader returns text that starts with the 7 characters "Digest ", and
                // Substring(7) removes them because AuthenticationHeaderValue takes the scheme
                // separately. On Not Connect no new header is set, and the request still goes out.
                _httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Digest", str.Substring(7));
            }

            return await _httpClient.GetAsync(_url, _cancellationTokenSource.Token);
        }

        public async Task<HttpResponseMessage> PostResponseAsync()
        {
            _digestMethod = "POST";
            string str = await GetDigestAuthInfoAsync(_url, _device.UserName, _device.Password);

            if (str != "Not Connect")
            {
                _httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Digest", str.Substring(7));
            }

            // A non-empty JSON string wins over stored byte chunks; with neither, an empty body is
            // sent.
            HttpContent content;

            // JSON 요청인 경우 StringContent로 처리
            if (!string.IsNullOrEmpty(_jsonBody))
            {
                content = new StringContent(_jsonBody, Encoding.UTF8, "application/json");
            }
            // 기존 바이트 배열 요청 처리
            else if (_dataList != null && _dataList.Count > 0)
            {
                content = new ByteArrayContent(CombineByteArrays(_dataList));
            }
            else
            {
                content = new ByteArrayContent(new byte[0]);
            }

            return await _httpClient.PostAsync(_url, content, _cancellationTokenSource.Token);
        }

        public async Task<HttpResponseMessage> PutResponseAsync()
        {
            _digestMethod = "PUT";
            string str = await GetDigestAuthInfoAsync(_url, _device.UserName, _device.Password);

            if (str != "Not Connect")
            {
                _httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Digest", str.Substring(7));
            }

            // PUT always sends _jsonBody as JSON, which is an empty string when none was given.
            StringContent content = new StringContent(_jsonBody, Encoding.UTF8, "application/json");

            return await _httpClient.PutAsync(_url, content, _cancellationTokenSource.Token);
        }

        /// <summary>
        /// Replaces any earlier chunks. The arrays are kept by reference and read only when
        /// PostResponseAsync runs.
        /// </summary>
        public void SetRequestStream(params byte[][] data)
        {
            _dataList = new List<byte[]>();

            for (int i = 0; i < data.Length; i++)
            {
                _dataList.Add(data[i]);
            }
        }

        /// <summary>
        /// Sums the lengths first, then copies each array at the running offset. For chunks of 2
        /// and 3 bytes, the result is 5 bytes and the second chunk starts at index 2.
        /// </summary>
        private byte[] CombineByteArrays(List<byte[]> arrays)
        {
            int totalLength = 0;
            foreach (var array in arrays)
            {
                totalLength += array.Length;
            }

            byte[] result = new byte[totalLength];
            int currentPos = 0;

            foreach (var array in arrays)
            {
                Array.Copy(array, 0, result, currentPos, array.Length);
                currentPos += array.Length;
            }

            return result;
        }

        /// <summary>
        /// Returns a full Digest header string, or Not Connect when no challenge could be obtained.
        /// The probe carries no credentials and only a 401 reply is parsed; a missing quoted realm,
        /// nonce or qop makes ParseDigestHeader throw, which ends in Not Connect.
        /// </summary>
        private async Task<string> GetDigestAuthInfoAsync(string url, string username, string password)
        {
            try
            {
                using (var tempHandler = CreateHttpClientHandler())
                using (var tempClient = new HttpClient(tempHandler))
                {
                    using (var headResponse = await tempClient.SendAsync(new HttpRequestMessage(HttpMethod.Head, url)))
                    {
                        if (headResponse.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            ParseDigestHeader(headResponse.Headers.WwwAuthenticate.ToString());
                        }
                    }
                }
            }
            catch (HttpRequestException ex) when (ex.Data.Contains("StatusCode") &&
                    (HttpStatusCode)ex.Data["StatusCode"] != HttpStatusCode.Unauthorized)
            {
                // 네트워크, 서버 등 기타 통신 오류
                Console.WriteLine($"[HttpRequestException][GetDigestAuthInfoAsync][{_device.Network.IPAddress}]{ex.Message}");
                // Reached when the exception's Data holds a StatusCode other than 401. An
                // exception without that entry, or with 401, goes to the next handler instead.
                return "Not Connect";
            }
            catch (HttpRequestException)
            {
                // Retries the challenge with a plain GET after the HEAD failure; any exception
                // here is logged and gives Not Connect.
                try
                {
                    using (var tempHandler = CreateHttpClientHandler())
                    using (var tempClient = new HttpClient(tempHandler))
                    {
                        var response = await tempClient.GetAsync(url);
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            string auth = response.Headers.WwwAuthenticate.ToString();
                            ParseDigestHeader(auth);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[Exception][GetDigestAuthInfoAsync] {0}", ex));

                    return "Not Connect";
                }
            }
            catch (Exception)
            {
                // 예상치 못한 오류
                return "Not Connect";
            }

            // When the probe reply is not 401, nothing is parsed and the header uses whatever
            // challenge values the fields already hold. The uri in the header is _query, not the
            // full URL.
            return GetDigestHeader(_query, username, password, _digestMethod);
        }

        private void ParseDigestHeader(string wwwAuthenticateHeader)
        {
            _realm = GrabHeaderVar("realm", wwwAuthenticateHeader);
            _nonce = GrabHeaderVar("nonce", wwwAuthenticateHeader);
            _qop = GrabHeaderVar("qop", wwwAuthenticateHeader);
            _algorithm = GetAlgorithm(wwwAuthenticateHeader);

            // A new challenge restarts the nonce count and picks a new client nonce from 123400 to
            // 9999998.
            _nc = 0;
            _cnonce = new Random().Next(123400, 9999999).ToString();
            _cnonceDate = DateTime.Now;
        }

        private string GrabHeaderVar(string varName, string header)
        {
            // Returns the text between the quotes of the first varName="..." match. An unquoted
            // value does not match and throws ApplicationException.
            var regHeader = new Regex($@"{varName}=""([^""]*)""");
            var matchHeader = regHeader.Match(header);
            if (matchHeader.Success)
                return matchHeader.Groups[1].Value;

            throw new ApplicationException($"Header {varName} not found");
        }

        private string GetDigestHeader(string dir, string username, string password, string method)
        {
            // The count is incremented before use, so the first header after a parse sends
            // nc=00000001.
            _nc++;

            string ha1, ha2, digestResponse;

            // Any algorithm other than exactly MD5 hashes with SHA-256. The response is
            // H(ha1:nonce:nc:cnonce:qop:ha2), where ha1 = H(user:realm:password) and ha2 =
            // H(method:uri), all in lowercase hex.
            if (_algorithm != "MD5")
            {
                ha1 = CalculateSHA256Hash(username + ":" + _realm + ":" + password);
                ha2 = CalculateSHA256Hash(method + ":" + dir);
                digestResponse = CalculateSHA256Hash($"{ha1}:{_nonce}:{_nc:00000000}:{_cnonce}:{_qop}:{ha2}");
            }
            else
            {
                ha1 = CalculateMd5Hash(username + ":" + _realm + ":" + password);
                ha2 = CalculateMd5Hash(method + ":" + dir);
                digestResponse = CalculateMd5Hash($"{ha1}:{_nonce}:{_nc:00000000}:{_cnonce}:{_qop}:{ha2}");
            }

            // algorithm and qop are written unquoted, as read from the challenge, and nc is padded
            // to eight digits.
            return $"Digest username=\"{username}\", realm=\"{_realm}\", " +
               $"nonce=\"{_nonce}\", uri=\"{dir}\", algorithm={_algorithm}, " +
               $"response=\"{digestResponse}\", qop={_qop}, nc={_nc:00000000}, cnonce=\"{_cnonce}\"";
        }

        /// <summary>
        /// Starts from MD5 and takes any quoted algorithm value containing SHA in any letter case,
        /// with the last such match winning. For example, algorithm="MD5" followed by
        /// algorithm="SHA-256" gives SHA-256; an unquoted algorithm leaves MD5.
        /// </summary>
        private string GetAlgorithm(string header)
        {
            _algorithm = "MD5";
            var regHeader = new Regex("algorithm=\"([^\"]*)\"");
            var matches = regHeader.Matches(header);

            foreach (Match match in matches)
            {
                if (match.Success)
                {
                    string retVal = match.Groups[1].Value;

                    if (retVal.Equals("SHA-256", StringComparison.OrdinalIgnoreCase) || retVal.ToUpper().Contains("SHA"))
                    {
                        _algorithm = retVal;
                    }
                }
            }

            return _algorithm;
        }

        private string CalculateMd5Hash(string input)
        {
            // ASCII encoding turns non-ASCII characters in the user name, realm or password into
            // '?' before hashing, as in the SHA-256 helper.
            byte[] bytes = Encoding.ASCII.GetBytes(input);
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(bytes);
            var sb = new StringBuilder();

            foreach (var b in hash)
            {
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }

        private string CalculateSHA256Hash(string data)
        {
            using (var sha256 = System.Security.Cryptography.SHA256.Create())
            {
                byte[] hashBytes = sha256.ComputeHash(Encoding.ASCII.GetBytes(data));

                var builder = new StringBuilder();

                foreach (byte b in hashBytes)
                {
                    builder.AppendFormat("{0:x2}", b); // x2 Hex 16진법으로 표시하는 옵션
                }

                return builder.ToString();
            }
        }

        /// <summary>
        /// Cancels pending requests before disposing the token source, client and handler; the
        /// _disposed flag makes repeated calls do nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed && disposing)
            {

                _cancellationTokenSource?.Cancel();
                _cancellationTokenSource?.Dispose();
                _httpClient?.Dispose();
                _handler?.Dispose();
                _disposed = true;
            }
        }
    }
}
