/*
 * Reads and changes a network camera's video output setting, USB setting and focus over HTTP, and
 * reports each outcome through a callback. Each public entry point stores the device, callback
 * and, for the camera and focus calls, the channel in fields. A private starter then builds a
 * request path, choosing a stw-cgi or cgi-bin path by device.SupportSunapi, begins the
 * asynchronous request and registers a 25-second wait that calls Timeout. The matching Response
 * method runs when the reply arrives. It follows a 301/302 redirect with a new request to the same
 * handler, otherwise reads or closes the response, updates device state through StateChange and
 * invokes the stored callback with a status string. Since the handlers read the shared fields, a
 * second call made before the first reply arrives changes the device, callback and channel that
 * the pending handler uses.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Implements IAdjustCamera. Each operation is split into a starter that returns at once and a
    /// response handler that finishes on a thread pool thread.
    /// </summary>
    class CgiAdjustCamera : IAdjustCamera
    {
        /// <summary>
        /// Device from the latest public call. Every response handler and Timeout read it, and the
        /// parsers write results back into it.
        /// </summary>
        private RemoteDevice _device;
        /// <summary>
        /// Receives (device, status string, null). Every call in this class passes null as the
        /// third argument; the status is "Success", "Fail", "Timeout NotConnect" or a string
        /// returned by StateChange.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// Set only by the four camera and focus entry points. The USB calls leave it at whatever
        /// the last such call stored. It is read when building set and focus paths and the channel
        /// keys in ReadDataStream.
        /// </summary>
        private int channelNumber;

        /// <summary>
        /// Returns only whether the request could be started: Success, or LoginFail if starting
        /// threw a WebException. The camera values and final status arrive later through the
        /// callback, after ReadDataStream has updated the device.
        /// </summary>
        public FunctionErrorCode GetAdjustCamera(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this._device = device;
            this._callback = callback;
            this.channelNumber = channelNumber;

            return GetAdjustCameraAsync(device);
        }

        /// <summary>
        /// Sends the device's current ProfileData values (BNC on/off and output type) to the
        /// camera. The callback receives the result.
        /// </summary>
        public FunctionErrorCode SetAdjustCamera(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this._device = device;
            this._callback = callback;
            this.channelNumber = channelNumber;

            return SetAdjustCameraAsync(device);
        }

        /// <summary>
        /// Asks the camera to run its simple focus for the stored channel. The return value only
        /// tells whether the request was started.
        /// </summary>
        public FunctionErrorCode SetSimpleFocus(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this._device = device;
            this._callback = callback;
            this.channelNumber = channelNumber;

            return SetSimpleFocusAsync(device);
        }

        /// <summary>
        /// Asks the camera to reset its focus. It shares the request path selection used by simple
        /// focus except for the Mode value on the stw-cgi path.
        /// </summary>
        public FunctionErrorCode SetFocusInit(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this._device = device;
            this._callback = callback;
            this.channelNumber = channelNumber;

            return SetFocusInitAsync(device);
        }

        /// <summary>
        /// Does not touch channelNumber, because the USB setting is read for the whole device.
        /// </summary>
        public FunctionErrorCode GetUsbConfig(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this._device = device;
            this._callback = callback;

            return GetUsbConfig(device);
        }

        /// <summary>
        /// Starts the view request. The third SunapiWebRequest argument is false here, and redirect
        /// follow-ups pass true.
        /// </summary>
        private FunctionErrorCode GetUsbConfig(RemoteDevice device)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(device, "/stw-cgi/system.cgi?msubmenu=usbconfig&action=view", false);

            try
            {
                // RegisterWaitForSingleObject with executeOnlyOnce set to true calls Timeout
                // exactly once. The call comes either when the request's wait handle is signalled
                // (bResult false) or after 25000 ms (bResult true).
                ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseGetUsbConfig)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Runs when the USB view reply arrives. It parses the "Enable=" line into
        /// _device.usbConfigEnable and reports the outcome.
        /// </summary>
        public void ResponseGetUsbConfig(IAsyncResult result)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            string sRes = "";

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // A 301 or 302 reply is not the answer itself. The handler looks up the redirect
                // target, closes this response and either stops or re-requests.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sTemp = DataDefine.GetRedirectLocation(response);
                    response.Close();

                    // An empty redirect location ends the handler without invoking the callback.
                    if (sTemp.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        // The follow-up request reuses this same handler and timeout, so a chain
                        // of redirects is followed one hop per reply.
                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, sTemp, true);
                        ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseGetUsbConfig)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
                        return;
                    }
                }

                // Reads the whole body as text before parsing line by line.
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string lineTemp = reader.ReadToEnd();

                // A body of exactly "NG", or an empty body, is reported as Fail and ends the
                // handler.
                if (lineTemp.Equals("NG") || lineTemp.Equals(""))
                {
                    _callback(_device, "Fail", null);
                    return;
                }

                try
                {
                    // The body is split on CRLF. For a line "Enable=True", Substring skips the 7
                    // characters of "Enable=", and bool.Parse turns "True" into true. bool.Parse
                    // ignores case but rejects values such as "1".
                    foreach (string line in Regex.Split(lineTemp, "\r\n"))
                    {
                        if (line.Contains("Enable="))
                        {
                            _device.usbConfigEnable = bool.Parse(line.Substring("Enable=".Length));
                        }
                    }
                }
                catch (Exception)
                {
                    _callback(_device, "Fail", null);
                }
                response.Close();
            }
            catch (WebException e)
            {
                // Network failures are handed to StateChange, which returns the status string that
                // the callback receives.
                sRes = _device.StateChange(e.Status, "");
                _callback(_device, sRes, null);

                return;
            }

            // errorCode is never changed in this method, so on this path the callback receives
            // "Success". The StateChange call is made for its effect on the device.
            sRes = _device.StateChange(WebExceptionStatus.Success, "");

            if (errorCode.Equals(FunctionErrorCode.Success))
            {
                sRes = "Success";
            }
            else
            {
                sRes = "Fail";
            }

            this._callback.Invoke(_device, sRes, null);
        }

        /// <summary>
        /// Stores the device and callback and sends the new USB enable value. channelNumber is left
        /// as it was.
        /// </summary>
        public FunctionErrorCode SetUsbConfig(RemoteDevice device, bool enable, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this._device = device;
            this._callback = callback;

            return SetUsbConfig(device, enable);
        }

        private FunctionErrorCode SetUsbConfig(RemoteDevice device, bool enable)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            // enable.ToString() yields "True" or "False", so the path ends in "&Enable=True" or
            // "&Enable=False".
            SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(device, "/stw-cgi/system.cgi?msubmenu=usbconfig&action=set&Enable=" + enable.ToString(), false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseSetUsbConfig)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Runs when the USB set reply arrives. Only a body of exactly "OK" counts as success.
        /// </summary>
        public void ResponseSetUsbConfig(IAsyncResult result)
        {
            string sRes = "";

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sTemp = DataDefine.GetRedirectLocation(response);
                    response.Close();

                    if (sTemp.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, sTemp, true);
                        ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseSetUsbConfig)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);

                        return;
                    }
                }

                // The body is read only for a 200 reply. The redirect case was handled above.
                if (HttpStatusCode.OK == response.StatusCode)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    string lineTemp = reader.ReadToEnd();

                    // Records the successful contact on the device. The returned string is not
                    // passed to the callback; the callback gets "Success" or "Fail" from the body
                    // check.
                    sRes = _device.StateChange(WebExceptionStatus.Success, "");

                    // The comparison is exact and case-sensitive, so "OK\r\n" or "ok" is reported
                    // as Fail.
                    if (lineTemp.Equals("OK"))
                    {
                        this._callback(_device, "Success", null);
                    }
                    else
                    {
                        this._callback(_device, "Fail", null);
                    }
                }
                response.Close();
            }
            catch (WebException e)
            {
                sRes = _device.StateChange(e.Status, "");
                this._callback(_device, sRes, null);
            }
        }

        /// <summary>
        /// Chooses the view path by device.SupportSunapi: the stw-cgi video output view, or the
        /// cgi-bin camera view. Both replies are parsed later by ReadDataStream.
        /// </summary>
        private FunctionErrorCode GetAdjustCameraAsync(RemoteDevice device)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            string uriTemp;

            if (device.SupportSunapi)
            {
                uriTemp = "/stw-cgi/media.cgi?msubmenu=videooutput&action=view";
            }
            else
            {
                uriTemp = "/cgi-bin/system.cgi?msubmenu=camera&action=view";
            }

            SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(device, uriTemp, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseGetAdjustCameraAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Builds the set request from device.ProfileData. On the stw-cgi path, each optional
        /// parameter is added only when it has a value.
        /// </summary>
        private FunctionErrorCode SetAdjustCameraAsync(RemoteDevice device)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            string uriTemp;

            if (device.SupportSunapi)
            {
                // Example: channel 0 with IsBncOn true and VideoOutputType "NTSC" gives
                // "/stw-cgi/media.cgi?msubmenu=videooutput&action=set&Channel=0&Enable=True&Type=NTSC".
                // A null IsBncOn drops Enable, and a null or empty type drops Type.
                uriTemp = "/stw-cgi/media.cgi?msubmenu=videooutput&action=set" + "&Channel=" + channelNumber.ToString();
                if (device.ProfileData.IsBncOn != null)
                {
                    uriTemp = uriTemp + "&Enable=" + (device.ProfileData.IsBncOn.Value ? "True" : "False");
                }
                if (!string.IsNullOrEmpty(device.ProfileData.VideoOutputType))
                {
                    uriTemp = uriTemp + "&Type=" + device.ProfileData.VideoOutputType;
                }
            }
            else
            {
                // MakeQuery returns "&video_output=1", "&video_output=0" or an empty string. The
                // path may therefore end right after "action=apply".
                uriTemp = "/cgi-bin/system.cgi?msubmenu=camera&action=apply" + MakeQuery(device);
            }

            SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(device, uriTemp, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseSetAdjustCameraAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Always calls MakeSimpleFocusQuery first to get the cgi-bin path chosen by device name.
        /// stw-cgi devices then replace it with the focus control path, so the name-based path is
        /// used only when SupportSunapi is false.
        /// </summary>
        private FunctionErrorCode SetSimpleFocusAsync(RemoteDevice device)
        {
            string uriTemp = "";
            FunctionErrorCode errorCode = MakeSimpleFocusQuery(device, out uriTemp);

            // MakeSimpleFocusQuery returns Success in every branch, so this early return is
            // reached only if that method changes.
            if (!errorCode.Equals(FunctionErrorCode.Success))
            {
                return errorCode;
            }

            if (device.SupportSunapi)
            {
                // Example: channel 2 gives
                // "/stw-cgi/image.cgi?msubmenu=focus&action=control&Mode=SimpleFocus&Channel=2".
                uriTemp = "/stw-cgi/image.cgi?msubmenu=focus&action=control" + "&Mode=SimpleFocus" + "&Channel=" + channelNumber.ToString();
            }

            SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(device, uriTemp, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseSimpleFocusAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Works like SetSimpleFocusAsync, but the stw-cgi path uses Mode=Reset. Devices without
        /// SupportSunapi get the same name-based path as simple focus.
        /// </summary>
        private FunctionErrorCode SetFocusInitAsync(RemoteDevice device)
        {
            string uriTemp = "";
            FunctionErrorCode errorCode = MakeSimpleFocusQuery(device, out uriTemp);

            if (!errorCode.Equals(FunctionErrorCode.Success))
            {
                return errorCode;
            }

            if (device.SupportSunapi)
            {
                // Example: channel 0 gives
                // "/stw-cgi/image.cgi?msubmenu=focus&action=control&Mode=Reset&Channel=0".
                uriTemp = "/stw-cgi/image.cgi?msubmenu=focus&action=control" + "&Mode=Reset" + "&Channel=" + channelNumber.ToString();
            }

            SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(device, uriTemp, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseFocusInitAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Runs when the camera view reply arrives. ReadDataStream copies the reply into _device,
        /// and its result decides between "Success" and "Fail".
        /// </summary>
        public void ResponseGetAdjustCameraAsync(IAsyncResult result)
        {

            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            string sRes = "";

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sTemp = DataDefine.GetRedirectLocation(response);
                    response.Close();

                    if (sTemp.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, sTemp, true);
                        ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseGetAdjustCameraAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
                        return;
                    }
                }

                // Only a 200 reply is parsed. Any other non-redirect status that reaches here
                // leaves errorCode at Success.
                if (HttpStatusCode.OK == response.StatusCode)
                {
                    errorCode = ReadDataStream(response);
                }
                response.Close();
            }
            catch (WebException e)
            {
                sRes = _device.StateChange(e.Status, "");
                this._callback(_device, sRes, null);
                return;
            }

            // The StateChange result is replaced just below. The callback reports only whether
            // parsing succeeded.
            sRes = _device.StateChange(WebExceptionStatus.Success, "");

            if (errorCode.Equals(FunctionErrorCode.Success))
            {
                sRes = "Success";
            }
            else
            {
                sRes = "Fail";
            }
            this._callback.Invoke(_device, sRes, null);
        }

        /// <summary>
        /// Parses the view reply into _device. It first tries JSON, and if the body is not valid
        /// JSON it falls back to key=value lines. Any exception during parsing or assignment yields
        /// Fail instead of propagating.
        /// </summary>
        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                // Joining the lines back with the same separator gives exactly the original body
                // text, which is what the JSON parser receives.
                var original = Regex.Split(reader.ReadToEnd(), "\r\n");
                // For channel 1 these keys are "Channel.1.Enable=" and "Channel.1.Type=". The
                // line-format branch below uses them for devices without SupportSunapi.
                string sChannelKey = "Channel." + channelNumber.ToString() + ".Enable=";
                string sOutTypeKey = "Channel." + channelNumber.ToString() + ".Type=";

                string combined = string.Join("\r\n", original);

                JObject parsedData = null;
                try
                {
                    // A parse failure is swallowed on purpose. A null parsedData selects the
                    // line-format branch.
                    parsedData = JObject.Parse(combined);
                }
                catch
                {
                }

                if (parsedData != null)
                {
                    if (parsedData.ContainsKey("VideoOutputs"))
                    {
                        // Only an array under "VideoOutputs" is read. Any other shape leaves the
                        // device unchanged and still returns Success.
                        if (parsedData["VideoOutputs"].Type.ToString().Equals("Array"))
                        {
                            foreach (var line in (JArray)parsedData["VideoOutputs"])
                            {
                                var item = (JObject)line;
                                if (item["Channel"] != null)
                                {
                                    // The JSON channel value is used directly as an index into
                                    // _device.Channel. The Count check does not test the range, so
                                    // a channel past the end throws, and the outer catch turns
                                    // that into Fail.
                                    int channel = int.Parse(item["Channel"].ToString());
                                    if (this._device.Channel.Count > 0 && this._device.Channel[channel] != null)
                                    {
                                        if (item["Enable"] != null)
                                        {
                                            // The JSON branch updates only the per-channel
                                            // VideoOutputObject. ProfileData.IsBncOn and
                                            // Broadcasting are left as they were.
                                            this._device.Channel[channel].VideoSetup.VideoOutputObject.Enable = (bool)item["Enable"];
                                        }
                                        if (item["Type"] != null)
                                        {
                                            this._device.Channel[channel].VideoSetup.VideoOutputObject.Type = item["Type"].ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Line-format parsing. stw-cgi devices use the regex, and the others match the
                    // substring keys further down.
                    foreach (var line in original)
                    {

                        if (_device.SupportSunapi)
                        {
                            // Example: "Channel.0.Enable=True" gives channel 0, param "Enable" and
                            // value "True". Lines that do not match are ignored.
                            var matches = Regex.Match(line, @"Channel\.(\d+)\.(\w+)=(\w+)");
                            if (matches.Success)
                            {
                                int channel = int.Parse(matches.Groups[1].Value);
                                string param = matches.Groups[2].Value;
                                string value = matches.Groups[3].Value;
                                if (_device.Channel.Count > 0 && _device.Channel[channel] != null)
                                {
                                    // Parameters other than Enable and Type are ignored.
                                    // bool.Parse throws on a value like "1", which makes the whole
                                    // read return Fail.
                                    switch (param)
                                    {
                                        case "Enable":
                                            _device.Channel[channel].VideoSetup.VideoOutputObject.Enable = bool.Parse(value);
                                            // Channel 0 is also mirrored into the device-level
                                            // ProfileData.IsBncOn, which SetAdjustCameraAsync and
                                            // MakeQuery later send back.
                                            if (channel == 0)
                                            {
                                                _device.ProfileData.IsBncOn = bool.Parse(value);
                                            }
                                            break;
                                        case "Type":
                                            _device.Channel[channel].VideoSetup.VideoOutputObject.Type = value;
                                            // Channel 0's output type is also copied to
                                            // _device.Broadcasting.
                                            if (channel == 0)
                                            {
                                                _device.Broadcasting = value;
                                            }
                                            break;
                                    }
                                }
                            }
                            // Skips the non-stw-cgi checks below, so a stw-cgi reply is
                            // interpreted only by the regex.
                            continue;
                        }
                        else if (line.Contains("video_output:"))
                        {
                            // Example: "video_output:1" parses to 1, which becomes true; 0 becomes
                            // false, and any other integer becomes true. Text after the colon that
                            // is not an integer throws and yields Fail.
                            _device.ProfileData.IsBncOn = Convert.ToBoolean(int.Parse(line.Substring("video_output:".Length)));
                        }
                        else if (line.Contains(sChannelKey))
                        {
                            // Only the exact text "True" after the key gives true. Any other
                            // value, including "true", gives false.
                            _device.ProfileData.IsBncOn = line.Substring(sChannelKey.Length).Equals("True") ? true : false;
                        }

                        // Checked on every line independently of the checks above, so one line can
                        // set both values.
                        if (line.Contains("video_type:"))
                        {
                            string temp = "";
                            // With channel 0 the channel key is 17 characters long. "video_type:0"
                            // (12 characters) takes the short branch, and Substring(11) gives "0".
                            // A line longer than 17 characters is instead cut at position 17.
                            if (line.Length > sChannelKey.Length)
                            {
                                temp = line.Substring(sChannelKey.Length);
                            }
                            else
                            {
                                temp = line.Substring("video_type:".Length);
                            }

                            // "0" maps to NTSC and "1" to PAL. Any other value clears Broadcasting
                            // to an empty string.
                            switch (temp)
                            {
                                case "0":
                                    _device.Broadcasting = "NTSC";
                                    break;
                                case "1":
                                    _device.Broadcasting = "PAL";
                                    break;
                                default:
                                    _device.Broadcasting = "";
                                    break;
                            }
                        }
                        else if (line.Contains(sOutTypeKey))
                        {
                            // Example: "Channel.0.Type=PAL" gives "PAL".
                            _device.Broadcasting = line.Substring(sOutTypeKey.Length).ToString();
                        }
                                                
                    }
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Runs when the camera set reply arrives. The body is not read. Any reply that is not a
        /// redirect and reaches this handler is reported with the string StateChange returns for
        /// success.
        /// </summary>
        public void ResponseSetAdjustCameraAsync(IAsyncResult result)
        {
            string sRes = "";
            try
            {
                // When AsyncState is null, no response is ended or closed, and the handler still
                // goes on to the success callback below.
                if (result.AsyncState != null)
                {
                    HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                    if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                    {
                        string sTemp = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (sTemp.Equals(""))
                        {
                            return;
                        }
                        else
                        {
                            SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, sTemp, true);
                            ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseSetAdjustCameraAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);

                            return;
                        }
                    }
                    response.Close();
                }
            }
            catch (WebException e)
            {
                sRes = _device.StateChange(e.Status, "");
                this._callback(_device, sRes, null);
                return;
            }
            // Unlike the get handlers, the callback receives StateChange's return value rather
            // than a literal "Success".
            sRes = _device.StateChange(WebExceptionStatus.Success, "");
            this._callback(_device, sRes, null);
        }

        /// <summary>
        /// Runs when the simple focus reply arrives. It handles redirects like the other handlers,
        /// ignores the body, and reports StateChange's success string.
        /// </summary>
        public void ResponseSimpleFocusAsync(IAsyncResult result)
        {
            string sRes = "";
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sTemp = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (sTemp.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, sTemp, true);
                        ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseSimpleFocusAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);

                        return;
                    }
                }
                response.Close();
            }
            catch (WebException e)
            {
                sRes = _device.StateChange(e.Status, "");
                this._callback(_device, sRes, null);
                return;
            }
            sRes = _device.StateChange(WebExceptionStatus.Success, "");
            this._callback(_device, sRes, null);
        }

        /// <summary>
        /// Same flow as ResponseSimpleFocusAsync, for the focus reset reply.
        /// </summary>
        public void ResponseFocusInitAsync(IAsyncResult result)
        {
            string sRes = "";
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sTemp = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (sTemp.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, sTemp, true);
                        ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(this.ResponseFocusInitAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);

                        return;
                    }
                }
                response.Close();
            }
            catch (WebException e)
            {
                sRes = _device.StateChange(e.Status, "");
                this._callback(_device, sRes, null);
                return;
            }
            sRes = _device.StateChange(WebExceptionStatus.Success, "");
            this._callback(_device, sRes, null);
        }

        /// <summary>
        /// bResult is true only when the 25-second wait expired before the request's wait handle
        /// was signalled. A signalled handle (false) does nothing here, because the response
        /// handler reports the result itself.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                this._callback(_device, "Timeout NotConnect", null);
            }
        }

        /// <summary>
        /// Builds the extra query for the cgi-bin camera apply request. It adds something only when
        /// the BncONOff bit is set in IsActivate and IsBncOn has a value.
        /// </summary>
        private string MakeQuery(RemoteDevice device)
        {
            StringBuilder stringBuilder = new StringBuilder();

            #region Video Output Setting
            // IsActivate is a flag set, and only the BncONOff bit is tested. Other bits do not
            // affect this query.
            if ((device.ProfileData.IsActivate & EnumVideoSetupActivate.BncONOff) == EnumVideoSetupActivate.BncONOff)
            {
                if (device.ProfileData.IsBncOn != null)
                {
                    if (device.ProfileData.IsBncOn == true)
                    {
                        stringBuilder.Append("&video_output=1");
                    }
                    else if (device.ProfileData.IsBncOn == false)
                    {
                        stringBuilder.Append("&video_output=0");
                    }
                }
            }
            #endregion

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Chooses the cgi-bin focus path by exact device name. The listed names use the
        /// control.cgi autofocus path, and any other name, including an unlisted variant, gets the
        /// basic.cgi focus apply path. Both branches return Success.
        /// </summary>
        private FunctionErrorCode MakeSimpleFocusQuery(RemoteDevice device, out string pieceQuery)
        {

            switch (device.DeviceName)
            {
                case "SNP-3371":
                case "SNP-5200":
                case "SNZ-5200":
                case "SNP-5300":
                case "SNP-3371H":
                case "SNP-5200H":
                case "SNP-5300H":
                case "SNP-3371TH":
                    pieceQuery = "/cgi-bin/control.cgi?msubmenu=autofocus&action=on";
                    return FunctionErrorCode.Success;
                default:
                    pieceQuery = "/cgi-bin/basic.cgi?msubmenu=focus&action=apply&autofocus=1";
                    return FunctionErrorCode.Success;
            }
        }
    }
}
