/*
 * Reads and changes a device's defocus-detection settings through HTTP CGI requests. An attribute
 * query learns whether detection is supported and the allowed sensitivity range, a view request
 * copies each channel's current values into the device model, and set requests write new values.
 * Every public method stores the device, callback and channel in this instance's fields before
 * starting an asynchronous request, then returns at once. The handlers read those fields on a
 * thread-pool thread when the response or the 25-second timeout arrives. Results reach the caller
 * only through the callback, as "Success", "Fail", a StateChange status string or "Timeout
 * NotConnect", with the sensitivity range as the third argument after an attribute query.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class SunapiEventSourceDefocus : ISunapiEventDefocus
    {
        /// <summary>
        /// Shared by every call on this instance: each entry point overwrites these fields, and a
        /// handler reads whatever they hold when its response arrives.
        /// </summary>
        private RemoteDevice _device = null;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback = null;
        private int _channelNumber;
        /// <summary>
        /// Last "min,max" sensitivity range built by ReadDataAttribute. It is reset to null at the
        /// start of each parse, so it stays null when the reply has no usable Sensitivity range.
        /// </summary>
        private string _defocusRange = null;

        /// <summary>
        /// The fields are set first because ResponseAttribute and Timeout read them on another
        /// thread; LoginFail is returned only if starting the request throws a WebException.
        /// </summary>
        public FunctionErrorCode GetAttributeDefocus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return GetAttribute(device);
        }

        public FunctionErrorCode GetDefocus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            // This resolves to the private single-argument overload, not to this method, and
            // starts the view request.
            GetDefocus(device);
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Only fields that have a value are sent. Example: channel 2 with Enable true,
        /// SensitivityLevel 5, and Duration and AutoSimpleFocus null gives
        /// "&amp;Channel=2&amp;Enable=True&amp;Sensitivity=5"; with every field null, only the
        /// channel is sent.
        /// </summary>
        public FunctionErrorCode SetDefocus(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string strSet = null;
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;


            strSet = "&Channel=" + _channelNumber.ToString();

            if (detectionData.Enable.HasValue)
            {
                strSet += "&Enable=" + (detectionData.Enable.Value ? "True" : "False");
            }

            if (detectionData.SensitivityLevel.HasValue)
            {
                strSet += "&Sensitivity=" + detectionData.SensitivityLevel.ToString();
            }

            if (detectionData.Duration.HasValue)
            {
                strSet += "&Duration=" + detectionData.Duration.ToString();
            }

            if (detectionData.AutoSimpleFocus.HasValue)
            {
                strSet += "&AutoSimpleFocus=" + (detectionData.AutoSimpleFocus.Value ? "True" : "False");
            }

            string requestPath = "/stw-cgi/eventsources.cgi?msubmenu=defocusdetection&action=set" + strSet;

            SunapiWebRequest webRequest = new SunapiWebRequest(device, requestPath);

            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(
                        new AsyncCallback(ResponseSetDefocus)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException we) 
            {
                functionResult = FunctionErrorCode.LoginFail;
                return functionResult;
            }

            return functionResult;
        }
        /// <summary>
        /// arg is told apart by its text: "True" or "False" (as from a bool) sets Enable, and
        /// anything else is sent as Sensitivity, so 7 on channel 0 gives
        /// "&amp;Channel=0&amp;Sensitivity=7". arg must not be null, since ToString is called on it
        /// before any request.
        /// </summary>
        public FunctionErrorCode SetDefocus(RemoteDevice device, Object arg, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string strSet = null;
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;

            string strTest = arg.ToString();
            if ((strTest == "True" || strTest == "False"))
            {
                strSet = "&Channel=" + _channelNumber.ToString() + "&Enable=" + arg.ToString();
            }
            else
            {
                strSet = "&Channel=" + _channelNumber.ToString() + "&Sensitivity=" + arg.ToString();
            }

            string requestPath = "/stw-cgi/eventsources.cgi?msubmenu=defocusdetection&action=set" + strSet;

            SunapiWebRequest webRequest = new SunapiWebRequest(device, requestPath);

            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(
                        new AsyncCallback(ResponseSetDefocus)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException we)
            {
                functionResult = FunctionErrorCode.LoginFail;
                return functionResult;
            }

            return functionResult;
        }
        /// <summary>
        /// Queries the defocus-detection attribute document, which ResponseAttribute passes to
        /// ReadDataAttribute.
        /// </summary>
        private FunctionErrorCode GetAttribute(RemoteDevice device)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string requestPath = "/stw-cgi/attributes.cgi/eventsources/defocusdetection";

            SunapiWebRequest webRequest = new SunapiWebRequest(device, requestPath);

            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(
                        new AsyncCallback(ResponseAttribute)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException we)
            {
                functionResult = FunctionErrorCode.LoginFail;
                return functionResult;
            }

            return functionResult;
        }

        /// <summary>
        /// The view reply is read as text lines, which ReadDefocus copies into the device's channel
        /// objects.
        /// </summary>
        private FunctionErrorCode GetDefocus(RemoteDevice device)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string requestPath = "/stw-cgi/eventsources.cgi?msubmenu=defocusdetection&action=view";

            SunapiWebRequest webRequest = new SunapiWebRequest(device, requestPath);

            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(
                        new AsyncCallback(ResponseGetEventDefocus)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException we)
            {
                functionResult = FunctionErrorCode.LoginFail;
                return functionResult;
            }
            return functionResult;
        }


        /// <summary>
        /// Completion handler for the view request. Unlike the attribute and set handlers, it does
        /// not call StateChange on success; it reports "Success" or "Fail" from ReadDefocus and
        /// passes null as the third argument.
        /// </summary>
        public void ResponseGetEventDefocus(IAsyncResult result)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string strErrmsg = "";
            try
            {
                HttpWebResponse httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectURL = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectURL.Equals(""))
                        return;

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, redirectURL, true);

                    System.Threading.ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(
                            new AsyncCallback(ResponseGetEventDefocus)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                // ReadDefocus consumes the response stream, so it must run before Close.
                functionResult = ReadDefocus(httpWebResponse, out strErrmsg);
                httpWebResponse.Close();
            }
            catch (WebException webEx)
            {
                strErrmsg = _device.StateChange(webEx.Status, "");
                _callback(_device, strErrmsg, null);
                return;
            }

            if (functionResult.Equals(FunctionErrorCode.Success))
            {
                strErrmsg = "Success";
            }
            else
            {
                strErrmsg = "Fail";
            }

            _callback(_device, strErrmsg, null);
        }

        /// <summary>
        /// Completion handler for the attribute query. Besides the Success or Fail message, it
        /// hands the callback the sensitivity range as the third argument, which is null when the
        /// reply held none.
        /// </summary>
        public void ResponseAttribute(IAsyncResult result)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string strErrmsg = "";
            // Receives the min,max string that ReadDataAttribute stores in _defocusRange.
            string strDefocus = null;
            try
            {
                HttpWebResponse httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectURL = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectURL.Equals(""))
                        return;

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, redirectURL, true);

                    System.Threading.ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(
                            new AsyncCallback(ResponseAttribute)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                functionResult = ReadDataAttribute(httpWebResponse, strDefocus);
                // The range is read back from the field because ReadDataAttribute receives
                // strDefocus by value and cannot change this local.
                strDefocus = _defocusRange;
                httpWebResponse.Close();
            }
            catch (WebException webEx)
            {
                strErrmsg = _device.StateChange(webEx.Status, "");
                _callback(_device, strErrmsg, strDefocus);
                return;
            }

            strErrmsg = _device.StateChange(WebExceptionStatus.Success, "");

            if (functionResult.Equals(FunctionErrorCode.Success))
            {
                strErrmsg = "Success";
            }
            else
            {
                strErrmsg = "Fail";
            }

            _callback(_device, strErrmsg, strDefocus);
        }

        /// <summary>
        /// IsSupportDefocusDetection becomes true only when a parameter named Sensitivity has an
        /// int element nested below one of its child elements. An int directly under the parameter
        /// is not found, since the search starts from the children's descendants. A parse error, a
        /// parameter without a name, or an int without min or max returns Fail, leaving whatever
        /// was set before it.
        /// </summary>
        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse, string strDefocus)
        {
            try
            {
                System.IO.Stream stream = httpWebResponse.GetResponseStream();

                _device.IsSupportDefocusDetection = false;
                _defocusRange = null;

                foreach (XElement xElement in XDocument.Load(stream).Descendants("parameter"))
                {
                    if (xElement.Attribute("name").Value.Equals("Sensitivity"))
                    {
                        foreach (XElement xElementParam in xElement.Elements().Descendants("int"))
                        {
                            // Builds "min,max", for example "1,10". The last int found wins, and
                            // the string is kept in _defocusRange for the caller.
                            strDefocus = xElementParam.Attribute("min").Value + "," + xElementParam.Attribute("max").Value;
                            _defocusRange = strDefocus;
                            _device.IsSupportDefocusDetection = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }


        /// <summary>
        /// Completion handler for both SetDefocus overloads: a 200 reply whose body is exactly "OK"
        /// reports "Success", any other body reports "Fail", and statuses other than 301, 302 and
        /// 200 make no callback.
        /// </summary>
        public void ResponseSetDefocus(IAsyncResult result)
        {
            string strErrmsg = "";

            try 
            {
                HttpWebResponse httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectURL = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectURL.Equals(""))
                        return;

                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, redirectURL, true);

                    System.Threading.ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(
                            new AsyncCallback(ResponseSetDefocus)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                else if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                {
                    StreamReader stream = new StreamReader(httpWebResponse.GetResponseStream());
                    strErrmsg = _device.StateChange(WebExceptionStatus.Success, "");

                    if (stream.ReadToEnd().Equals("OK"))
                    {
                        _callback(_device, "Success", null);
                    }
                    else
                    {
                        _callback(_device, "Fail", null);
                    }
                }
                httpWebResponse.Close();
            }
            catch (WebException webEx)
            {
                strErrmsg = _device.StateChange(webEx.Status, "");
                _callback(_device, strErrmsg, null);
            }
        }

        /// <summary>
        /// Splits the body on CRLF and matches each line against Channel.N.Name=Value. Example:
        /// "Channel.0.Sensitivity=5" sets channel 0's defocus Sensitivity to 5. Lines that do not
        /// match, and names other than the four handled, are ignored. If the lines end in a bare
        /// newline, the whole body is one line and only its first match is applied.
        /// </summary>
        private FunctionErrorCode ReadDefocus(HttpWebResponse httpWebResponse, out string strResult)
        {
            try
            {
                strResult = "";

                var stream = new StreamReader(httpWebResponse.GetResponseStream());
                string results = stream.ReadToEnd();

                string[] line = Regex.Split(results, "\r\n");

                foreach (string param in line)
                {
                    Match m = Regex.Match(param, @"Channel\.(\d+)\.(\w+)=(\w+)");

                    if (m.Success)
                    {
                        int channelIndex = int.Parse(m.Groups[1].Value);
                        string parameter = m.Groups[2].Value;
                        string value = m.Groups[3].Value;

                        // Nothing is applied when the device has no channels. An exception from
                        // any line returns Fail, with earlier lines already applied; for example,
                        // "Channel.0.Enable=On" makes bool.Parse throw.
                        if (_device.Channel.Count > 0 && _device.Channel[channelIndex] != null)
                        {
                            switch (parameter)
                            {
                                case "Sensitivity": _device.Channel[channelIndex].Analytics.DefocusDetection.Sensitivity = int.Parse(value); break;
                                case "Enable": _device.Channel[channelIndex].Analytics.DefocusDetection.Enable = bool.Parse(value); break;
                                case "Duration": _device.Channel[channelIndex].Analytics.DefocusDetection.Duration = int.Parse(value); break;
                                case "AutoSimpleFocus": _device.Channel[channelIndex].Analytics.DefocusDetection.AutoSimpleFocus = bool.Parse(value); break;
                            }
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                strResult = "Fail";
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }




        /// <summary>
        /// Reports "Timeout NotConnect" only when the 25 s wait ran out; a signaled wait leaves
        /// reporting to the response handler.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
                _callback.Invoke(_device, "Timeout NotConnect", null);
        }
    }
}
