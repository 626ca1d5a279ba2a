/*
 * Reads and changes a SUNAPI camera's video-source settings over HTTP, and reports each outcome
 * through a callback supplied by the caller instead of through a return value. Every public entry
 * point stores the device, the callback and, where given, the channel and profile in instance
 * fields, and then starts an asynchronous request. The response handler for that request reads
 * those same fields, so if a second call is made on one instance before the first response
 * arrives, the first result goes to the newer callback and channel. Each request also registers a
 * 25-second thread-pool wait that reports a timeout, and each handler follows a 301 or 302 by
 * sending the request again to the Location with the same handler. The returned FunctionErrorCode
 * at most tells whether the request could be started.
 */
using IP_Installer.Common;
using IP_Installer.Common.Value;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Implements IMediaVideoSource for SUNAPI devices; one instance holds the context of only one
    /// request at a time, in its fields.
    /// </summary>
    class SunapiMediaVideoSource : IMediaVideoSource
    {
        /// <summary>
        /// The device that pending response handlers report on and send redirected requests to;
        /// every public entry point overwrites it.
        /// </summary>
        private RemoteDevice _device = null;
        /// <summary>
        /// Receives (device, result string, payload) from each response handler and from Timeout.
        /// The payload type depends on the request: SensorData, a string list, null or an empty
        /// string.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback = null;
        /// <summary>
        /// Channel put into the set and stream-URI queries and used to pick the matching key in the
        /// video-source reply. It keeps its value from the last call that set it;
        /// GetAttributeMediaVideosource and GetSensorOption leave it unchanged.
        /// </summary>
        private int channelNumber = 0;
        /// <summary>
        /// Profile used only by the stream-URI query, and set only by GetStreamUrl.
        /// </summary>
        private int _profileNumber = 0;

        /// <summary>
        /// Asks for the video-source attribute description; ResponseAttribute passes the
        /// SensorCaptureFrameRate entries to the callback as a list of strings.
        /// </summary>
        public FunctionErrorCode GetAttributeMediaVideosource(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetAttribute(device);
        }

        /// <summary>
        /// Always returns Success because the private call's code is discarded, so a WebException
        /// while starting the request is reported neither here nor through the callback.
        /// </summary>
        public FunctionErrorCode GetMediaVideosource(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            this.channelNumber = channelNumber;
            GetMediaVideosource(device);
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// sensorModeFrate is put into the query string as given; the callback later receives the
        /// device state string and a null payload.
        /// </summary>
        public FunctionErrorCode SetMediaVideoSourceSensorCaptureFrameRate(RemoteDevice device, int channelNumber, string sensorModeFrate, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            this.channelNumber = channelNumber;
            return SetMediaVideoSourceSensorCaptureFrameRate(device, sensorModeFrate);
        }

        /// <summary>
        /// Same flow as the frame-rate setter, but it sends SensorCaptureSize instead.
        /// </summary>
        public FunctionErrorCode SetMediaVideoSourceSensorCaptureSize(RemoteDevice device, int channelNumber, string size, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            this.channelNumber = channelNumber;
            return SetMediaVideoSourceSensorCaptureSize(device, size);
        }

        /// <summary>
        /// Channel and profile are stored before the request because GetStreamUri builds its query
        /// from the fields, not from parameters.
        /// </summary>
        public FunctionErrorCode GetStreamUrl(RemoteDevice device, int channelNumber, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _profileNumber = profileNumber;
            this.channelNumber = channelNumber;
            return GetStreamUri(device);
        }

        private FunctionErrorCode GetStreamUri(RemoteDevice device)
        {
            FunctionErrorCode funcErrorCode = FunctionErrorCode.Success;
            // Example: channel 0 and profile 1 give
            // &Channel=0&Profile=1&StreamType=RTPUnicast&TransportProtocol=TCP&RTSPOverHTTP=False&MediaType=Live&Mode=Full,
            // which asks for a live unicast URI over TCP.
            string queryString = "&Channel=" + channelNumber.ToString();
            queryString += "&Profile=" + _profileNumber.ToString();
            queryString += "&StreamType=RTPUnicast";
            queryString += "&TransportProtocol=TCP";
            queryString += "&RTSPOverHTTP=False";
            queryString += "&MediaType=Live";
            queryString += "&Mode=Full";

            // First requests pass false here, while every redirect that is sent again in this
            // class passes true.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=streamuri&action=view" + queryString, false);

            try
            {
                // The request's AsyncWaitHandle is signalled when it completes; because
                // executeOnlyOnce is true, Timeout runs once. It gets timedOut false if the
                // response came within 25000 ms and true if it did not. The wait does not abort
                // the request, so a late response can still reach ResponseGetStreamUrl after the
                // timeout has been reported.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetStreamUrl)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                // When starting the request throws, no handler or wait is registered, so this code
                // is the only report and the callback never fires.
                funcErrorCode = FunctionErrorCode.LoginFail;
                return funcErrorCode;
            }

            return funcErrorCode;
        }

        /// <summary>
        /// Asks for the per-channel video-source options as JSON; ResponseGetSensorOption stores
        /// them on the device instead of passing them to the callback.
        /// </summary>
        public FunctionErrorCode GetSensorOption(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetSensorOption(device);
        }

        private FunctionErrorCode GetAttribute(RemoteDevice device)
        {
            FunctionErrorCode funcErrorCode = FunctionErrorCode.Success;

            // Fetches the XML attribute schema for media/videosource, which ReadDataAttribute
            // parses.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/media/videosource", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAttribute)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                funcErrorCode = FunctionErrorCode.LoginFail;
                return funcErrorCode;
            }

            return funcErrorCode;
        }

        private FunctionErrorCode GetMediaVideosource(RemoteDevice device)
        {
            FunctionErrorCode funcErrorCode = FunctionErrorCode.Success;

            // Plain-text view of the video-source settings for all channels; ReadMediaVideoSource
            // filters it by channelNumber.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=videosource&action=view", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetMediaVideosource)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                funcErrorCode = FunctionErrorCode.LoginFail;
                return funcErrorCode;
            }

            return funcErrorCode;
        }

        /// <summary>
        /// Handles the videosource view. It reports the channel's SensorCaptureFrameRate string
        /// both as the result and inside the SensorData payload, or reports Fail or a device state
        /// string.
        /// </summary>
        public void ResponseGetMediaVideosource(IAsyncResult result)
        {
            string strResult = "";
            // Created up front so that every callback path, errors included, passes a SensorData,
            // which may still be unfilled.
            SensorData sensor = new SensorData();

            try
            {
                HttpWebResponse response = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                // On a 301 or 302 the body is not read. The request is sent again to the Location
                // and this handler returns without a callback, leaving the callback to the new
                // request's handler or timeout.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string newURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // With an empty Location nothing is sent again. This response then produces no
                    // callback at all, since its timeout wait has already been signalled.
                    if (false == newURL.Equals(""))
                    {
                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, newURL, true);
                        try
                        {
                            ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetMediaVideosource)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        }
                        catch (WebException ex)
                        {
                            // The WebException status goes to the device's StateChange, and the
                            // string it returns is what the callback receives.
                            strResult = _device.StateChange(ex.Status, "");
                            _callback(_device, strResult, sensor);
                            return;
                        }
                    }
                    return;
                }
                // The return code of ReadMediaVideoSource is ignored; its outcome arrives through
                // strResult.
                ReadMediaVideoSource(response, out strResult, sensor);
                response.Close();
            }
            catch (WebException ex)
            {
                strResult = _device.StateChange(ex.Status, "");
                _callback(_device, strResult, sensor);
                return;
            }

            // An empty string result is reported as Fail.
            if (strResult == "")
            {
                strResult = "Fail";
            }

            _callback(_device, strResult, sensor);
        }
        /// <summary>
        /// Splits the body on CRLF and keeps the text after Channel.N.SensorCaptureFrameRate= for
        /// the current channel.
        /// </summary>
        private FunctionErrorCode ReadMediaVideoSource(HttpWebResponse httpWebResponse, out string strResult, SensorData sensor)
        {
            try
            {
                strResult = "";
                string[] data = System.Text.RegularExpressions.Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");
                // Example: channel 0 and the line Channel.0.SensorCaptureFrameRate=30 give
                // SensorRange 30. The dot after N keeps channel 1 from matching Channel.10 lines.
                // Substring assumes the key starts the line, and if several lines match, the last
                // one wins.
                string sensorMode = "Channel." + channelNumber.ToString() + ".SensorCaptureFrameRate=";
                foreach (var value in data)
                {
                    if (value.Contains(sensorMode))
                    {
                        sensor.SensorRange = value.Substring(sensorMode.Length);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while reading or splitting the stream is reported as Fail.
                strResult = "Fail";
                return FunctionErrorCode.Fail;

            }
            // On the success path the result is the captured range, or whatever SensorRange
            // already held if no line matched.
            strResult = sensor.SensorRange;
            return FunctionErrorCode.Success;
        }

        private FunctionErrorCode SetMediaVideoSourceSensorCaptureFrameRate(RemoteDevice device, string sensorModeFrate)
        {
            FunctionErrorCode funcErrorCode = FunctionErrorCode.Success;

            // sensorModeFrate and the channel go into the set request; the reply body is never
            // read, so only the HTTP outcome counts.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=videosource&action=set&SensorCaptureFrameRate=" + sensorModeFrate + "&Channel=" + channelNumber.ToString(), false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetMediaVideoSourceSensorCaptureFrameRate)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                funcErrorCode = FunctionErrorCode.LoginFail;
                return funcErrorCode;
            }

            return funcErrorCode;
        }

        /// <summary>
        /// Any response that EndGetResponse returns without throwing and that is not a redirect
        /// counts as success. HttpWebRequest throws WebException for error statuses, and that lands
        /// in the catch below.
        /// </summary>
        public void ResponseSetMediaVideoSourceSensorCaptureFrameRate(IAsyncResult result)
        {
            string strResult = "";
        
            try
            {
                HttpWebResponse response = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string newURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (false == newURL.Equals(""))
                    {
                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, newURL, true);
                        try
                        {
                            ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetMediaVideoSourceSensorCaptureFrameRate)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        }
                        catch (WebException ex)
                        {
                            strResult = _device.StateChange(ex.Status, "");
                            _callback(_device, strResult, null);
                            return;
                        }
                    }
                    return;
                }
          
                response.Close();
            }
            catch (WebException ex)
            {
                strResult = _device.StateChange(ex.Status, "");
                _callback(_device, strResult, null);
                return;
            }

            // StateChange called with Success supplies the result string for a completed set.
            strResult = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, strResult, null);
        }

        private FunctionErrorCode SetMediaVideoSourceSensorCaptureSize(RemoteDevice device,string size)
        {
            FunctionErrorCode funcErrorCode = FunctionErrorCode.Success;

            // Same as the frame-rate setter, but it sets SensorCaptureSize.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=videosource&action=set&SensorCaptureSize=" + size + "&Channel=" + channelNumber.ToString(), false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetMediaVideoSourceSensorCaptureSize)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                funcErrorCode = FunctionErrorCode.LoginFail;
                return funcErrorCode;
            }

            return funcErrorCode;
        }

        /// <summary>
        /// Same flow as ResponseSetMediaVideoSourceSensorCaptureFrameRate, and redirects are sent
        /// again to this handler.
        /// </summary>
        public void ResponseSetMediaVideoSourceSensorCaptureSize(IAsyncResult result)
        {
            string strResult = "";

            try
            {
                HttpWebResponse response = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string newURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (false == newURL.Equals(""))
                    {
                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, newURL, true);
                        try
                        {
                            ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetMediaVideoSourceSensorCaptureSize)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        }
                        catch (WebException ex)
                        {
                            strResult = _device.StateChange(ex.Status, "");
                            _callback(_device, strResult, null);
                            return;
                        }
                    }
                    return;
                }
   
                response.Close();
            }
            catch (WebException ex)
            {
                strResult = _device.StateChange(ex.Status, "");
                _callback(_device, strResult, null);
                return;
            }

            strResult = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, strResult, null);
        }

        /// <summary>
        /// Handles the attribute schema. It always passes the list it built, which may be partial
        /// or empty, together with Success, Fail or the state string from a WebException.
        /// </summary>
        public void ResponseAttribute(IAsyncResult result)
        {
            FunctionErrorCode funcErrorCode = FunctionErrorCode.Success;
            string strResult = "";

            List<string> sensorModeList = new List<string>();

            try
            {
                HttpWebResponse response = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string newURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (false == newURL.Equals(""))
                    {
                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, newURL, true);
                        // There is no inner try here, so a WebException while sending the
                        // redirected request falls to the outer catch below.
                        ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAttribute)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    }
                    return;
                }

                // ReadDataAttribute fills sensorModeList in place, and its code decides between
                // Success and Fail.
                funcErrorCode = ReadDataAttribute(response, sensorModeList);

                response.Close();
            }
            catch (WebException ex)
            {
                strResult = _device.StateChange(ex.Status, "");
                _callback(_device, strResult, sensorModeList);
                return;
            }

            // StateChange is called with Success, but the string it returns is overwritten just
            // below by Success or Fail.
            strResult = _device.StateChange(WebExceptionStatus.Success, "");

            if (funcErrorCode.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }
            _callback(_device, strResult, sensorModeList);
        }

        /// <summary>
        /// Handles the stream-URI reply. It reports the text after URI=, or NG, or an empty string
        /// if neither appears, or Fail on a WebException.
        /// </summary>
        private void ResponseGetStreamUrl(IAsyncResult result)
        {
            string strResult = "";

            try
            {
                HttpWebResponse response = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string newURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (false == newURL.Equals(""))
                    {
                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, newURL, true);
                        ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetStreamUrl)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    }
                    return;
                }

                string[] data = System.Text.RegularExpressions.Regex.Split(new StreamReader(response.GetResponseStream()).ReadToEnd(), "\r\n");
                foreach (var value in data)
                {
                    // The first matching line wins; Substring assumes URI= begins the line and
                    // returns the rest of that line after those four characters.
                    if (value.Contains("URI="))
                    {
                        strResult = value.Substring("URI=".Length);
                        break;
                    }
                    else if (value.Equals("NG"))
                    {
                        strResult = "NG";
                        break;
                    }
                }
                response.Close();
            }
            catch (WebException)
            {
                // Any WebException, including one from sending a redirected request, is reported
                // as plain Fail instead of the device state string.
                _callback(_device, "Fail", null);
                return;
            }

            _callback(_device, strResult, null);
        }

        /// <summary>
        /// Parses the XML schema and collects the value attribute of each entry under every
        /// parameter named SensorCaptureFrameRate.
        /// </summary>
        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse, List<string> sensorModeList)
        {
            try
            {
                XDocument doc = XDocument.Load(httpWebResponse.GetResponseStream());
                foreach (XElement item in doc.Descendants("parameter"))
                {
                    // A parameter without a name attribute throws NullReferenceException, which is
                    // caught below as Fail; entries added before that stay in the list.
                    if (item.Attribute("name").Value.Equals("SensorCaptureFrameRate"))
                    {
                        // Elements().Descendants searches below the parameter's child elements, so
                        // entries nested at any depth under them are collected.
                        foreach (XElement range in item.Elements().Descendants("entry"))
                        {
                            sensorModeList.Add(range.Attribute("value").Value);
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

        private FunctionErrorCode GetSensorOption(RemoteDevice device)
        {
            FunctionErrorCode funcErrorCode = FunctionErrorCode.Success;

            // JSON options view, which ResponseGetSensorOption parses.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=videosourceoptions&action=view", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetSensorOption)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                funcErrorCode = FunctionErrorCode.LoginFail;
                return funcErrorCode;
            }

            return funcErrorCode;
        }

        /// <summary>
        /// Handles the options reply by rebuilding the device's SensorCaptureSizeByChannel table.
        /// The callback gets Success or Fail with an empty-string payload, or Fail and null on a
        /// WebException.
        /// </summary>
        public void ResponseGetSensorOption(IAsyncResult result)
        {
            string strResult = "";

            try
            {
                HttpWebResponse response = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string newURL = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (false == newURL.Equals(""))
                    {
                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, newURL, true);
                        ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetSensorOption)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    }
                    return;
                }

                string[] data = System.Text.RegularExpressions.Regex.Split(new StreamReader(response.GetResponseStream()).ReadToEnd(), "\r\n");
                // Joining the split lines with the same separator gives back the original body
                // text.
                string dataStr = string.Join("\r\n", data);
                JObject o = null;
                // Parse errors are swallowed here, so invalid JSON leads to the Fail result below
                // instead of an exception.
                try
                {
                    o = JObject.Parse(dataStr);
                }
                catch
                {
                }
                if (o == null)
                {
                    strResult = "Fail";
                }
                else
                {
                    // The table is cleared before it is refilled, so channels absent from this
                    // reply lose their old values.
                    _device.MediaAttributes.Videosource.SensorCaptureSizeByChannel.Clear();
                    JArray VideoOptionsArray = (JArray)o["VideoOptions"];
                    if (VideoOptionsArray != null)
                    {
                        foreach (JToken videoOptionToken in VideoOptionsArray)
                        {
                            JObject VideoOption = (JObject)videoOptionToken;
                            int Channel = (int)VideoOption["Channel"];
                            JArray videoTypesArray = (JArray)VideoOption["VideoTypes"];
                            if (videoTypesArray != null)
                            {
                                foreach (JToken VideoTypeToken in videoTypesArray)
                                {
                                    JObject VideoType = (JObject)VideoTypeToken;
                                    JArray framerateArray = (JArray)VideoType["FrameRates"];
                                    if (framerateArray != null)
                                    {
                                        foreach (JToken FrameRateToken in framerateArray)
                                        {
                                            JObject FrameRate = (JObject)FrameRateToken;
                                            JArray sensorCaptureFrameRateArray = (JArray)FrameRate["SensorCaptureFrameRate"];
                                            if (sensorCaptureFrameRateArray != null)
                                            {
                                                List<string> sensorList = new List<string>();
                                                foreach (JToken value in sensorCaptureFrameRateArray)
                                                {
                                                    // Each value is stored as its string form, whether
                                                    // the JSON holds a number or a string.
                                                    sensorList.Add(value.ToString());
                                                }
                                                // A channel's list is created on first use; later
                                                // FrameRates entries for the same channel append to
                                                // it. Example: two video types that each list 30 and
                                                // 15 for channel 0 leave four strings.
                                                if (!_device.MediaAttributes.Videosource.SensorCaptureSizeByChannel.ContainsKey(Channel))
                                                {
                                                    _device.MediaAttributes.Videosource.SensorCaptureSizeByChannel[Channel] = new List<string>();
                                                }
                                                _device.MediaAttributes.Videosource.SensorCaptureSizeByChannel[Channel].AddRange(sensorList);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Success is reported even when VideoOptions is missing and the table stays
                    // empty.
                    strResult = "Success";
                }
           
                response.Close();
            }
            catch (WebException)
            {
                _callback(_device, "Fail", null);
                return;
            }
        
            // The payload is an empty string, not the table, so callers read the results from the
            // device.
            _callback(_device, strResult, "");
        }

        /// <summary>
        /// Runs once per registered wait. bResult is true only when 25000 ms passed without the
        /// request completing, and only then is the timeout reported.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                // Uses the current fields, so after a newer call it reports to that call's
                // callback and device.
                _callback(_device, "Timeout NotConnect", null);
            }
        }    
    }
}
