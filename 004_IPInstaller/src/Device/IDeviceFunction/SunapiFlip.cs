/*
 * Reads, writes and lists a remote device's image flip and rotate settings over the device's HTTP
 * CGI interface, and reports outcomes asynchronously. Each public entry point stores the device,
 * callback and channel in fields, starts a request and registers a 25-second one-shot thread-pool
 * wait on it. The matching response handler, or Timeout, later reads those fields and calls the
 * callback with a state string. Two of the response handlers follow 301/302 redirects by sending a
 * new request to the same handler. The view handler parses Channel.N.Key=Value lines into the
 * device model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiFlip : ISunapiFlip
    {
        /// <summary>
        /// Entry points store these fields because the response handlers and Timeout run later on
        /// thread-pool threads and have no other way to reach them. A later entry call on the same
        /// instance replaces them.
        /// </summary>
        RemoteDevice _device = null; 
        DelegateCallback3RemoteDeviceAndStringAndObject _callback = null;
        int channelNumber = 0;

        /// <summary>
        /// Builds the set query only from the fields of flipInfo that have values. Success here
        /// means only that BeginGetResponse did not throw; the device's answer reaches the callback
        /// through ResponseSetFlip or Timeout.
        /// </summary>
        public FunctionErrorCode SetFlip(RemoteDevice device, FlipInfo flipInfo, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            this.channelNumber = channelNumber;
            string actionStr = "";         
            SunapiWebRequest request;

            // Support is indexed by channel, so channelNumber must be a valid index there. With
            // unified flip, only MirrorEnable is sent, as VerticalFlipEnable, and FlipEnable and
            // Rotate are ignored.
            if(_device.Attributes.Image.Support[this.channelNumber].UnifiedFlip == true)
            {
                if (flipInfo.MirrorEnable.HasValue)
                {
                    string mirrorEnable = flipInfo.MirrorEnable.Value ? "True" : "False";
                    actionStr += "&VerticalFlipEnable=" + mirrorEnable;
                }
            }
            else
            {
                // Example: FlipEnable true, MirrorEnable false, Rotate r and channel 1 give
                // action=set&VerticalFlipEnable=True&HorizontalFlipEnable=False&Rotate=r&Channel=1.
                // With no values set, only action=set&Channel=1 is sent.
                if (flipInfo.FlipEnable.HasValue)
                {
                    string flipEnable = flipInfo.FlipEnable.Value ? "True" : "False";
                    actionStr += "&VerticalFlipEnable=" + flipEnable;
                }

                if (flipInfo.MirrorEnable.HasValue)
                {
                    string mirrorEnable = flipInfo.MirrorEnable.Value ? "True" : "False";
                    actionStr += "&HorizontalFlipEnable=" + mirrorEnable;
                }

                if (!string.IsNullOrEmpty(flipInfo.Rotate))
                {
                    actionStr += "&Rotate=" + flipInfo.Rotate;
                }
            }
  
            request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=flip&action=set" + actionStr 
                                                + "&Channel=" + channelNumber.ToString(), false);
            try
            {
                // If the response's wait handle is not signalled within 25000 ms, Timeout receives
                // true and reports Timeout NotConnect. If it is signalled in time, Timeout
                // receives false and does nothing, and ResponseSetFlip does the reporting.
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetFlip)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException thrown while starting the request becomes LoginFail; other
                // exceptions propagate to the caller.
                ret = FunctionErrorCode.LoginFail;

                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Stores the channel for ReadFlipRotate, although the view query itself names no channel.
        /// The private GetFlip result is not passed on, so outcomes arrive only through the
        /// callback.
        /// </summary>
        public FunctionErrorCode GetFlip(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback; 
            this.channelNumber = channelNumber; 

            GetFlip(device);

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Leaves channelNumber untouched. The allowed Rotate values come back as the list in the
        /// callback's third argument.
        /// </summary>
        public FunctionErrorCode GetAttributeFlip(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return GetAttribute(device);
        }

        private FunctionErrorCode GetFlip(RemoteDevice device)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=flip&action=view", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetVideoSourceFlip)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                ret = FunctionErrorCode.LoginFail;

                return ret;
            }

            return ret;
        }

        private FunctionErrorCode GetAttribute(RemoteDevice device)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/image/flip/set/Rotate", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseAttribute)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                ret = FunctionErrorCode.LoginFail;

                return ret;
            }

            return ret;
        }


        public void ResponseGetVideoSourceFlip(IAsyncResult result)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;
            string strState = "";

            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // A 301 or 302 is followed by a new request to the Location value, built with the
                // redirect flag and handled by this same method, so the callback fires at the end
                // of the chain. An empty Location ends the chain without any callback.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode) // 301
                {
                    string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);

                    httpWebResponse.Close();

                    if (strLocation.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(_device, strLocation, true);

                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetVideoSourceFlip)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);

                    return;
                }
                else
                {
                    ret = ReadFlipRotate(httpWebResponse);

                    httpWebResponse.Close();
                }
            }
            catch (WebException ex)
            {
                // Transport failures are turned into a state string by the device and reported
                // with no data.
                strState = _device.StateChange(ex.Status, "");

                _callback(_device, strState, null);

                return;
            }

            // StateChange is still called for its effect on the device, but the string it returns
            // is replaced by Success or Fail from parsing.
            strState = _device.StateChange(WebExceptionStatus.Success, "");

            if (ret.Equals(FunctionErrorCode.Success))
            {
                strState = "Success";
            }
            else
            {
                strState = "Fail";
            }

            _callback(_device, strState, null);
        }

        /// <summary>
        /// This handler does not check for redirects. The list goes to the callback even on
        /// failure, so it may be empty or hold only the entries read before an error.
        /// </summary>
        public void ResponseAttribute(IAsyncResult result)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;
            string strState = "";

            List<string> list = new List<string>();

            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                ret = ReadDataAttribute(httpWebResponse, list);

                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                strState = _device.StateChange(ex.Status, "");

                _callback(_device, strState, list);

                return;
            }

            strState = _device.StateChange(WebExceptionStatus.Success, "");

            if (ret.Equals(FunctionErrorCode.Success))
            {
                strState = "Success";
            }
            else
            {
                strState = "Fail";
            }

            _callback(_device, strState, list);
        }

        /// <summary>
        /// Collects the value attribute of every entry element beneath the children of each
        /// parameter element. Any exception, such as an entry without a value attribute or a body
        /// that is not XML, yields Fail, and entries added earlier stay in the list.
        /// </summary>
        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse, List<string> hallwayModeList)
        {
            try
            {
                var xdoc = XDocument.Load(httpWebResponse.GetResponseStream());
                var responseList = from cgiResult in xdoc.Descendants("parameter")
                                   select cgiResult;

                foreach (XElement response in responseList)
                {
                    var list = response.Elements().Descendants("entry");

                    foreach (var item in list)
                    {
                        hallwayModeList.Add(item.Attribute("value").Value);
                    }
                }
            }
            catch (Exception)
            {

                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        public void ResponseSetFlip(IAsyncResult result)
        {

            string strState = "";

            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;


                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode) // 301
                {
                    string strLocation = DataDefine.GetRedirectLocation(httpWebResponse);

                    httpWebResponse.Close();

                    if (strLocation.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(_device, strLocation, true);

                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetFlip)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                }
                else
                {
                    // Only a 200 reply is reported, and success needs a body of exactly OK, with
                    // no trailing newline. Other non-redirect status codes close the response
                    // without calling the callback.
                    if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                    {

                        StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                        strState = _device.StateChange(WebExceptionStatus.Success, "");

                        if (streamReader.ReadToEnd().Equals("OK"))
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
            }
            catch (WebException ex)
            {
                strState = _device.StateChange(ex.Status, "");

                _callback(_device, strState, null);
            }
        }

        /// <summary>
        /// Splits the body on CRLF and matches each line against Channel.N.Key=Value. For example,
        /// Channel.0.HorizontalFlipEnable=True sets channel 0's horizontal flag. Lines that do not
        /// match and unknown keys are skipped.
        /// </summary>
        private FunctionErrorCode ReadFlipRotate(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                string strResopnseBody = streamReader.ReadToEnd();

                const string channelPattern = @"Channel\.(\d+)\.(\w+)=(\w+)";

                string[] lines = Regex.Split(strResopnseBody, "\r\n");

                foreach (string line in lines)
                {
                    Match channelMatch = Regex.Match(line, channelPattern);

                    if (channelMatch.Success)
                    {
                        int channel = int.Parse(channelMatch.Groups[1].Value);
                        string strKey = channelMatch.Groups[2].Value;
                        string strValue = channelMatch.Groups[3].Value;

                        // With SupportSunapi set, values go to the per-channel video setup, and a
                        // null channel entry is skipped. Otherwise every channel's lines write the
                        // same ProfileData fields, so the last matching line wins.
                        if (_device.SupportSunapi)
                        {
                            if (_device.Channel.Count > 0 && _device.Channel[channel] != null)
                            {
                                switch (strKey)
                                {
                                    case "HorizontalFlipEnable":
                                        // bool.Parse accepts True or False in any letter case. Any
                                        // other value throws and turns the whole read into Fail,
                                        // while lines already applied stay applied.
                                        _device.Channel[channel].VideoSetup.Flip.HorizontalFlipEnable = bool.Parse(strValue);
                                        break;
                                    case "VerticalFlipEnable":
                                        _device.Channel[channel].VideoSetup.Flip.VerticalFlipEnable = bool.Parse(strValue);
                                        break;
                                    case "Rotate":
                                        _device.Channel[channel].VideoSetup.Flip.Rotate = strValue;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            switch (strKey)
                            {
                                case "HorizontalFlipEnable":
                                    _device.ProfileData.HorizontalFlipEnable = bool.Parse(strValue);
                                    break;
                                case "VerticalFlipEnable":
                                    _device.ProfileData.VerticalFlipEnable = bool.Parse(strValue);
                                    break;
                                case "Rotate":
                                    _device.ProfileData.Rotate = strValue;
                                    break;
                            }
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
        /// bResult is true only when the 25-second wait expired before the request's handle was
        /// signalled.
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
