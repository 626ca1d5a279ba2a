/*
 * Reads a camera's event settings over HTTP and turns each reply into readable text that is stored
 * on the device object. Each public Get method saves the device and callback in fields, starts an
 * asynchronous request for one event.cgi submenu, and registers a 25-second wait on that request.
 * The matching Response handler follows 301/302 redirects by sending the request again to itself.
 * On a normal reply it parses the body with a Read method, records the connection state through
 * StateChange, and reports through the saved callback. A timeout reports "Timeout NotConnect"
 * instead, and the Read methods share CommonResult and its small formatters for keys that any
 * submenu may return.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Implements IEventSetting with one request method, one response handler and one parser per
    /// event type. Every public call overwrites the two fields below, and the handlers and Timeout
    /// read them later on thread-pool threads. One query should therefore finish before another is
    /// started on the same instance.
    /// </summary>
    internal class CgiEventSetting : IEventSetting
    {
        #region Member Fields

        /// <summary>
        /// Device of the query in progress. The response handlers build redirect requests from it,
        /// write parsed results onto it, call StateChange on it, and pass it to the callback.
        /// </summary>
        private RemoteDevice _device;
        /// <summary>
        /// Called with the device, a state or timeout string and null when a query finishes, fails
        /// or times out. It may run on a thread-pool thread rather than the caller's thread.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        #endregion

        /// <summary>
        /// Saves the device and callback for the later handlers, then starts the request. The
        /// returned code only says whether the request could be started; the event data arrives
        /// later through the callback.
        /// </summary>
        public FunctionErrorCode GetMotionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetMotionStatus(device);
        }

        /// <summary>
        /// Same pattern as GetMotionStatus, but it queries the analysis submenu; its parsed result
        /// replaces the device's motion fields.
        /// </summary>
        public FunctionErrorCode GetVideoAnalyticsStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetVideoAnalyticsStatus(device);
        }

        /// <summary>
        /// Same pattern for the face submenu; the result lands in the device's face detection
        /// fields.
        /// </summary>
        public FunctionErrorCode GetFaceDetectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetFaceDetectionStatus(device);
        }

        /// <summary>
        /// Same pattern for the first alarm input; the parsed text is stored and no on/off status
        /// is derived.
        /// </summary>
        public FunctionErrorCode GetAlarmInputStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetAlarmInputStatus(device);
        }

        /// <summary>
        /// Same pattern for the tampering submenu.
        /// </summary>
        public FunctionErrorCode GetTamperingStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetTamperingStatus(device);
        }
        /// <summary>
        /// Same pattern for the network_event submenu.
        /// </summary>
        public FunctionErrorCode GetNetworkDisconnectStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetNetworkDisconnectStatus(device);
        }

        /// <summary>
        /// Same pattern for the audio submenu.
        /// </summary>
        public FunctionErrorCode GetAudioDetectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetAudioDetectionStatus(device);
        }

        /// <summary>
        /// Chooses the motion submenu, or the analysis submenu for the listed model names, and
        /// starts the request. It returns Success once the request is pending and LoginFail if
        /// starting it throws WebException.
        /// </summary>
        private FunctionErrorCode GetMotionStatus(RemoteDevice device)
        {
            var res = FunctionErrorCode.Success;
            var cgi = "/cgi-bin/event.cgi?msubmenu=motion&action=view";

            // Device names are compared with exact, case-sensitive Equals. A model string that
            // differs in case or has an extra suffix keeps the motion submenu.
            if (device.DeviceName.Equals("SPE-100") || device.DeviceName.Equals("SPE-400") || device.DeviceName.Equals("SPE-1600R")
                || device.DeviceName.Equals("SPE-101") || device.DeviceName.Equals("SNV-3120") || device.DeviceName.Equals("SNP-3120")
                || device.DeviceName.Equals("SNP-3120V") || device.DeviceName.Equals("SNP-3120VH"))
                cgi = "/cgi-bin/event.cgi?msubmenu=analysis&action=view";

            // The false argument is used for first requests; the redirect path in the handlers
            // passes true with the Location value instead of a fixed path.
            var webRequest = new SunapiWebRequest(device, cgi, false);

            try
            {
                // BeginGetResponse returns a wait handle that is signaled when the response
                // completes. Timeout then runs with timedOut false and does nothing; if 25000 ms
                // pass first, it runs with true. executeOnlyOnce is true, so the wait is dropped
                // after its first run. The response itself goes to the AsyncCallback handler.
                ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetMotionStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                // Only WebException becomes a code here. Any other exception from building or
                // starting the request reaches the caller.
                res = FunctionErrorCode.LoginFail;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Starts the analysis request. It has no model switch, so every device uses the same
        /// submenu, and the error handling matches GetMotionStatus.
        /// </summary>
        private FunctionErrorCode GetVideoAnalyticsStatus(RemoteDevice device)
        {
            var res = FunctionErrorCode.Success;
            var cgi = "/cgi-bin/event.cgi?msubmenu=analysis&action=view";

            var webRequest = new SunapiWebRequest(device, cgi, false);

            try
            {
                // Same 25-second wait as the motion request; a timeout reports through the shared
                // callback field.
                ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetVideoAnalyticsStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                res = FunctionErrorCode.LoginFail;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Starts the face request. It returns Success when the request is pending and LoginFail on
        /// WebException.
        /// </summary>
        private FunctionErrorCode GetFaceDetectionStatus(RemoteDevice device)
        {
            var res = FunctionErrorCode.Success;
            var cgi = "/cgi-bin/event.cgi?msubmenu=face&action=view";

            var webRequest = new SunapiWebRequest(device, cgi, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetFaceDetectionStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                res = FunctionErrorCode.LoginFail;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Only the input1 submenu is requested, so the result describes the first alarm input
        /// alone.
        /// </summary>
        private FunctionErrorCode GetAlarmInputStatus(RemoteDevice device)
        {
            var res = FunctionErrorCode.Success;
            var cgi = "/cgi-bin/event.cgi?msubmenu=input1&action=view";
            var webRequest = new SunapiWebRequest(device, cgi, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetAlarmInputStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                res = FunctionErrorCode.LoginFail;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Starts the tampering request with the same timeout and error mapping as the other Get
        /// methods.
        /// </summary>
        private FunctionErrorCode GetTamperingStatus(RemoteDevice device)
        {
            var res = FunctionErrorCode.Success;
            var cgi = "/cgi-bin/event.cgi?msubmenu=tampering&action=view";
            var webRequest = new SunapiWebRequest(device, cgi, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetTamperingStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                res = FunctionErrorCode.LoginFail;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Starts the network_event request with the same timeout and error mapping.
        /// </summary>
        private FunctionErrorCode GetNetworkDisconnectStatus(RemoteDevice device)
        {
            var res = FunctionErrorCode.Success;
            var cgi = "/cgi-bin/event.cgi?msubmenu=network_event&action=view";
            var webRequest = new SunapiWebRequest(device, cgi, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetNetworkDisconnectStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                res = FunctionErrorCode.LoginFail;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Starts the audio request with the same timeout and error mapping.
        /// </summary>
        private FunctionErrorCode GetAudioDetectionStatus(RemoteDevice device)
        {
            var res = FunctionErrorCode.Success;
            var cgi = "/cgi-bin/event.cgi?msubmenu=audio&action=view";
            var webRequest = new SunapiWebRequest(device, cgi, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetAudioDetectionStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                res = FunctionErrorCode.LoginFail;
                return res;
            }

            return res;
        }

        /// <summary>
        /// Completion handler for the motion query. It ends the request, follows a redirect or
        /// parses the body, and sets the device state. It then either reports to the callback or
        /// hands over to the analytics query.
        /// </summary>
        private void ResponseGetMotionStatusAsync(IAsyncResult result)
        {
            var res = "";
            try
            {
                // AsyncState is expected to hold the HttpWebRequest. EndGetResponse throws
                // WebException on connection failures and on error status codes, and the catch
                // below reports that exception.
                var webResponse = ((HttpWebRequest) result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                // A 301 or 302 reply is not parsed. The query is asked again at the address the
                // redirect points to.
                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                {
                    // The response is closed before the follow-up request is built, so the old
                    // reply is finished with before the new one starts.
                    var Location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    // With an empty location the handler returns without calling StateChange or
                    // the callback. Timeout has already run as completed, so the caller receives
                    // no callback for this query.
                    if (Location.Equals(""))
                        return;

                    // The redirected request uses the same handler again. A chain of redirects is
                    // therefore followed one hop at a time, and each hop gets its own 25-second
                    // wait.
                    var webRequest = new SunapiWebRequest(_device, Location, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetMotionStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }

                // The parser writes MotionStatus and MotionResult on the device before the state
                // change and the callback below run.
                ReadMotionDataStream(webResponse);
                webResponse.Close();
            }
            catch (WebException e)
            {
                // StateChange maps the network failure status to the string that is handed to the
                // callback, and the handler stops here.
                res = _device.StateChange(e.Status, "");
                _callback(_device, res, null);
                return;
            }
            // Reached only after a reply that was not a redirect has been parsed.
            res = _device.StateChange(WebExceptionStatus.Success, "");

            // When the parsed type line reads Video Analytics, the same callback is passed to the
            // device's GetVideoAnalyticsStatus and no callback is made here. The caller is told
            // about the motion state only after that second query.
            if (_device.MotionResult.Contains("Video Analytics"))
            {
                _device.GetVideoAnalyticsStatus(_callback);
            }
            else
                _callback(_device, res, null);
        }

        /// <summary>
        /// Completion handler for the analytics query. The redirect, error and state steps match
        /// the motion handler, but it never chains to another query.
        /// </summary>
        private void ResponseGetVideoAnalyticsStatusAsync(IAsyncResult result)
        {
            var res = "";
            try
            {
                var webResponse = ((HttpWebRequest) result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                {
                    var Location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (Location.Equals(""))
                        return;

                    // The redirect hop comes back to this handler, not the motion one, even when
                    // the analytics query was chained from a motion reply.
                    var webRequest = new SunapiWebRequest(_device, Location, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetVideoAnalyticsStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }

                // The parsed analytics result overwrites MotionStatus and MotionResult on the
                // device.
                ReadVideoAnalyticsDataStream(webResponse);
                webResponse.Close();
            }
            catch (WebException e)
            {
                res = _device.StateChange(e.Status, "");
                _callback(_device, res, null);
                return;
            }

            res = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, res, null);
        }

        /// <summary>
        /// Completion handler for the face query. It has the same redirect and error flow and
        /// stores the result in the face detection fields.
        /// </summary>
        private void ResponseGetFaceDetectionStatusAsync(IAsyncResult result)
        {
            var res = "";
            try
            {
                var webResponse = ((HttpWebRequest) result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                {
                    var Location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (Location.Equals(""))
                        return;

                    var webRequest = new SunapiWebRequest(_device, Location, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetFaceDetectionStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }

                // Writes FaceDetectionStatus and FaceDetectionResult before the state change.
                ReadFaceDetectionDataStream(webResponse);
                webResponse.Close();
            }
            catch (WebException e)
            {
                res = _device.StateChange(e.Status, "");
                _callback(_device, res, null);
                return;
            }

            res = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, res, null);
        }

        /// <summary>
        /// Completion handler for the alarm input query. It has the same flow and stores only
        /// AlarmInputResult.
        /// </summary>
        private void ResponseGetAlarmInputStatusAsync(IAsyncResult result)
        {
            var res = "";
            try
            {
                var webResponse = ((HttpWebRequest) result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                {
                    var Location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (Location.Equals(""))
                        return;

                    var webRequest = new SunapiWebRequest(_device, Location, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetAlarmInputStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }

                ReadAlarmInputDataStream(webResponse);
                webResponse.Close();
            }
            catch (WebException e)
            {
                res = _device.StateChange(e.Status, "");
                _callback(_device, res, null);
                return;
            }

            res = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, res, null);
        }

        /// <summary>
        /// Completion handler for the tampering query. It has the same flow and stores the text in
        /// TamperingStatus.
        /// </summary>
        private void ResponseGetTamperingStatusAsync(IAsyncResult result)
        {
            var res = "";
            try
            {
                var webResponse = ((HttpWebRequest) result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                {
                    var Location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (Location.Equals(""))
                        return;

                    var webRequest = new SunapiWebRequest(_device, Location, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetTamperingStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }

                ReadTamperingDataStream(webResponse);
                webResponse.Close();
            }
            catch (WebException e)
            {
                res = _device.StateChange(e.Status, "");
                _callback(_device, res, null);
                return;
            }

            res = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, res, null);
        }

        /// <summary>
        /// Completion handler for the network disconnect query. It has the same flow and stores the
        /// text in NetworkDisconnetStatus.
        /// </summary>
        private void ResponseGetNetworkDisconnectStatusAsync(IAsyncResult result)
        {
            var res = "";
            try
            {
                var webResponse = ((HttpWebRequest) result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode ||
                    HttpStatusCode.Found == webResponse.StatusCode)
                {
                    var Location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (Location.Equals(""))
                        return;
                    var webRequest = new SunapiWebRequest(_device, Location, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseGetNetworkDisconnectStatusAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }
                ReadNetworkDisconnectDataStream(webResponse);
                webResponse.Close();

            }
            catch (WebException e)
            {
                res = _device.StateChange(e.Status, "");
                _callback(_device, res, null);
                return;
            }

            res = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, res, null);
        }

        /// <summary>
        /// Completion handler for the audio query. It has the same flow and stores the text in
        /// AudioDetectionStatus.
        /// </summary>
        private void ResponseGetAudioDetectionStatusAsync(IAsyncResult result)
        {
            var res = "";
            try
            {
                var webResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode ||
                    HttpStatusCode.Found == webResponse.StatusCode)
                {
                    var Location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (Location.Equals(""))
                        return;
                    var webRequest = new SunapiWebRequest(_device, Location, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetAudioDetectionStatusAsync)).AsyncWaitHandle,
                                                            Timeout, null, 25000, true);
                    return;
                }
                ReadAudioDetectionDataStream(webResponse);
                webResponse.Close();

            }
            catch (WebException e)
            {
                res = _device.StateChange(e.Status, "");
                _callback(_device, res, null);
                return;
            }

            res = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, res, null);
        }

        /// <summary>
        /// Reads the whole body and splits it into lines. Each line is matched by key substring in
        /// a fixed order to build display text and flags. Those flags then decide whether motion is
        /// reported ON or OFF.
        /// </summary>
        private FunctionErrorCode ReadMotionDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var responseStream = httpWebResponse.GetResponseStream();
                var sr = new StreamReader(responseStream);

                var strResult = sr.ReadToEnd();
                // The body is split on CRLF only. A body that uses bare LF arrives as a single
                // line and can match at most one branch.
                var lines = Regex.Split(strResult, "\r\n");
                var result = "";

                var bActive = false;
                var AreaType = "";
                // Starts true, so if no mask_mode line arrives, an ON result needs at least one
                // area line or motion tracking.
                var bDetactionArea = true;
                var bIncludeArea = false;
                var bAnalytics = false;
                var bMotionDetection = false;
                var motionResult = "";

                foreach (var s in lines)
                {
                    // Each line has its own try. A value that fails to parse is traced and
                    // skipped, and the other lines are still processed.
                    try
                    {
                        if (s.Contains("device:"))
                        {
                            // The value is taken as everything after the key's length, so the key
                            // is expected at the start of the line. Any nonzero integer means
                            // enabled; for example device:2 gives "Enable : On".
                            bActive = Convert.ToBoolean(Convert.ToInt32(s.Substring("device:".Length)));
                            result += "Enable : " + (bActive ? "On" : "Off") + Environment.NewLine;
                        }
                        else if (s.Contains("mask_mode:"))
                        {
                            // mask_mode is tested before mode because "mask_mode:" also contains
                            // "mode:".
                            bDetactionArea = Convert.ToBoolean(Convert.ToInt32(s.Substring("mask_mode:".Length)));

                            // For these model names the mask flag is read the other way round.
                            // mask_mode:1 shows "Non Detection area" and mask_mode:0 shows
                            // "Detection area".
                            if (_device.DeviceName.Equals("SNB-1001") || _device.DeviceName.Equals("SND-1011") ||
                                _device.DeviceName.Equals("SND-1080") || _device.DeviceName.Equals("SNV-1080") ||
                                _device.DeviceName.Equals("SNO-1080R") || _device.DeviceName.Equals("SNV-1080R") ||
                                _device.DeviceName.Equals("SNB-5001") || _device.DeviceName.Equals("SND-5061") ||
                                _device.DeviceName.Equals("SND-5011") || _device.DeviceName.Equals("SND-5010") ||
                                _device.DeviceName.Equals("SND-7011") || _device.DeviceName.Equals("SNB-7001") ||
                                _device.DeviceName.Equals("SND-7061"))
                            {
                                bDetactionArea = !bDetactionArea;
                            }
                            AreaType = "Area : " + (bDetactionArea ? "Detection area" : "Non Detection area") +
                                       Environment.NewLine;
                            result += AreaType;
                        }
                        else if (s.Contains("mode:"))
                        {
                            // Reached only for lines without mask_mode, so this is the plain mode
                            // key.
                            bAnalytics = Convert.ToBoolean(Convert.ToInt32(s.Substring("mode:".Length)));
                            // The Type line is put in front of the text built so far, so it heads
                            // the result even when it arrives after other lines.
                            result = "Type : " + (bAnalytics ? "Video Analytics" : "Motion Detection") +
                                     Environment.NewLine + result;
                        }
                        else if (s.Contains("area1:") || s.Contains("area2:") || s.Contains("area3:") || s.Contains("area4:"))
                        {
                            // Any of the four area keys marks that areas are defined. The line is
                            // copied verbatim into the text.
                            bIncludeArea = true;
                            result += s + Environment.NewLine;
                        }
                        else if (s.Contains("sens:"))
                        {
                            var sensitiveLevel = "";

                            // Values 1 to 5 map to named levels, and any other integer shows as
                            // Normal; for example sens:7 gives Normal. Text that is not a number
                            // throws and the line is skipped.
                            switch (Convert.ToInt32(s.Substring("sens:".Length)))
                            {
                                case 1:
                                    sensitiveLevel = "Very low";
                                    break;
                                case 2:
                                    sensitiveLevel = "Low";
                                    break;
                                case 3:
                                    sensitiveLevel = "Normal";
                                    break;
                                case 4:
                                    sensitiveLevel = "High";
                                    break;
                                case 5:
                                    sensitiveLevel = "Very high";
                                    break;
                                default:
                                    sensitiveLevel = "Normal";
                                    break;
                            }
                            result += "Sensitivity : " + sensitiveLevel + Environment.NewLine;
                        }
                        else if (s.Contains("motionDetection:"))
                        {
                            // 0 turns tracking/motion off, 1 means Tracking, and any other value,
                            // for example 2, means Motion Detection. Unlike mode, this Type line
                            // is added at the end of the text.
                            var nResult = Convert.ToInt32(s.Substring("motionDetection:".Length));
                            var _resultString = "";
                            switch (nResult)
                            {
                                case 0:
                                    _resultString = "OFF";
                                    bMotionDetection = false;
                                    break;
                                case 1:
                                    _resultString = "Tracking";
                                    bMotionDetection = true;
                                    break;
                                default:
                                    _resultString = "Motion Detection";
                                    bMotionDetection = true;
                                    break;
                            }

                            result += "Type : " + _resultString + Environment.NewLine;
                        }
                        else
                        {
                            // Keys not handled above go to CommonResult, which drops lines it does
                            // not recognise.
                            CommonResult(ref result, s);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }

                // Adds a default Type line when neither mode nor motionDetection supplied one. Any
                // "Type" substring counts, including one inside a copied area line.
                if (result.Contains("Type") == false)
                    result = "Type : Motion Detection" + Environment.NewLine + result;

                // Example: device:1 and mask_mode:0 on a model outside the list, with
                // motionDetection:0, give ON from this branch. With mask_mode:1, no area lines and
                // motionDetection:0, every branch fails and the result is OFF.
                if (bActive && !bDetactionArea && !bMotionDetection)
                {
                    motionResult = "ON";
                }
                else if (bActive && bDetactionArea && bIncludeArea && !bMotionDetection)
                {
                    motionResult = "ON";
                }
                else if (bActive && bMotionDetection != false)
                {
                    motionResult = "ON";
                }
                else
                {
                    motionResult = "OFF";
                }

                // Status and text are written together only when parsing reaches this point. A
                // failure while reading the stream skips both and returns Fail.
                _device.MotionStatus = motionResult;
                _device.MotionResult = result;
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Parses the analysis reply like the motion parser but also collects rule lines. Status is
        /// ON only if at least one rule is active. The result goes into the same motion properties.
        /// </summary>
        private FunctionErrorCode ReadVideoAnalyticsDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var responseStream = httpWebResponse.GetResponseStream();
                var sr = new StreamReader(responseStream);

                var strResult = sr.ReadToEnd();
                var lines = Regex.Split(strResult, "\r\n");
                var result = "";

                var bActive = false;
                var detectionType = "";
                // Starts false, unlike the motion parser, so a reply without mask_mode is treated
                // as a non-detection area and needs no area lines.
                var bDetactionArea = false;
                var bIncludeArea = false;
                var bAnalytics = false;
                var bAreaEnteringResult = false;
                var bAreaExistingResult = false;
                var bAreaAppearingResult = false;
                var bEntireAppearingResult = false;
                var bRuleActives = false;
                var pass = "";
                var entering = "";
                var existing = "";
                var appearing = "";
                var entireAppearing = "";

                foreach (var s in lines)
                {
                    try
                    {
                        // The key is "detection:". A "motionDetection:" line does not match,
                        // because Contains is case-sensitive and that key has a capital D.
                        if (s.Contains("detection:"))
                        {
                            bActive = Convert.ToBoolean(Convert.ToInt32(s.Substring("detection:".Length)));
                            result += "Enable : " + (bActive ? "On" : "Off") + Environment.NewLine;
                        }
                        else if (s.Contains("mask_mode:"))
                        {
                            bDetactionArea = Convert.ToBoolean(Convert.ToInt32(s.Substring("mask_mode:".Length)));

                            // Same model list and the same inverted reading of mask_mode as in the
                            // motion parser.
                            if (_device.DeviceName.Equals("SNB-1001") || _device.DeviceName.Equals("SND-1011") ||
                                _device.DeviceName.Equals("SND-1080") || _device.DeviceName.Equals("SNV-1080") ||
                                _device.DeviceName.Equals("SNO-1080R") || _device.DeviceName.Equals("SNV-1080R") ||
                                _device.DeviceName.Equals("SNB-5001") || _device.DeviceName.Equals("SND-5061") ||
                                _device.DeviceName.Equals("SND-5011") || _device.DeviceName.Equals("SND-5010") ||
                                _device.DeviceName.Equals("SND-7011") || _device.DeviceName.Equals("SNB-7001") ||
                                _device.DeviceName.Equals("SND-7061"))
                            {
                                bDetactionArea = !bDetactionArea;
                            }
                            detectionType = "Area : " + (bDetactionArea ? "Detection area" : "Non Detection area") +
                                            Environment.NewLine;

                            result += detectionType;
                        }
                        else if (s.Contains("mode:"))
                        {
                            // The Type line is put in front, so it heads the text whatever order
                            // the lines arrive in.
                            bAnalytics = Convert.ToBoolean(Convert.ToInt32(s.Substring("mode:".Length)));
                            result = "Type : " + (bAnalytics ? "Video Analytics" : "Motion Detection") +
                                     Environment.NewLine + result;
                        }
                        else if (s.Contains("area1:") || s.Contains("area2:") || s.Contains("area3:") || s.Contains("area4:"))
                        {
                            bIncludeArea = true;
                            result += s + Environment.NewLine;
                        }
                        else if (s.Contains("sens:"))
                        {
                            var sensitiveLevel = "";

                            switch (Convert.ToInt32(s.Substring("sens:".Length)))
                            {
                                case 1:
                                    sensitiveLevel = "Very low";
                                    break;
                                case 2:
                                    sensitiveLevel = "Low";
                                    break;
                                case 3:
                                    sensitiveLevel = "Normal";
                                    break;
                                case 4:
                                    sensitiveLevel = "High";
                                    break;
                                case 5:
                                    sensitiveLevel = "Very high";
                                    break;
                                default:
                                    sensitiveLevel = "Normal";
                                    break;
                            }
                            result += "Sensitivity : " + sensitiveLevel + Environment.NewLine;
                        }
                        else if (s.Contains("line_rule"))
                        {
                            // Any line containing line_rule sets the passing rule, whatever value
                            // follows it.
                            pass = "Passing : Virtual line based rules" + Environment.NewLine;
                            bRuleActives = true;
                        }
                        else if (s.Contains("area_entering:"))
                        {
                            // Only a nonzero value records the rule and its text. area_entering:0
                            // leaves both unset.
                            bAreaEnteringResult = Convert.ToBoolean(Convert.ToInt32(s.Substring("area_entering:".Length)));
                            if (bAreaEnteringResult)
                            {
                                bRuleActives = true;
                                entering = "Entering : Defined area based rules" + Environment.NewLine;
                            }
                        }
                        else if (s.Contains("area_exiting:"))
                        {
                            // Same rule handling for area_exiting. A nonzero value marks a rule
                            // active and fills in its text.
                            bAreaExistingResult = Convert.ToBoolean(Convert.ToInt32(s.Substring("area_exiting:".Length)));
                            if (bAreaExistingResult)
                            {
                                bRuleActives = true;
                                existing = "Existing : Defined area based rules" + Environment.NewLine;
                            }
                        }
                        else if (s.Contains("area_appearing:"))
                        {
                            // Same rule handling for area_appearing.
                            bAreaAppearingResult = Convert.ToBoolean(Convert.ToInt32(s.Substring("area_appearing:".Length)));
                            if (bAreaAppearingResult)
                            {
                                bRuleActives = true;
                                appearing = "Appearing(Disappearing) : Defined area based rules" + Environment.NewLine;
                            }
                        }
                        else if (s.Contains("entire_appearing:"))
                        {
                            // "entire_appearing:" does not contain "area_appearing:", so the two
                            // keys never take each other's branch.
                            bEntireAppearingResult = Convert.ToBoolean(Convert.ToInt32(s.Substring("entire_appearing:".Length)));
                            if (bEntireAppearingResult)
                            {
                                bRuleActives = true;
                                entireAppearing = "Appearing(Disappearing) : Entire area based rules" + Environment.NewLine;
                            }
                        }
                        else
                        {
                            CommonResult(ref result, s);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }

                // Rule lines are added after all other text in a fixed order. Each already ends in
                // a newline, so the extra newline leaves a blank line after each one; unset rules
                // add nothing.
                result = result +
                         (pass.Equals("") ? "" : pass + Environment.NewLine) +
                         (entering.Equals("") ? "" : entering + Environment.NewLine) +
                         (existing.Equals("") ? "" : existing + Environment.NewLine) +
                         (appearing.Equals("") ? "" : appearing + Environment.NewLine) +
                         (entireAppearing.Equals("") ? "" : entireAppearing + Environment.NewLine);

                var strResult1 = "";

                // Example: detection:1, area_entering:1 and mask_mode:1 on a model outside the
                // list, with an area1 line, give ON. The same reply without area lines gives OFF,
                // and any reply with no active rule is OFF.
                if (bActive && bRuleActives && !bDetactionArea)
                {
                    strResult1 = "ON";
                }
                else if (bActive && bRuleActives && bDetactionArea && bIncludeArea)
                {
                    strResult1 = "ON";
                }
                else
                {
                    strResult1 = "OFF";
                }

                // Replaces whatever the motion parser stored, so after a chained query the motion
                // fields show the analytics view.
                _device.MotionStatus = strResult1;
                _device.MotionResult = result;
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Parses the face reply into display text and an ON/OFF status. The device model does not
        /// change how mask_mode is read here.
        /// </summary>
        private FunctionErrorCode ReadFaceDetectionDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var responseStream = httpWebResponse.GetResponseStream();
                var sr = new StreamReader(responseStream);

                var strResult = sr.ReadToEnd();
                var lines = Regex.Split(strResult, "\r\n");
                var result = "";

                var bActive = false;
                var bDetactionArea = false;
                var bIncludeArea = false;
                var errState = "";

                foreach (var s in lines)
                {
                    try
                    {
                        if (s.Contains("device:"))
                        {
                            bActive = Convert.ToBoolean(Convert.ToInt32(s.Substring("device:".Length)));
                            result += "Enable : " + (bActive ? "On" : "Off") + Environment.NewLine;
                        }
                        else if (s.Contains("mask_mode:"))
                        {
                            bDetactionArea = Convert.ToBoolean(Convert.ToInt32(s.Substring("mask_mode:".Length)));
                            // Here the area text reads "Detection" or "Non Detection", without the
                            // word area used by the motion parsers.
                            result += "Area : " + (bDetactionArea ? "Detection" : "Non Detection") + Environment.NewLine;
                        }
                        else if (s.Contains("area1:") || s.Contains("area2:") || s.Contains("area3:") || s.Contains("area4:"))
                        {
                            bIncludeArea = true;
                            result += s + Environment.NewLine;
                        }
                        else if (s.Contains("sens:"))
                        {
                            var sensitiveLevel = "";
                            // The numeric level is kept in the text. 1 gives "1Very low", 10 gives
                            // "10Very High", and any other value, for example 5, gives "5".
                            var level = Convert.ToInt32(s.Substring("sens:".Length));
                            switch (level)
                            {
                                case 1:
                                    sensitiveLevel = level + "Very low";
                                    break;
                                case 10:
                                    sensitiveLevel = level + "Very High";
                                    break;
                                default:
                                    sensitiveLevel = level.ToString();
                                    break;
                            }

                            result += "Sensitivity : " + sensitiveLevel + Environment.NewLine;

                        }
                        else
                        {
                            CommonResult(ref result, s);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }

                // ON when detection is enabled and either the area is a non-detection area or
                // areas are defined inside a detection area. Otherwise the status is OFF.
                if (bActive && !bDetactionArea)
                {
                    errState = "ON";
                }
                else if (bActive && bDetactionArea && bIncludeArea)
                {
                    errState = "ON";
                }
                else
                {
                    errState = "OFF";
                }

                // Both face fields are written together once the whole body has been read.
                _device.FaceDetectionStatus = errState;
                _device.FaceDetectionResult = result;
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Parses the alarm input reply. Only the device key is handled directly; everything else
        /// goes through CommonResult.
        /// </summary>
        private FunctionErrorCode ReadAlarmInputDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var responseStream = httpWebResponse.GetResponseStream();
                var sr = new StreamReader(responseStream);

                var strResult = sr.ReadToEnd();
                var lines = Regex.Split(strResult, "\r\n");
                var result = "";

                var nEnable = 0;

                foreach (var s in lines)
                {

                    try
                    {
                        if (s.Contains("device:"))
                        {
                            var resultString = "";
                            nEnable = Convert.ToInt32(s.Substring("device:".Length));
                            // 0, 1 and 2 get names. Any other value leaves the text empty, giving
                            // "Enable : " with nothing after it.
                            switch (nEnable)
                            {
                                case 0:
                                    resultString = "Off";
                                    break;
                                case 1:
                                    resultString = "Normal Open";
                                    break;
                                case 2:
                                    resultString = "Normal Close";
                                    break;
                            }
                            result += "Enable : " + resultString + Environment.NewLine;
                        }
                        else
                        {
                            CommonResult(ref result, s);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }

                // Only the text is stored; no on/off status is derived for alarm input.
                _device.AlarmInputResult = result;
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Parses the tampering reply. It handles the device and sens keys, and the rest goes
        /// through CommonResult.
        /// </summary>
        private FunctionErrorCode ReadTamperingDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var responseStream = httpWebResponse.GetResponseStream();
                var sr = new StreamReader(responseStream);

                var strResult = sr.ReadToEnd();
                var lines = Regex.Split(strResult, "\r\n");
                var result = "";

                var nEnable = 0;

                foreach (var s in lines)
                {
                    try
                    {
                        if (s.Contains("device:"))
                        {
                            var resultString = "";
                            nEnable = Convert.ToInt32(s.Substring("device:".Length));
                            // Only 0 and 1 are named. Other values produce an empty Enable value.
                            switch (nEnable)
                            {
                                case 0:
                                    resultString = "Off";
                                    break;
                                case 1:
                                    resultString = "On";
                                    break;
                            }
                            result += "Enable : " + resultString + Environment.NewLine;
                        }
                        else if (s.Contains("sens:"))
                        {
                            var sensitiveLevel = "";

                            // Tampering uses a three-step scale. 1 to 3 map to Low, Normal and
                            // High, and anything else shows as Normal.
                            switch (Convert.ToInt32(s.Substring("sens:".Length)))
                            {
                                case 1:
                                    sensitiveLevel = "Low";
                                    break;
                                case 2:
                                    sensitiveLevel = "Normal";
                                    break;
                                case 3:
                                    sensitiveLevel = "High";
                                    break;
                                default:
                                    sensitiveLevel = "Normal";
                                    break;
                            }
                            result += "Sensitivity : " + sensitiveLevel + Environment.NewLine;
                        }
                        else
                        {
                            CommonResult(ref result, s);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }

                // The full display text, not just an on/off word, is stored in TamperingStatus.
                _device.TamperingStatus = result;
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Parses the network disconnect reply. Only the device key is handled directly, and 0 and
        /// 1 are named.
        /// </summary>
        private FunctionErrorCode ReadNetworkDisconnectDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var responseStream = httpWebResponse.GetResponseStream();
                var sr = new StreamReader(responseStream);

                var strResult = sr.ReadToEnd();
                var lines = Regex.Split(strResult, "\r\n");
                var result = "";

                var nEnable = 0;

                foreach (var s in lines)
                {
                    try
                    {
                        if (s.Contains("device:"))
                        {
                            var resultString = "";
                            nEnable = Convert.ToInt32(s.Substring("device:".Length));
                            switch (nEnable)
                            {
                                case 0:
                                    resultString = "Off";
                                    break;
                                case 1:
                                    resultString = "On";
                                    break;
                            }
                            result += "Enable : " + resultString + Environment.NewLine;
                        }
                        else
                        {
                            CommonResult(ref result, s);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }

                // The full display text is stored in NetworkDisconnetStatus.
                _device.NetworkDisconnetStatus = result;
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Parses the audio reply. Only the device key is handled directly; a level line is picked
        /// up through CommonResult.
        /// </summary>
        private FunctionErrorCode ReadAudioDetectionDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var responseStream = httpWebResponse.GetResponseStream();
                var sr = new StreamReader(responseStream);

                var strResult = sr.ReadToEnd();
                var lines = Regex.Split(strResult, "\r\n");
                var result = "";

                var nEnable = 0;

                foreach (var s in lines)
                {
                    try
                    {
                        if (s.Contains("device:"))
                        {
                            var resultString = "";
                            nEnable = Convert.ToInt32(s.Substring("device:".Length));
                            switch (nEnable)
                            {
                                case 0:
                                    resultString = "Off";
                                    break;
                                case 1:
                                    resultString = "On";
                                    break;
                            }
                            result += "Enable : " + resultString + Environment.NewLine;
                        }
                        else
                        {
                            CommonResult(ref result, s);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }

                // The full display text is stored in AudioDetectionStatus.
                _device.AudioDetectionStatus = result;
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Handles keys that any submenu may include. The first matching key wins, and unmatched
        /// lines leave the result unchanged. The formatters parse numbers and can throw; the
        /// exception reaches the caller's per-line catch.
        /// </summary>
        private static void CommonResult(ref string result, string line)
        {
            if (line.Contains("active:"))
            {
                result = GetActivateTimeResult(result, line);
            }
            else if (line.Contains("output_dur:"))
            {
                // "output_dur2:" lines do not contain "output_dur:", so the second alarm output
                // never lands in this branch.
                result = GetAlarmOutPut1Result(result, line);
            }
            else if (line.Contains("output_dur2:"))
            {
                result = GetAlarmOutPut2Result(result, line);
            }
            else if (line.Contains("smtp_sending:"))
            {
                result = GetSmtpResult(result, line);
            }
            else if (line.Contains("ftmp_sending:"))
            {
                // The key is matched exactly as ftmp_sending.
                result = GetFtpResult(result, line);
            }
            else if (line.Contains("record:"))
            {
                result = GetRecordResult(result, line);
            }
            else if (line.Contains("gotoPreset:"))
            {
                result = GetGotoPresetResult(result, line);
            }
            else if (line.Contains("level:"))
            {
                // level is tested last, so a line that also holds an earlier key is formatted by
                // that key instead.
                result = GetLevelResult(result, line);
            }
        }

        /// <summary>
        /// The level text after the key is copied as is, with no parsing, so this formatter cannot
        /// throw on its value.
        /// </summary>
        private static string GetLevelResult(string result, string line)
        {
            var level = line.Substring("level:".Length);
            result += "Level : " + level + Environment.NewLine;
            return result;
        }

        /// <summary>
        /// The activation schedule text is copied as is after the key.
        /// </summary>
        private static string GetActivateTimeResult(string result, string line)
        {
            var weeks = line.Substring("active:".Length);
            result += "Activation time : " + weeks + Environment.NewLine;
            return result;
        }

        private static string GetGotoPresetResult(string result, string line)
        {
            // Int32.Parse throws on text that is not a number. Preset 0 shows as Off, and any
            // other value shows as its number; for example gotoPreset:3 gives "Goto Preset : 3".
            var preset = Int32.Parse(line.Substring("gotoPreset:".Length));
            result += "Goto Preset : " + ((preset == 0) ? "Off" : preset.ToString()) + Environment.NewLine;
            return result;
        }

        private static string GetRecordResult(string result, string line)
        {
            // Any nonzero integer means On; record:0 gives Off.
            var resultString = Convert.ToBoolean(Convert.ToInt32(line.Substring("record:".Length))) ? "On" : "Off";
            result += "Record : " + resultString + Environment.NewLine;
            return result;
        }

        private static string GetFtpResult(string result, string line)
        {
            // Any nonzero value shows FTP as On.
            var resultString = Convert.ToBoolean(Convert.ToInt32(line.Substring("ftmp_sending:".Length))) ? "On" : "Off";
            result += "FTP : " + resultString + Environment.NewLine;
            return result;
        }

        private static string GetSmtpResult(string result, string line)
        {
            // Any nonzero value shows E-mail as On.
            var resultString = Convert.ToBoolean(Convert.ToInt32(line.Substring("smtp_sending:".Length))) ? "On" : "Off";
            result += "E-mail : " + resultString + Environment.NewLine;
            return result;
        }

        private static string GetAlarmOutPut2Result(string result, string line)
        {
            var outputAlarm2Dur = "";
            // The duration is formatted by GetAlarmOuput, so -1, 0 and positive values read the
            // same as for the first output.
            outputAlarm2Dur = GetAlarmOuput(Convert.ToInt32(line.Substring("output_dur2:".Length)));
            result += "Alarm output2 : " + outputAlarm2Dur + Environment.NewLine;
            return result;
        }

        private static string GetAlarmOutPut1Result(string result, string line)
        {
            var outputAlarmDur = "";
            outputAlarmDur = GetAlarmOuput(Convert.ToInt32(line.Substring("output_dur:".Length)));
            result += "Alarm output : " + outputAlarmDur + Environment.NewLine;
            return result;
        }

        /// <summary>
        /// Turns an output duration into text. -1 gives "Always", 0 gives "None", and any other
        /// value gets an "s" suffix; for example 30 gives "30s" and -5 gives "-5s".
        /// </summary>
        private static string GetAlarmOuput(int nOutput_dur)
        {
            var result = "";
            
            if (nOutput_dur == -1)
            {
                result = "Always";
            }else if (nOutput_dur == 0)
            {
                result = "None";
            }
            else
            {
                result = nOutput_dur + "s";
            }
            return result;
        }

        /// <summary>
        /// Runs once for each registered wait. bResult is true only when 25000 ms passed before the
        /// response completed, and then the callback gets "Timeout NotConnect" for the device in
        /// the shared field.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
                _callback(_device, "Timeout NotConnect", null);
        }

    }
}
