/*
 * Reads and writes a camera's tampering-detection event settings over SUNAPI HTTP requests, and
 * reports each outcome asynchronously. Each public entry point stores the device and callback in
 * fields, starts a request with a 25-second thread-pool wait, and returns at once. The matching
 * Response handler later follows 301/302 redirects, parses the reply, and calls the stored
 * callback with the device, a status string and an optional payload. The handlers and Timeout read
 * _device and _callback from the fields, so results go to whichever device and callback the latest
 * call stored. View replies are written into each channel's tampering values on the device, and
 * attribute replies yield a "min,max" sensitivity range.
 */
using IP_Installer.Common;
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Linq;


namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiEventSourceTampering : ISunapiEventTampering
    {
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        int _channelNumber;
        /// <summary>
        /// The returned code only tells whether the attribute request could be started. The
        /// sensitivity range and the support flag arrive later through ResponseAttribute and the
        /// callback.
        /// </summary>
        public FunctionErrorCode GetAttributeTampering(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetAttribute(device);
        }

        /// <summary>
        /// Returns Success whatever the private overload returns. The actual outcome reaches the
        /// caller later through ResponseGetEventTampering or Timeout.
        /// </summary>
        public FunctionErrorCode GetTampering(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            this.GetTampering(device);
            return FunctionErrorCode.Success;
        }

        public FunctionErrorCode SetTampering(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            string url = null;
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            // Each optional field adds a query pair only when it has a value. For example, channel
            // 0 with Enable true and SensitivityLevel 5 gives
            // "&Channel=0&Enable=True&SensitivityLevel=5".
            url = "&Channel=" + _channelNumber.ToString();
            if (detectionData.Enable != null)
                url += "&Enable=" + (detectionData.Enable.Value == true ? "True" : "False");
            // SensitivityLevel takes precedence, so the text Sensitivity is sent only when no
            // level is set.
            if (detectionData.SensitivityLevel != null)
                url += "&SensitivityLevel=" + detectionData.SensitivityLevel.ToString();
            else if (!string.IsNullOrEmpty(detectionData.Sensitivity))
                url += "&Sensitivity=" + detectionData.Sensitivity.ToString();

            if (detectionData.Duration != null)
                url += "&Duration=" + detectionData.Duration.ToString();
            if (detectionData.DarknessDetection != null)
                url += "&DarknessDetection=" + (detectionData.DarknessDetection.Value == true ? "True" : "False");

            Console.WriteLine(device.Network.IPAddress + "::Set Tampering Url::" + url);



            SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=tamperingdetection&action=set" + url, false);
            try
            {
                // With executeOnlyOnce true, Timeout runs once. Its flag is true only if the
                // request's wait handle is not signalled within 25000 ms.
                ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetTampering)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException thrown while starting the request lands here. It returns
                // LoginFail without calling the callback.
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;

            }
            return functionErrorCode;
        }
    
        public FunctionErrorCode SetTampering(RemoteDevice device,object arg, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            string url = null;
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;

            var textIs = arg.ToString();
            // Chooses the parameter from the argument's text. A bool true becomes "&Enable=True",
            // while any other value, such as 7, becomes "&SensitivityLevel=7".
            if (textIs == "True" || textIs == "False")
                url = "&Channel=" + _channelNumber.ToString() + "&Enable=" + arg.ToString();
            else
            {
                url = "&Channel=" + _channelNumber.ToString() + "&SensitivityLevel=" + arg.ToString();
            }
            var sunapiWebRequest = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=tamperingdetection&action=set" + url, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetTampering)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;

            }
            return functionErrorCode;
        }
        private FunctionErrorCode GetAttribute(RemoteDevice device)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;

            // Fetches the attribute description for tamperingdetection, which ReadDataAttribute
            // searches for the SensitivityLevel range.
            SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/eventsources/tamperingdetection", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseAttribute)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }
            return functionErrorCode;
        }
        private FunctionErrorCode GetTampering(RemoteDevice device)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            // The view action returns lines of the form Channel.N.Key=Value, which ReadTampering
            // parses.
            SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=tamperingdetection&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetEventTampering)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }
            return functionErrorCode;
        }

        public void ResponseGetEventTampering(IAsyncResult result)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            string strResult = "";
        

            try
            {
                // The handler expects BeginGetResponse to carry the HttpWebRequest as the async
                // state, which is needed to finish the call.
                HttpWebRequest request = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;

                // On a 301 or 302, the same request is reissued to the Location target with this
                // handler again, so chained redirects are followed one hop at a time.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string strRedirection = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // An empty redirect location ends handling without calling the callback.
                    if (strRedirection.Equals(""))
                        return;
                    SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(_device, strRedirection, true);
                    ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetEventTampering)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                // The parsed settings go into _device.Channel rather than the callback, which only
                // carries "Success" or "Fail" with a null payload.
                functionErrorCode = ReadTampering(response, out strResult);
                response.Close();
            }
            catch (WebException wex)
            {
                // Network failures are turned into a device state string by StateChange, and that
                // string is passed to the callback instead of Success or Fail.
                strResult = _device.StateChange(wex.Status, "");
                _callback(_device, strResult, null);
                return;
            }
            if (functionErrorCode.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }
            _callback(_device, strResult, null);
        }
        public void ResponseAttribute(IAsyncResult result)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            String strResult = "";
            string strTampering = null;

            try
            {
                HttpWebRequest request = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
                functionErrorCode = ReadDataAttribute(response, ref strTampering);
                response.Close();
            }
            catch (WebException wex)
            {
                strResult = _device.StateChange(wex.Status, "");
                _callback(_device, strResult, strTampering);
                return;
            }

            // StateChange is called for its effect on the device. Its returned string is replaced
            // by "Success" or "Fail" just below.
            strResult = _device.StateChange(WebExceptionStatus.Success, "");

            if (functionErrorCode.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }
            // strTampering is still null here if no SensitivityLevel range was found or parsing
            // failed.
            _callback(_device, strResult, strTampering);
        }

        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse, ref string strTampering)
        {
            try
            {
                Stream response = httpWebResponse.GetResponseStream();

                // The support flag is cleared before parsing and set again only when a range is
                // found. A reply without one therefore marks the device as unsupported.
                _device.IsSupportTamperingDetection = false;
                foreach (XElement element in XDocument.Load(response).Descendants("parameter"))
                {
                    if (element.Attribute("name").Value.Equals("SensitivityLevel"))
                    {
                        foreach (XElement intElement in element.Elements().Descendants("int"))
                        {
                            // Builds the range from the int element's bounds. For example, min="1"
                            // max="100" gives "1,100", and if several int elements exist, the last
                            // one wins.
                            strTampering = intElement.Attribute("min").Value + "," + intElement.Attribute("max").Value;
                            _device.IsSupportTamperingDetection = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any parse error, such as an element lacking a name, min or max attribute, makes
                // the read return Fail.
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        public void ResponseSetTampering(IAsyncResult result)
        {
            string strResult = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string strRedirection = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (strRedirection.Equals(""))
                        return;
                    SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(_device, strRedirection, true);
                    ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetTampering)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                if (HttpStatusCode.OK == response.StatusCode)
                {
                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    strResult = _device.StateChange(WebExceptionStatus.Success, "");
                    // Only an HTTP 200 whose whole body is exactly "OK" counts as Success. Any
                    // other body, including "OK" followed by a line break, reports Fail.
                    if (reader.ReadToEnd().Equals("OK"))
                    {
                        _callback(_device, "Success", null);
                    }
                    else
                        _callback(_device, "Fail", null);                   
                }
                response.Close();
            }
            catch (WebException wex)
            {
                strResult = _device.StateChange(wex.Status, "");
                _callback(_device, strResult, null);
            }
        }

        private FunctionErrorCode ReadTampering(HttpWebResponse httpWebResponse, out string strResult)
        {
            try
            {
                strResult = "";
                StreamReader strRead = new StreamReader(httpWebResponse.GetResponseStream());
                // Splits the body on CRLF only. A bare LF between lines leaves them joined in one
                // string, and the regex then matches only the first key in it.
                string[] strArray = System.Text.RegularExpressions.Regex.Split(strRead.ReadToEnd(), "\r\n");
                foreach (string str in strArray)
                {
                    // Example: "Channel.0.SensitivityLevel=5" yields channel 0, type
                    // SensitivityLevel and value 5. Because \w+ stops at characters such as spaces
                    // or dots, only the leading word of a value is captured.
                    System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(str, @"Channel\.(\d+)\.(\w+)=(\w+)");
                    if (m.Success)
                    {
                        int channel = int.Parse(m.Groups[1].Value);
                        string Type = m.Groups[2].Value;
                        string Value = m.Groups[3].Value;

                        // Values are stored only when the device already has channels. The channel
                        // number indexes the list directly, so a number past its end throws and
                        // the read ends in Fail.
                        if (_device.Channel.Count > 0)
                            if (_device.Channel[channel] != null)
                            {
                                switch (Type)
                                {
                                    case "Sensitivity":
                                        _device.Channel[channel].Analytics.TamperingDetection.Sensitivity = Value;
                                        break;
                                    case "SensitivityLevel":
                                        // Numeric and boolean keys are parsed strictly. A
                                        // non-numeric level or a value other than True/False, in
                                        // any letter case, throws and ends the read in Fail. Keys
                                        // not listed here are ignored.
                                        _device.Channel[channel].Analytics.TamperingDetection.SensitivityLevel = int.Parse(Value);
                                        break;
                                    case "Duration":
                                        _device.Channel[channel].Analytics.TamperingDetection.Duration = int.Parse(Value);
                                        break;
                                    case "Enable":
                                        _device.Channel[channel].Analytics.TamperingDetection.Enable = bool.Parse(Value);
                                        break;
                                    case "DarknessDetection":
                                        _device.Channel[channel].Analytics.TamperingDetection.DarknessDetection = bool.Parse(Value);
                                        break;
                                    default:
                                        break;
                                }
                            }
                    }
                }
            }
            catch (Exception)
            {
                // strResult is set on both paths, as an out parameter must be. The caller
                // overwrites it with its own Success or Fail text.
                strResult = "Fail";
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }
        /// <summary>
        /// bResult is true only when the 25-second wait expired. A completed request also triggers
        /// this method with false, which does nothing.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
