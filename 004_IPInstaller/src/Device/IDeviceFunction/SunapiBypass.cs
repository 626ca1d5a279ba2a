/*
 * Reads an NVR's channel limit, reads the model, firmware version and MAC address of the camera on
 * one NVR channel through the bypass CGI, and uploads a firmware file to that camera as a
 * multipart POST. Each public entry point stores the device, callback and parameters in instance
 * fields and then starts an asynchronous request. The request's completion handler parses the
 * reply and reports through the stored callback. A 25-second one-shot thread-pool wait runs beside
 * each request and reports "Timeout NotConnect" if the request's wait handle is not signalled in
 * time. The fields are shared, so a second call made before the first completes overwrites the
 * device and callback that the first response handler will use.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.IO;
using IP_Installer.Common;
using FensafenLogger.Resources;
using IP_Installer.Common.Value;
using System.Web;
using IP_Installer.Common.Utils;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiBypass : ISunapiBypass
    {
        /// <summary>
        /// The device and result callback of the operation in flight. The response and timeout
        /// handlers read these fields because they are not passed as arguments.
        /// </summary>
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// ReadCameraData replaces this on each successful parse, and ResponseInfo hands it to the
        /// callback with "Success". Until then it holds a blank NVRInCamData.
        /// </summary>
        private NVRInCamData nvrcamlist = new NVRInCamData();

        /// <summary>
        /// Only SendBypassFW sets _appName and _path. MakeSendFW reads _path for the file bytes and
        /// _appName for the form-data file name.
        /// </summary>
        private string _appName;
        private string _path;
        /// <summary>
        /// The NVR channel number. It goes into the Channel= query of both bypass URLs, and
        /// ReadCameraData copies it into the No field.
        /// </summary>
        private int _deviceNum;

        /// <summary>
        /// 채널 개수 확인 메서드
        /// </summary>
        public FunctionErrorCode GetNVRMaxChannel(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetMaxChannel();
        }
        /// <summary>
        /// The return value only says whether the request was started. The camera data arrives
        /// later from ResponseInfo as "Success" with an NVRInCamData, or as "Fail" with null.
        /// </summary>
        public FunctionErrorCode GetNVRinCamInfo(RemoteDevice device, int deviceNum, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _deviceNum = deviceNum;
            return GetNVRinCamInfo();
        }
        /// <summary>
        /// Returns Success once the upload has been started, even when starting it failed. The
        /// outcome arrives through the callback as a status word from ResponseSendFW, or as an
        /// error text.
        /// </summary>
        public FunctionErrorCode SendBypassFW(RemoteDevice device, string path, string appName, int deviceNum, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _appName = appName;
            _path = path;
            _deviceNum = deviceNum;
            return SendFW();
        }

        #region[BypassFW]

        private FunctionErrorCode SendFW()
        {
            FunctionErrorCode function = FunctionErrorCode.Success;
            string alarmError = "";
            try
            {
                // MakeSendFW reads the whole firmware file into memory to build the body. A
                // missing or unreadable file throws here, and the generic catch below passes the
                // exception message to the callback.
                SunapiWebRequest request = MakeSendFW(false);
                IAsyncResult result = request.BeginGetResponse(new AsyncCallback(ResponseSendFW));

                // One-shot wait on the request's handle. If the handle is not signalled within
                // 25000 ms, Timeout runs with bResult true. If it is signalled first, Timeout runs
                // with false and does nothing.
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException ex)
            {
                // An HTTP error status is reported as "Not Supported". Any other transport failure
                // reports the text returned by StateChange. Both catch paths still return Success,
                // so a failure is visible only through the callback.
                if (ex.Status.Equals(WebExceptionStatus.ProtocolError) == true)
                {
                    alarmError = "Not Supported";
                }
                else
                {
                    alarmError = _device.StateChange(ex.Status);
                }

                _callback(_device, alarmError, null);
            }
            catch (Exception ex)
            {
                alarmError = ex.Message;
                _callback(_device, alarmError, null);

                return function;
            }

            return function;
        }
        #endregion

        #region[MaxChannel]
        private FunctionErrorCode GetMaxChannel()
        {
            FunctionErrorCode function = FunctionErrorCode.Success;
            string alarmError = "";
            try
            {
                // ResponseAttribute handles the reply. It stores MaxChannel on the device's
                // attributes and reports "Success" or "Fail".
                SunapiWebRequest request = new SunapiWebRequest(_device, "/stw-cgi/attributes.cgi/attributes/system/limit");

                IAsyncResult result = request.BeginGetResponse(new AsyncCallback(ResponseAttribute));

                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException ex)
            {
                if (ex.Status.Equals(WebExceptionStatus.ProtocolError) == true)
                {
                    alarmError = "Not Supported";
                }
                else
                {
                    alarmError = _device.StateChange(ex.Status);
                }

                _callback(_device, alarmError, null);
            }
            catch (Exception ex)
            {
                alarmError = ex.Message;
                _callback(_device, alarmError, null);

                return function;
            }

            return function;
        }
        #endregion

        #region[NvrInCamInfo]
        private FunctionErrorCode GetNVRinCamInfo()
        {
            FunctionErrorCode function = FunctionErrorCode.Success;

            try
            {
                // The BypassURI names the deviceinfo view to fetch for the camera on the given
                // channel. For example, _deviceNum 3 gives Channel=3.
                SunapiWebRequest request = new SunapiWebRequest(_device, "/stw-cgi/bypass.cgi?msubmenu=bypass&action=control&Channel=" + _deviceNum.ToString() + "&BypassURI=/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view");

                IAsyncResult result = request.BeginGetResponse(new AsyncCallback(ResponseInfo));

                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }

            catch (WebException ex)
            {
                // Only a WebException raised while starting the request is caught here. It maps to
                // LoginFail and raises no callback; any other exception propagates to the caller.
                function = FunctionErrorCode.LoginFail;

                return function;
            }
            return function;
        }

        #endregion

        #region[Response]

        /// <summary>
        /// Completion handler for the upload. It follows a 301 or 302 by sending the whole upload
        /// again to the new location, then scans the reply for Status= lines.
        /// </summary>
        public void ResponseSendFW(IAsyncResult result)
        {
            string errorMessage = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (httpWebResponse.StatusCode == HttpStatusCode.MovedPermanently || httpWebResponse.StatusCode == HttpStatusCode.Found)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    // An empty Location ends the operation without raising any callback.
                    if (location.Equals(string.Empty)) return;

                    // The body is rebuilt from the file and posted to the redirect target with
                    // this same handler and a fresh 25-second wait. Each further redirect repeats
                    // the cycle.
                    SunapiWebRequest request = MakeSendFW(true, location);
                    IAsyncResult result2 = request.BeginGetResponse(new AsyncCallback(ResponseSendFW));

                    ThreadPool.RegisterWaitForSingleObject(result2.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                string[] str;
                // The reply body is split on CRLF, and every line is also echoed to the console.
                str = Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");
                httpWebResponse.Close();
                // The result starts as "Fail" and takes the value of the last recognised Status=
                // line. DownloadAck, DownloadOK and Alive are kept verbatim, End becomes
                // "Success", and other values leave the result unchanged. For example,
                // "Status=DownloadAck" then "Status=End" gives "Success", and a body with no
                // Status= line gives "Fail".
                var response = "Fail";
                foreach (string line in str)
                {
                    Console.WriteLine(line);
                    if (line.Contains("Status=") && response.Equals("OK") == false)
                    {
                        // The value is taken by cutting the key's length from the start of the
                        // line. For example, "Status=End" yields "End".
                        switch (line.Substring("Status=".Length))
                        {
                            case "DownloadAck":
                                response = line.Substring("Status=".Length);
                                break;
                            case "DownloadOK":
                                response = line.Substring("Status=".Length);
                                break;
                            case "Alive":
                                response = line.Substring("Status=".Length);
                                break;
                            case "End":
                                response = "Success";
                                break;
                        }
                    }
                }
                _callback(_device, response, null);
            }
            catch (WebException ex)
            {
                if (ex.Status.Equals(WebExceptionStatus.ProtocolError) == true)
                {
                    errorMessage = "Not Supported";
                }
                else
                {
                    errorMessage = _device.StateChange(ex.Status);
                }

                _callback(_device, errorMessage, null);
            }
        }

        /// <summary>
        /// Builds the body as boundary line, part header, file bytes, boundary line, and computes
        /// Content-Length from those same four pieces. For example, a 48-byte boundary line, a
        /// 100-byte header and a 1,000,000-byte file give 48*2 + 100 + 1,000,000 = 1,000,196.
        /// </summary>
        private SunapiWebRequest MakeSendFW(bool bRedirect, string strlocation = "")
        {
            //file read
            FileStream fileStream = new FileStream(_path, FileMode.Open, FileAccess.Read);
            // The whole file is loaded into a single array sized from the stream length.
            byte[] fileUp = new byte[fileStream.Length];
            fileStream.Read(fileUp, 0, (int)fileStream.Length);
            fileStream.Close();

            string boundary = GetBoundary();
            byte[] boundaryData = GetBoundaryData(boundary);
            string formdataTemplate = GetFormdataTemplate();
            byte[] req = Encoding.UTF8.GetBytes(formdataTemplate);

            string url;
            if (bRedirect == true)
            {
                url = strlocation;
            }
            else
            {

                // Used on the first attempt only. A redirect supplies the full location instead.
                url = "/stw-cgi/bypass.cgi?msubmenu=bypass&action=control&Channel=" + _deviceNum.ToString() + "&BypassURI=/stw-cgi/system.cgi?msubmenu=firmwareupdate&action=control&Type=Normal";
            }

            //post
            int contentLength = boundaryData.Length * 2 + req.Length + fileUp.Length;

            // This overload takes boundary, URL, content length and device, unlike the (device,
            // path) overload used by the other requests. SetRequestStream receives the pieces in
            // body order, and their total must match contentLength.
            SunapiWebRequest request = new SunapiWebRequest(boundary, url, contentLength, _device);
            request.SetRequestStream(boundaryData, req, fileUp, boundaryData);

            return request;
        }

        /// <summary>
        /// Reports only "Success" or "Fail", with an empty string as the object argument. The
        /// channel count itself is left on _device.Attributes for the caller to read.
        /// </summary>
        public void ResponseAttribute(IAsyncResult result)
        {
            FunctionErrorCode function = FunctionErrorCode.Success;
            string alarmError = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                function = ReadDataAttribute(httpWebResponse);
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                // A transport or HTTP error reports StateChange's text and skips the parse result.
                alarmError = _device.StateChange(ex.Status);
                _callback(_device, alarmError, "");
                return;
            }

            // The text returned by StateChange is discarded here. The reported word depends only
            // on whether ReadDataAttribute succeeded.
            alarmError = _device.StateChange(WebExceptionStatus.Success);
            if (function.Equals(FunctionErrorCode.Success))
            {
                alarmError = "Success";
            }
            else
            {
                alarmError = "Fail";
            }

            _callback(_device, alarmError, "");
        }

        public void ResponseInfo(IAsyncResult result)
        {
            FunctionErrorCode function = FunctionErrorCode.Success;
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // ReadCameraData fills nvrcamlist before the finally block sends it.
                function = ReadCameraData(httpWebResponse);



                httpWebResponse.Close();
                return;
            }
            catch (WebException ex)
            {
                // The exception message goes only to the console, and StateChange's returned text
                // is unused.
                _device.StateChange(ex.Status);
                function = FunctionErrorCode.Fail;
                Console.WriteLine(ex.Message.ToString());
                return;
            }
            finally
            {


                // Runs after both return paths, so the callback fires exactly once; after a
                // WebException function is Fail, so "Fail" is sent.
                if (function == 0)
                {
                    _callback(_device, "Success", nvrcamlist);
                }
                else
                {
                    _callback(_device, "Fail", null);
                }


            }
        }
        #endregion
        #region Parse

        /// <summary>
        /// Scans every attribute element and stores the value of the one named MaxChannel. For
        /// example, name="MaxChannel" value="16" sets the limit to 16. If no such element exists,
        /// the old value stays and the method still returns Success. Malformed XML, a non-numeric
        /// value, or an attribute element missing name or value returns Fail.
        /// </summary>
        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse)
        {
            try
            {
                XDocument xml = XDocument.Load(httpWebResponse.GetResponseStream());
                foreach (var node in xml.Descendants("attribute"))
                {
                    if (node.Attribute("name").Value.Equals("MaxChannel") == true)
                    {
                        _device.Attributes.System.Limit.MaxChannel = Convert.ToInt32(node.Attribute("value").Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {

                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }
        private FunctionErrorCode ReadCameraData(HttpWebResponse httpWebResponse)
        {
            try
            {

                string[] str = Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");
                // A body whose first line is exactly "NG" returns Fail before nvrcamlist is
                // touched.
                if (str.Length > 0 && str[0].Equals("NG"))
                {
                    return FunctionErrorCode.Fail;
                }
                string ModelName = "Model=";
                string CurrentVerion = "FirmwareVersion=";
                string MacAddress = "ConnectedMACAddress=";

                NVRInCamData nvrstring = new NVRInCamData();
                nvrcamlist = new NVRInCamData();

                nvrstring.No = _deviceNum.ToString();

                // Each line is matched with Contains and cut after the key length, so the key is
                // expected at the start of the line. For example, "Model=ABC-100" gives ModelName
                // "ABC-100". Because of the else-if order, a line holding two keys counts only for
                // the first, and a repeated key keeps its last value.
                foreach (string line in str)
                {
                    if (line.Contains(ModelName))
                    {
                        nvrstring.ModelName = line.Substring(ModelName.Length);

                    }
                    else if (line.Contains(CurrentVerion))
                    {
                        nvrstring.CurrentVersion = line.Substring(CurrentVerion.Length);

                    }
                    else if (line.Contains(MacAddress))
                    {
                        nvrstring.MacAddr = line.Substring(MacAddress.Length);
                    }

                }


                nvrcamlist = nvrstring;
            }
            catch (Exception ex)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }


        #endregion


        /// <summary>
        /// Twenty-seven dashes followed by the current tick count in hex, which gives about 42
        /// characters. The value changes between calls, so MakeSendFW calls this once and uses the
        /// same value for both the header and the body.
        /// </summary>
        private string GetBoundary()
        {
            return "---------------------------" + DateTime.Now.Ticks.ToString("x");
        }

        /// <summary>
        /// Part header for the file field UploadedFile, with _appName as the file name and an
        /// octet-stream type. It ends in a blank line so the file bytes follow directly.
        /// </summary>
        private string GetFormdataTemplate()
        {
            return "Content-Disposition: form-data; name=\"UploadedFile\"; fileName=\"" + _appName +
                    "\r\nContent-Type: application/octet-stream\r\n\r\n";
        }

        /// <summary>
        /// The boundary line is encoded as ASCII while the header uses UTF-8. Content-Length counts
        /// the actual encoded byte lengths of both.
        /// </summary>
        private static byte[] GetBoundaryData(string boundary)
        {
            return Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
        }

        /// <summary>
        /// bResult is true only when the wait ran out. A signalled handle calls in with false,
        /// which is ignored.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult == true)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }


    }

}
