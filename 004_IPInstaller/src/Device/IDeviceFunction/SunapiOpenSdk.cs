/*
 * Manages app packages on a remote device over HTTP and sets the device's object detection
 * configuration. It can upload and install a package, upload a license, remove, start, stop and
 * configure an app, and read the installed-app list. Each entry point that takes a callback first
 * stores the device, the callback and usually the app name in instance fields. It then starts an
 * asynchronous request whose completion method reads those fields and reports a status string
 * through _callback. Each completion method follows a 301/302 reply by rebuilding the request
 * against the Location header and registering itself again. Installing takes two requests: the
 * upload reply supplies _installType and _cookie, which InstallOpenSdk then sends back. All state
 * lives in shared fields, so starting a second operation before the first has called back changes
 * the device, callback and app name that the pending handlers will use.
 */
using IP_Installer.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace IP_Installer.Device.IDeviceFunction
{
    internal partial class SunapiOpenSdk : IOpenSDK
    {
        /// <summary>
        /// Device the current operation talks to. Every entry point that takes a callback sets it,
        /// and the response handlers read it when the request completes.
        /// </summary>
        private RemoteDevice _device;
        /// <summary>
        /// Receives (device, status string, null) for each outcome. It is called from the response
        /// handlers and also, when starting a request throws, directly from the entry method.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// Sent as the AppID query value. For a package upload it also names the form part file as
        /// "&lt;name&gt;.cap".
        /// </summary>
        private string _appName;
        /// <summary>
        /// Taken from the upload reply and reset to empty on every upload response. "New" selects a
        /// plain install and the "Installed" status; any other value that reaches the install step
        /// selects KeepOldSettings and "Updated".
        /// </summary>
        private string _installType;
        /// <summary>
        /// Local path of the package or license file. It is read again each time a request body is
        /// built, so a redirect re-reads the file.
        /// </summary>
        private string _path;
        /// <summary>
        /// Session cookie as "name=value", chosen from the upload reply. It is passed to the
        /// install request and to that request's redirects.
        /// </summary>
        private string _cookie;
        /// <summary>
        /// JSON body of the last object detection PUT, kept so a redirected request can send the
        /// same payload.
        /// </summary>
        private string _wiseAIBody;

        /// <summary>
        /// Starts the upload step. If the device reports an install type of New or Upgrade, the
        /// install request follows on its own. The returned code is always Success, so the outcome
        /// arrives only through the callback.
        /// </summary>
        public FunctionErrorCode SendOpenSdk(RemoteDevice device, string path, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _appName = appName;
            _path = path;
            return SendOpenSdk();
        }

        /// <summary>
        /// Removal reports "Uninstalled" when the reply body contains "OK" and "Fail" otherwise.
        /// </summary>
        public FunctionErrorCode RemoveOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _appName = appName;
            return RemoveOpenSdk(device, appName);
        }

        /// <summary>
        /// Sends a control request with Mode=Start. The outcome arrives as "Success" or "Fail" from
        /// ResponseControlOpenSdk.
        /// </summary>
        public FunctionErrorCode StartOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _appName = appName;
            return ControlOpenSdk(device, appName, true);
        }

        /// <summary>
        /// Same control request as StartOpenSdk, sent with Mode=Stop.
        /// </summary>
        public FunctionErrorCode StopOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _appName = appName;
            return ControlOpenSdk(device, appName, false);
        }

        /// <summary>
        /// autostart becomes AutoStart=True or AutoStart=False in the query. The reply goes to the
        /// control handler, so this also reports "Success" or "Fail".
        /// </summary>
        public FunctionErrorCode ConfigOpenSdk(RemoteDevice device,string appName, string priority, bool autostart, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _appName = appName;

            return ConfigOpenSdk(device, appName, priority, autostart);
        }

        /// <summary>
        /// Callback form: stores the device and callback that ResponseGetOpenSDKInfo will use, then
        /// sends the query.
        /// </summary>
        public FunctionErrorCode GetOpenSDKInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return GetOpenSDKInfo(device);
        }

        /// <summary>
        /// Sets neither _device nor _callback, so the response is parsed into, and reported for,
        /// whatever device and callback an earlier call stored.
        /// </summary>
        public FunctionErrorCode GetOpenSDKInfo(RemoteDevice device)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            // Lists all installed apps. The reply is parsed line by line in
            // ResponseGetOpenSDKInfo.
            string strQuery = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=view";
            SunapiWebRequest sunapiWeb = new SunapiWebRequest(device, strQuery, false);

            try
            {
                // The response method runs when the request completes. The registered wait calls
                // Timeout if the handle isn't signalled within 25000 ms, and it fires at most once
                // because executeOnlyOnce is true.
                IAsyncResult asyncResult = sunapiWeb.BeginGetResponse(new AsyncCallback(ResponseGetOpenSDKInfo));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException webException)
            {
                // A WebException thrown while starting the request is only turned into LoginFail
                // here. The callback isn't called on this path.
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Uploads a license file as multipart form data. The callback gets "Licensed", "Fail",
        /// "Not Supported", an exception message or a state string from StateChange.
        /// </summary>
        public FunctionErrorCode LicenseOpenSdk(RemoteDevice device, string path, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            _device = device;
            _callback = callback;
            _appName = appName;
            _path = path;

            string strstate = "";
            try
            {
                // A null result means the file couldn't be read or the request couldn't be built,
                // because MakeLicenseOpenSdk swallows all exceptions. That case is reported as
                // "Fail" at once.
                SunapiWebRequest sunapiWeb = MakeLicenseOpenSdk(device, false); 
                if (sunapiWeb == null)
                {
                    _callback(_device, "Fail", null);
                    return FunctionErrorCode.Fail;
                }

                IAsyncResult asyncResult = sunapiWeb.BeginGetResponse(new AsyncCallback(ResponseLicenseOpenSdk));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException webException)
            {
                // An HTTP error status is reported as "Not Supported"; other network failures are
                // turned into a status text by the device.
                if (webException.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strstate = "Not Supported";
                }
                else
                {
                    strstate = _device.StateChange(webException.Status, "");
                }
                _callback(_device, strstate, null);
            }
            catch (Exception exception)
            {
                // Any other exception passes its message to the callback as the status. The return
                // value stays Success on this path.
                strstate = exception.Message;
                _callback(_device, strstate, null);
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Builds the license upload for both the first request and a redirect. With bRedirect set,
        /// the Location value replaces the query. The body is boundary, part header, file bytes,
        /// boundary, and any exception yields null.
        /// </summary>
        private SunapiWebRequest MakeLicenseOpenSdk(RemoteDevice device, bool bRedirect, string strlocation = "")
        {
            try
            {
                // Opened on every call, so a redirect sends the file as it is on disk at that
                // moment.
                FileStream stream = new FileStream(_path, FileMode.Open, FileAccess.Read);

                byte[] data = new byte[stream.Length];
                stream.Read(data, 0, (int)stream.Length);
                stream.Close();
                // The file is sent as a UTF-8 round trip of its text rather than as its raw bytes.
                // Bytes that aren't valid UTF-8 turn into replacement characters and can change
                // the length, which is why the size below uses ddd and not data.
                byte[] ddd = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(data).ToCharArray());

                string strFileName = "";
                // The file name is the text after the last backslash: "C:\lic\a.lic" gives
                // "a.lic". A path with no backslash is used whole, because Split then returns one
                // element, which also means i is never 0.
                string[] aaa = Regex.Split(_path, @"\\");
                int i = aaa.Count();
                if (i > 0)
                {
                    strFileName = aaa[aaa.Count() - 1];
                }

                string boundary = GetBoundary();
                // The same bytes open the body and close it, and each copy starts with CRLF.
                byte[] boundaryData = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
                string formdataTemplate = "Content-Disposition: form-data; name=\"LicenseFile\"; fileName=\"" + strFileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n";
                byte[] formdataBytes = Encoding.UTF8.GetBytes((formdataTemplate));

                string strquery = "";
                if (bRedirect)
                {
                    strquery = strlocation;
                }
                else
                {
                    // The first request goes to the install action with IgnoreCookie=True. Unlike
                    // the package upload, no separate install request follows it.
                    strquery = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=install&AppID=" + _appName + "&IgnoreCookie=True";
                }
                // Counts the UTF-8 bytes of the part header, so the size matches formdataBytes
                // for any file name. Example: two 45-byte boundaries, a 110-byte header and a
                // 2000-byte file give 45*2+110+2000 = 2200.
                int streamsize = boundaryData.Length * 2 + formdataBytes.Length + ddd.Length;

                // The size given here must equal the total length of the four arrays passed to
                // SetRequestStream, or the body and its declared length won't agree.
                SunapiWebRequest sunapiWeb = new SunapiWebRequest(device, boundary, strquery, streamsize, bRedirect);
                sunapiWeb.SetRequestStream(new byte[][] { boundaryData, formdataBytes, ddd, boundaryData });

                return sunapiWeb;
            }
            catch
            {
                // Every failure, including a missing file, collapses to null for the caller to
                // report.
                return null;
            }
        }

        /// <summary>
        /// 27 dashes followed by the current tick count in hex; a tick value of 255 would give the
        /// suffix "ff". Each request builds its boundary once and uses that string for every
        /// delimiter.
        /// </summary>
        private string GetBoundary()
        {
            return "---------------------------" + DateTime.Now.Ticks.ToString("x");
        }

        /// <summary>
        /// Part header for a package upload. With _appName "Demo", the file name is "Demo.cap". The
        /// name is inserted without escaping.
        /// </summary>
        private string GetFormdataTemplate()
        {
            return "Content-Disposition: form-data; name=\"UploadedFile\"; filename=\"" + _appName + ".cap\"\r\nContent-Type: application/octet-stream\r\n\r\n";
        }
        /// <summary>
        /// Shared delimiter bytes: CRLF, two dashes, the boundary, then CRLF.
        /// </summary>
        private static byte[] GetBoundaryData(string boundary)
        {
            return Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
        }

        /// <summary>
        /// Starts the package upload with a 120000 ms wait, longer than the 25000 ms used for every
        /// other request here.
        /// </summary>
        private FunctionErrorCode SendOpenSdk()
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            string strstate = "";
            try
            {

                // MakeSendOpenSdk has no catch of its own. A missing or unreadable package throws
                // here, and the general catch below reports the exception message.
                SunapiWebRequest sunapiWeb = MakeSendOpenSdk(false);

                IAsyncResult asyncResult = sunapiWeb.BeginGetResponseAsync(new AsyncCallback(ResponseSendOpenSdk));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 120000, true);
            }
            catch (WebException webException)
            {
                if (webException.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strstate = "Not Supported";
                }
                else
                {
                    strstate = _device.StateChange(webException.Status, "");
                }
                _callback(_device, strstate, null);

            }
            catch (Exception exception)
            {
                strstate = exception.Message;
                _callback(_device, strstate, null);
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Builds the package upload from the file's raw bytes, unlike the license upload, which
        /// re-encodes its file. A redirect reuses the Location value as the query and reads the
        /// file again.
        /// </summary>
        private SunapiWebRequest MakeSendOpenSdk(bool bRedirect, string strlocation = "")
        {
            FileStream stream = new FileStream(_path, FileMode.Open, FileAccess.Read);

            byte[] data = new byte[stream.Length];
            stream.Read(data, 0, (int)stream.Length);
            stream.Close();

            string boundary = GetBoundary();
            byte[] boundaryData = GetBoundaryData(boundary);
            string formdataTemplate = GetFormdataTemplate();
            byte[] formdataBytes = Encoding.UTF8.GetBytes((formdataTemplate));

            string strquery;

            if (bRedirect)
            {
                strquery = strlocation;
            }
            else
            {
                strquery = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=install&AppID=" + _appName;
            }
            // Logs the device address and the query to the console for each upload request,
            // including redirects.
            Console.WriteLine("[" + _device.Network.IPAddress + "][query] = " + strquery);

            // Same sum as the license upload: boundary twice, the UTF-8 bytes of the header, then
            // the raw package bytes, so the size matches for any app name.
            int streamsize = boundaryData.Length * 2 + formdataBytes.Length + data.Length;

            SunapiWebRequest sunapiWeb = new SunapiWebRequest(_device, boundary, strquery, streamsize, bRedirect);
            sunapiWeb.SetRequestStream(new byte[][] { boundaryData, formdataBytes, data, boundaryData });

            return sunapiWeb;
        }

        /// <summary>
        /// Second step of an install, started only from ResponseSendOpenSdk once the upload reply
        /// gave New or Upgrade. It sends _cookie so the device can tie this request to the uploaded
        /// package. The caller ignores the returned code.
        /// </summary>
        private FunctionErrorCode InstallOpenSdk()
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            string strQuery = "";

            // "New" gives a plain install. Anything else, which in practice is "Upgrade", adds
            // KeepOldSettings=True.
            if (_installType.Equals("New"))
            {
                strQuery = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=install&AppID=" + _appName;
            }
            else
            {
                strQuery = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=install&AppID=" + _appName + "&KeepOldSettings=True";
            }

            SunapiWebRequest sunapiWeb = new SunapiWebRequest(_device, _cookie, strQuery, false);

            try
            {
                IAsyncResult asyncResult = sunapiWeb.BeginGetResponse(new AsyncCallback(ResponseInstallOpenSdk));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException webException)
            {
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Sends the remove action for the app. ResponseRemoveOpenSdk turns the reply into
        /// "Uninstalled" or "Fail".
        /// </summary>
        private FunctionErrorCode RemoveOpenSdk(RemoteDevice device, string appName)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;
            string strQuery = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=remove&AppID=" + appName;

            SunapiWebRequest sunapiWeb = new SunapiWebRequest(device, strQuery, false);

            try
            {
                IAsyncResult asyncResult = sunapiWeb.BeginGetResponse(new AsyncCallback(ResponseRemoveOpenSdk));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException webException)
            {
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// With appName "X" and bStart true, the query ends "&amp;AppID=X&amp;Mode=Start".
        /// </summary>
        private FunctionErrorCode ControlOpenSdk(RemoteDevice device, string appName, bool bStart)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;
            string strQuery = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=control&AppID=" + appName;

            if (bStart)
                strQuery += "&Mode=Start";
            else
                strQuery += "&Mode=Stop";
            SunapiWebRequest sunapiWeb = new SunapiWebRequest(device, strQuery, false);

            try
            {
                IAsyncResult asyncResult = sunapiWeb.BeginGetResponse(new AsyncCallback(ResponseControlOpenSdk));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException webException)
            {
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// bStart here is the autostart flag. With priority "1" and bStart false, the query ends
        /// "&amp;Priority=1&amp;AutoStart=False".
        /// </summary>
        private FunctionErrorCode ConfigOpenSdk(RemoteDevice device, string appName, string priority, bool bStart)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            string strBool = "";
            if (bStart)
                strBool = "True";
            else
                strBool = "False";

            string strQuery = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=set&AppID=" + appName +
                                "&Priority=" + priority +
                                "&AutoStart=" + strBool;

            SunapiWebRequest sunapiWeb = new SunapiWebRequest(device, strQuery, false);

            try
            {
                IAsyncResult asyncResult = sunapiWeb.BeginGetResponse(new AsyncCallback(ResponseControlOpenSdk));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException webException)
            {
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Completion handler for removal. It also re-runs itself for each redirect it follows.
        /// </summary>
        public void ResponseRemoveOpenSdk(IAsyncResult result)
        {
            string strstate = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                // Only 301 and 302 count as redirects. The reply is closed, and the same query is
                // re-issued at Location with the redirect flag set. An empty Location ends the
                // operation without any callback.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, strLocation, true);

                    IAsyncResult asyncResult1 = sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseRemoveOpenSdk));
                    ThreadPool.RegisterWaitForSingleObject(asyncResult1.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                // Success is decided only by whether "OK" appears anywhere in the reply body.
                bool removed = streamReader.ReadToEnd().Contains("OK");
                httpWebResponse.Close(); // an answer left open holds one of the few connections to the device
                if (removed)
                {
                    _callback(_device, "Uninstalled", null);
                }
                else
                {
                    _callback(_device, "Fail", null);
                }
            }
            catch (WebException webException)
            {
                // Same error mapping as the entry methods: an HTTP error status becomes "Not
                // Supported", and anything else becomes the device's status text.
                if (webException.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strstate = "Not Supported";
                }
                else
                {
                    strstate = _device.StateChange(webException.Status, "");
                }
                _callback(_device, strstate, null);
            }
        }
        /// <summary>
        /// Completion handler shared by start, stop and config. It reports "Success" if the body
        /// contains "OK" and "Fail" otherwise.
        /// </summary>
        public void ResponseControlOpenSdk(IAsyncResult result)
        {
            string strstate = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                // Redirects are followed as a plain request to Location. The control or config
                // parameters are expected to travel in that URL.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, strLocation, true);

                    IAsyncResult asyncResult1 = sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseControlOpenSdk));
                    ThreadPool.RegisterWaitForSingleObject(asyncResult1.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);

                    return;
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                bool done = streamReader.ReadToEnd().Contains("OK");
                httpWebResponse.Close();
                if (done)
                {
                    _callback(_device, "Success", null);
                }
                else
                {
                    _callback(_device, "Fail", null);
                }
            }
            catch (WebException webException)
            {
                if (webException.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strstate = "Not Supported";
                }
                else
                {
                    strstate = _device.StateChange(webException.Status, "");
                }
                _callback(_device, strstate, null);
            }
        }

        /// <summary>
        /// Handles the upload reply. It reads InstallType and ApplicationSessionId from the body,
        /// picks a session cookie, and chains into InstallOpenSdk.
        /// </summary>
        public void ResponseSendOpenSdk(IAsyncResult result)
        {
            string strstate = "";
            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals(""))
                    {
                        return;
                    }

                    // A redirect rebuilds the whole multipart upload against Location, re-reading
                    // the package. This time the wait is 25000 ms instead of 120000 ms.
                    IAsyncResult asyncResult1 = MakeSendOpenSdk(true, strLocation).BeginGetResponse(new AsyncCallback(ResponseSendOpenSdk));
                    ThreadPool.RegisterWaitForSingleObject(asyncResult1.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                // The body is read as CRLF-separated "key=value" lines.
                string[] aaa = Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");
                string strID = "";

                // Cleared so that values from an earlier upload can't carry into this install.
                _installType = "";
                _cookie = "";
                Console.WriteLine("[Response msg]");
                foreach (string str in aaa)
                {
                    Console.WriteLine(str);
                    if (str.Contains("InstallType="))
                    {
                        // The value is everything after the prefix length, so
                        // "InstallType=Upgrade" gives "Upgrade". The prefix is expected at the
                        // start of the line.
                        _installType = str.Substring("InstallType=".Length);
                    }
                    if (str.Contains("ApplicationSessionId="))
                    {
                        strID = str.Substring("ApplicationSessionId=".Length);
                    }
                }

                // Only New and Upgrade go on to install. Any other type, including a missing one,
                // is reported as "Fail".
                if(_installType.Equals("New") || _installType.Equals("Upgrade"))
                {
                    // Cookie choice, in order: the first cookie whose name contains
                    // "appinstallsessionid" in any case; failing that, the first cookie; failing
                    // that, an ApplicationSessionId cookie built from the body value, which can be
                    // empty.
                    if (httpWebResponse.Cookies.Count > 0)
                    {
                        foreach (Cookie stttt in httpWebResponse.Cookies)
                        {
                            if (stttt.Name.ToLower().Contains("appinstallsessionid"))
                            {
                                _cookie = stttt.Name + "=" + stttt.Value;
                                break;
                            }
                        }

                        if (_cookie == "")
                        {
                            _cookie = httpWebResponse.Cookies[0].Name + "=" + httpWebResponse.Cookies[0].Value;
                        }
                    }

                    if (_cookie == "")
                    {
                        _cookie = "ApplicationSessionId=" + strID;
                    }


                    // Closed before the install request starts, so this reply no longer holds a
                    // connection to the device.
                    httpWebResponse.Close();
                    InstallOpenSdk();
                }
                else
                {
                    strstate = _device.StateChange(WebExceptionStatus.Success, "");
                    _callback(_device, "Fail", null);
                }
            }
            catch (WebException webException)
            {
                if (webException.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strstate = "Not Supported";
                }
                else
                {
                    strstate = _device.StateChange(webException.Status, "");
                }
                _callback(_device, strstate, null);
            }
        }

        /// <summary>
        /// Completion handler for the install step. It reports "Installed" for a New install and
        /// "Updated" for an Upgrade when the body contains "OK".
        /// </summary>
        public void ResponseInstallOpenSdk(IAsyncResult result)
        {
            string strstate = "";

            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals(""))
                    {
                        return;
                    }

                    // The redirected install request carries _cookie as well, so the session is
                    // kept.
                    SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, _cookie, strLocation, true);

                    IAsyncResult asyncResult1 = sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseInstallOpenSdk));
                    ThreadPool.RegisterWaitForSingleObject(asyncResult1.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                bool installed = streamReader.ReadToEnd().Contains("OK");
                httpWebResponse.Close();
                if (installed)
                {
                    if (_installType.Equals("New"))
                    {
                        _callback(_device, "Installed", null);
                    }
                    else
                    {
                        _callback(_device, "Updated", null);
                    }
                }
                else
                {
                    _callback(_device, "Fail", null);
                }
            }
            catch (WebException webException)
            {
                // Unlike the other handlers, every WebException, including an HTTP error status,
                // is passed through StateChange here.
                strstate = _device.StateChange(webException.Status, "");
                _callback(_device, strstate, null);
            }
        }

        /// <summary>
        /// Completion handler for the license upload. strstate starts as "Fail", so a body without
        /// "OK" or a rebuild that returns null both report "Fail". Every path that gets past the
        /// redirect check ends in the single callback at the bottom.
        /// </summary>
        public void ResponseLicenseOpenSdk(IAsyncResult result)
        {
            string strstate = "Fail";

            try
            {
                HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals(""))
                    {
                        return;
                    }

                    // The redirect rebuilds the full multipart body from the license file at
                    // Location.
                    SunapiWebRequest sunapiWebRequest = MakeLicenseOpenSdk(_device, true, strLocation); 
                    if (sunapiWebRequest == null)
                    {
                        _callback(_device, strstate, null);
                        return;
                    }

                    IAsyncResult asyncResult1 = sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseLicenseOpenSdk));
                    ThreadPool.RegisterWaitForSingleObject(asyncResult1.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                if (streamReader.ReadToEnd().Contains("OK"))
                {
                    strstate = "Licensed";
                }
            }
            catch (WebException webException)
            {
                strstate = _device.StateChange(webException.Status, "");
            }

            _callback(_device, strstate, null);
        }

        /// <summary>
        /// Rebuilds _device.OpenSDK from the app list reply. It reports "Success" after parsing. If
        /// AsyncState is null, nothing is parsed and the callback gets an empty status.
        /// </summary>
        public void ResponseGetOpenSDKInfo(IAsyncResult result)
        {
            string strstate = "";
            try
            {
                if (result.AsyncState != null)
                {
                    HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                    HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                    {
                        string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                        httpWebResponse.Close();

                        if (strLocation.Equals(""))
                        {
                            return;
                        }

                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, strLocation, true);
                        IAsyncResult asyncResult1 = sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetOpenSDKInfo));
                        ThreadPool.RegisterWaitForSingleObject(asyncResult1.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }

                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    string receivemessage = streamReader.ReadToEnd();
                    httpWebResponse.Close();

                    // Splits a line at the first dot and the next "=". For example,
                    // "App1.Status=Running" gives appId "App1", prop "Status" and result
                    // "Running".
                    Regex _property = new Regex(@"(?<appId>.+?)[.](?<prop>.+?)[=](?<result>.+)");

                    // The list is cleared before parsing, so apps missing from this reply drop
                    // out.
                    _device.OpenSDK.AppList.Clear();

                    foreach (string line in Regex.Split(receivemessage, "\r\n"))
                    {
                        if (line.Contains("InstalledApps="))
                        {
                            // The installed count comes from its own line, not from the number of
                            // entries in AppList.
                            _device.OpenSDK.InstalledApps = Int32.Parse(line.Substring("InstalledApps=".Length));
                        }
                        else
                        {
                            Match m = _property.Match(line);
                            if (m.Success)
                            {
                                string appID = m.Groups["appId"].Value;
                                string prop = m.Groups["prop"].Value;
                                string propValue = m.Groups["result"].Value;
                                // An entry is created by the first property seen for an app, and
                                // later lines for the same appId fill in that entry.
                                if (!_device.OpenSDK.AppList.ContainsKey(appID))
                                {
                                    _device.OpenSDK.AppList.Add(appID, new AppInfo());
                                }

                                AppInfo appInfo;
                                _device.OpenSDK.AppList.TryGetValue(appID, out appInfo);

                                switch (prop)
                                {
                                    case "Status":
                                        // AppID is set only when a Status line is seen. An app
                                        // with no Status line keeps the default AppID of a new
                                        // AppInfo.
                                        appInfo.Status = propValue;
                                        appInfo.AppID = appID;
                                        break;
                                    case "AppName":
                                        appInfo.AppName = propValue;
                                        break;
                                    case "Priority":
                                        appInfo.Priority = propValue;
                                        break;
                                    case "AutoStart":
                                        appInfo.AutoStart = System.Convert.ToBoolean(propValue);
                                        break;
                                    case "Version":
                                        appInfo.Version = propValue;
                                        break;
                                    case "Permission":
                                        appInfo.Permission = propValue;
                                        break;
                                    case "ControlForbidden":
                                        appInfo.ControlForbidden = propValue;
                                        break;
                                    case "IsDefault":
                                        appInfo.IsDefault = System.Convert.ToBoolean(propValue);
                                        break;
                                    case "Channel":
                                        appInfo.Channel = Int32.Parse(propValue);
                                        break;
                                    case "InstalledDate":
                                        // A space-padded single-digit day leaves two spaces before
                                        // it. Collapsing them to one lets the single-digit day
                                        // pattern "d" match.
                                        propValue = propValue.Replace("  ", " ");

                                        DateTime dd;
                                        // Parsed with the invariant culture so English day and
                                        // month abbreviations match. If parsing fails,
                                        // InstalledDate keeps its previous value.
                                        if (DateTime.TryParseExact(propValue, "ddd MMM d HH:mm:ss yyyy",
                                            CultureInfo.InvariantCulture, DateTimeStyles.None, out dd))
                                        {
                                            appInfo.InstalledDate = dd;
                                        }
                                        break;
                                    // Unknown property names are ignored, but their app entry has
                                    // already been created above.
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    strstate = "Success";
                }
            }
            catch (WebException webException)
            {
                if (webException.Status.Equals(WebExceptionStatus.ProtocolError))
                {
                    strstate = "Not Supported";
                }
                else
                {
                    strstate = _device.StateChange(webException.Status, "");
                }
                _callback(_device, strstate, null);
                return;
            }

            _callback(_device, strstate, null);
        }

        /// <summary>
        /// Stores the device and callback, then sends the configuration. ResponseSetWiseAI reports
        /// "Success", "Fail" or a status from StateCheck.
        /// </summary>
        public FunctionErrorCode SetWiseAIObjectDetection(RemoteDevice device, WiseAIObjectData data, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetWiseAIObjectDetection(device, data);
        }

        /// <summary>
        /// Builds and sends a PUT whose JSON body combines both object type lists into one.
        /// </summary>
        private FunctionErrorCode SetWiseAIObjectDetection(RemoteDevice device, WiseAIObjectData data)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            string strURI = "/opensdk/WiseAI/configuration/objectdetection";


            //Data Serialize
            var jsonSettings = new JsonSerializerSettings
            {
                // Exclude null value from serialized data
                NullValueHandling = NullValueHandling.Ignore
            };

            // Properties whose value is null are left out of the JSON entirely.
            JObject wiseaiobjectjson = JObject.Parse(JsonConvert.SerializeObject(data, jsonSettings));

            //Merge
            JArray jObjectList = (JArray)wiseaiobjectjson["objectTypes"];
            // Each element of objectTypesDetail is appended to objectTypes, and the detail
            // property is then removed. So objectTypes [A] plus objectTypesDetail [B, C] becomes
            // objectTypes [A, B, C].
            foreach (var obj in (JArray)wiseaiobjectjson["objectTypesDetail"])
            {
                jObjectList.Add(obj);
            }
            wiseaiobjectjson.Remove("objectTypesDetail");

            //Request
            _wiseAIBody = wiseaiobjectjson.ToString();
            // The body is kept in _wiseAIBody before sending so a redirect can send it again.
            SunapiWebRequest sunapiWeb = new SunapiWebRequest(device, "PUT", _wiseAIBody, strURI, false);

            try
            {
                IAsyncResult asyncResult = sunapiWeb.BeginGetResponse(new AsyncCallback(ResponseSetWiseAI));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException webException)
            {
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Completion handler for the object detection PUT. It turns the reply into "Success" or
        /// "Fail" through ReadSetWiseAIResult.
        /// </summary>
        public void ResponseSetWiseAI(IAsyncResult result)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            string strstate = "";
            try
            {
                if (result.AsyncState != null)
                {
                    HttpWebRequest httpWebRequest = result.AsyncState as HttpWebRequest;
                    HttpWebResponse httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                    {
                        string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                        httpWebResponse.Close();

                        if (strLocation.Equals(""))
                        {
                            return;
                        }

                        // The redirected request is built with the same method and JSON body, so the
                        // payload is sent again.
                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, "PUT", _wiseAIBody, strLocation, true);
                        IAsyncResult asyncResult1 = sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetWiseAI));
                        ThreadPool.RegisterWaitForSingleObject(asyncResult1.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }

                    ret = ReadSetWiseAIResult(httpWebResponse);
                    httpWebResponse.Close();
                }
            }
            catch (WebException webException)
            {
                Console.WriteLine(string.Format("[{0}] ResponseSetWiseAI exception :: {1}", _device.Network.IPAddress, webException));
                // Network failures are turned into a status text by StateCheck, where the other
                // handlers use StateChange.
                strstate = _device.StateCheck(webException.Status);
                _callback(_device, strstate, null);
                return;
            }

            strstate = ret.Equals(FunctionErrorCode.Success) ? "Success" : "Fail";
            
            _callback(_device, strstate, null);
        }

        /// <summary>
        /// Fails when the body isn't valid JSON, or when it has a "response" key whose text doesn't
        /// contain "success" in any case. So {"response":"Success"} passes, {"response":"Error"}
        /// fails, and {} passes.
        /// </summary>
        private FunctionErrorCode ReadSetWiseAIResult(HttpWebResponse httpWebResponse)
        {
            try
            {
                String[] lines = Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                // Rejoining the split lines with CRLF gives back the body text, so the whole reply
                // is parsed as one JSON object.
                JObject responsejson = JObject.Parse(String.Join("\r\n", lines));

                if (responsejson.ContainsKey("response") && !responsejson["response"].ToString().ToLower().Contains("success"))
                {
                    return FunctionErrorCode.Fail;
                }
            }
            catch (Exception e)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        public FunctionErrorCode GetWiseAIObjectDetectionOptions(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return GetWiseAIObjectDetectionOptions(device);
        }

        /// <summary>
        /// Sends a GET for the object detection options. The reply is handled by
        /// ResponseGetWiseAIObjectDetectionOptions, with the same 25000 ms wait as the other
        /// requests.
        /// </summary>
        private FunctionErrorCode GetWiseAIObjectDetectionOptions(RemoteDevice device)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            string strURL = "/opensdk/WiseAI/configuration/objectdetection/options";
            SunapiWebRequest sunapiWeb = new SunapiWebRequest(device, strURL, false);

            try
            {
                IAsyncResult asyncResult = sunapiWeb.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIObjectDetectionOptions));
                ThreadPool.RegisterWaitForSingleObject(asyncResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException webException)
            {
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }

            return ret;
        }
    }
}
