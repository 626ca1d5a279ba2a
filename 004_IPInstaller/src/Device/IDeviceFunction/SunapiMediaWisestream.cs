/*
 * Reads and changes a device's per-channel WiseStream settings through /stw-cgi/media.cgi, and
 * reads the list of supported modes from attributes.cgi. Each public entry stores the device and
 * callback in instance fields that the response handlers and Timeout read. It then starts a
 * request with a 25-second wait whose state is the request itself, so Timeout can abort it. The
 * response handlers follow 301 and 302 redirects back into themselves and parse text or XML into
 * the device or a mode list. They report "Success", "Fail", a StateChange text, or "Timeout
 * NotConnect", and a RequestCanceled error is dropped without a callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class SunapiMediaWisestream : ISunapiMediaWisestream
    {
        // Device클래스 유저가 알고 싶은 정보들을 가지고 있습니다.
        private RemoteDevice _device;

        // 콜백함수입니다.
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        private int channelNumber = 0;

        /// <summary>
        /// Returns GetAttribute's start result; the mode list arrives later as the callback's third
        /// argument.
        /// </summary>
        public FunctionErrorCode GetAttributeWisestream(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            
            return GetAttribute(device);
        }

        /// <summary>
        /// channelNumber is stored, but the view request asks for all channels, and ReadWisestream
        /// fills every channel the reply lists. This method returns Success whatever
        /// GetWisestream's start result was.
        /// </summary>
        public FunctionErrorCode GetWisestream(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
          
            _device = device;
            _callback = callback;
            this.channelNumber = channelNumber;
            GetWisestream(device);
            return FunctionErrorCode.Success;
        }

        public FunctionErrorCode SetWisestream(RemoteDevice device, int channelNumber, object arg,
                                      DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var result = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            this.channelNumber = channelNumber;

            var parameter = "";
            var wiseStream2Value = arg as WiseStreamData;

            // When arg is not a WiseStreamData, no request is sent and no callback follows, and
            // Success is returned.
            if (wiseStream2Value != null)
            {
                if (!string.IsNullOrEmpty(wiseStream2Value.Mode))
                {
                    // Example: Mode "Off" with AISupportEnable true gives
                    // "&Mode=Off&AISupportEnable=True", since a bool formats as "True" or "False".
                    // "&Channel=0" is then appended for channel 0.
                    parameter += "&Mode=" + wiseStream2Value.Mode;
                }
                if (wiseStream2Value.AISupportEnable.HasValue)
                {
                    // true / false
                     parameter += String.Format("&AISupportEnable={0}", wiseStream2Value.AISupportEnable.Value);
                }

                var webRequest = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=wisestream&action=set" + parameter + "&Channel=" + channelNumber, false);
                try
                {
                    // Passing webRequest as the wait's state is what lets Timeout abort this
                    // request.
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(ResponseSetWisestream).AsyncWaitHandle, Timeout, webRequest, TimeSpan.FromSeconds(25), true);
                }
                catch (WebException)
                {
                    result = FunctionErrorCode.LoginFail;
                    return result;
                }
            }

            return result;
        }


        private FunctionErrorCode GetAttribute(RemoteDevice device)
        {
            var result = FunctionErrorCode.Success;
            var webRequest = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/media/wisestream", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(ResponseAttribute).AsyncWaitHandle, Timeout, webRequest, TimeSpan.FromSeconds(25), true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }

        private FunctionErrorCode GetWisestream(RemoteDevice device)
        {
            var result = FunctionErrorCode.Success;
            var webRequest = new SunapiWebRequest(device, "/stw-cgi/media.cgi?msubmenu=wisestream&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(ResponseGetMediaWisestream).AsyncWaitHandle, Timeout, webRequest, TimeSpan.FromSeconds(25), true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }


        public void ResponseGetMediaWisestream(IAsyncResult result)
        {
            var errCode = "";
            try
            {
                var httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    //eg.)  Location: http://192.168.31.210/stw-cgi/media.cgi?msubmenu=wisestream&action=view
                    var redirectDestination = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (redirectDestination.Equals(""))
                    {
                        return;
                    }
                    var sunapiWebReq = new SunapiWebRequest(_device, redirectDestination, true);
                    ThreadPool.RegisterWaitForSingleObject(sunapiWebReq.BeginGetResponse(ResponseGetMediaWisestream).AsyncWaitHandle, Timeout, sunapiWebReq, TimeSpan.FromSeconds(25), true);
                    return;
                }

                // Success here only means the text was parsed; the status text is then derived
                // from StateChange and mapped below.
                var wireToEndResult = ReadWisestream(httpWebResponse);

                if (wireToEndResult.Equals(FunctionErrorCode.Success))
                {
                    errCode = _device.StateChange(WebExceptionStatus.Success, "");
                }
                httpWebResponse.Close();

            }
            catch (WebException e)
            {
                // A RequestCanceled error returns without a callback; Timeout, which aborts
                // requests, makes its own report.
                if (e.Status == WebExceptionStatus.RequestCanceled) return;
                errCode = _device.StateChange(e.Status, "");
                _callback.Invoke(_device, errCode, null);
                return;
            }

            // Trace: a failed parse leaves errCode "" and reports "Fail". A successful parse
            // reports "Success" when StateChange returned a non-empty text, and "Fail" otherwise.
            if (errCode == "") errCode = "Fail";
            else errCode = "Success";

            _callback.Invoke(_device, errCode, null);
        }

        public void ResponseAttribute(IAsyncResult result)
        {
            var functionResult = FunctionErrorCode.Success;
            var errCode = "";
            var wisestreamList = new List<string>();

            try
            {
                var httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var redirectDestination = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (redirectDestination.Equals(""))
                    {
                        // An empty Location ends the call here with no callback.
                        return;
                    }
                    var sunapiWebReq = new SunapiWebRequest(_device, redirectDestination, true);
                    ThreadPool.RegisterWaitForSingleObject(sunapiWebReq.BeginGetResponse(ResponseAttribute).AsyncWaitHandle, Timeout, sunapiWebReq, TimeSpan.FromSeconds(25), true);
                    return;
                }

                functionResult = ReadDataAttribute(httpWebResponse, wisestreamList);

                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.RequestCanceled) return;
                errCode = _device.StateChange(e.Status, "");
                // The error report still passes the list, which is empty because parsing has not
                // run on this path.
                _callback.Invoke(_device, errCode, wisestreamList);
                return;
            }

            // The device state is set to success whenever a reply was read, even if parsing
            // failed. The text returned is then replaced by "Success" or "Fail".
            errCode = _device.StateChange(WebExceptionStatus.Success, "");
            if (functionResult.Equals(FunctionErrorCode.Success))
                errCode = "Success";
            else
                errCode = "Fail";

            
            _callback.Invoke(_device, errCode, wisestreamList);
        }

        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse, List<string> wisestreamList)
        {
            try
            {
                var xDocument = XDocument.Load(httpWebResponse.GetResponseStream());
                // Every parameter named "mode", in any letter case, contributes the value of each
                // entry below it in document order; for example, entries Off, Low and Medium give
                // [Off, Low, Medium]. A missing name or value attribute returns Fail, and the
                // entries added before it stay in the list.
                foreach (var param in xDocument.Descendants("parameter"))
                {
                    if (param.Attribute("name").Value.ToLower().Equals("mode"))
                    {
                        foreach (var mode in param.Elements().Descendants("entry"))
                        {
                            wisestreamList.Add(mode.Attribute("value").Value);
                        }
                    }
                
                }
            }
            catch (Exception e)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        public void ResponseSetWisestream(IAsyncResult result)
        {
            var errCode = "";
            try
            {
                var httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    //eg.)  Location: http://192.168.31.210/stw-cgi/media.cgi?msubmenu=wisestream&action=set&Mode=Off&Channel=0
                    var redirectDestination = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (redirectDestination.Equals(""))
                    {
                        return;
                    }
                    var sunapiWebReq = new SunapiWebRequest(_device, redirectDestination, true);
                    ThreadPool.RegisterWaitForSingleObject(sunapiWebReq.BeginGetResponse(ResponseSetWisestream).AsyncWaitHandle, Timeout, sunapiWebReq, TimeSpan.FromSeconds(25), true);
                    return;
                }

                // Only a 200 reply produces a report; any other status that is not a redirect
                // closes the response without a callback. The body must be exactly "OK" for
                // "Success".
                if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                {
                    var readToEndResult = new StreamReader(httpWebResponse.GetResponseStream());
                    errCode = _device.StateChange(WebExceptionStatus.Success, "");
                    if (readToEndResult.ReadToEnd().Equals("OK"))
                    {
                        _callback.Invoke(_device, "Success", null);
                    }
                    else
                    {
                        _callback.Invoke(_device, "Fail", null);
                    }
                }
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                if (e.Status == WebExceptionStatus.RequestCanceled) return;
                errCode = _device.StateChange(e.Status, "");
                _callback.Invoke(_device, errCode, null);
            }
        }

        private FunctionErrorCode ReadWisestream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var readToEndResult = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                var legacyParseResults = Regex.Split(readToEndResult, "\r\n");

                // A line such as "Channel.0.Mode=Off" sets Channel[0].WiseStream.Mode to "Off".
                // "Channel.1.AISupportEnable=True" sets channel 1's flag to true through
                // Boolean.Parse.
                Regex regex = new Regex(@"Channel[.](?<channel>\w+)[.]Mode=(?<mode>\w+)");
                Regex regex2 = new Regex(@"Channel[.](?<channel>\w+)[.]AISupportEnable=(?<enable>\w+)");

                foreach (var line in legacyParseResults)
                {
                    var matches = regex.Match(line);
                    if (matches.Success)
                    {
                        // \w+ also matches letters, so any of these throws and the whole read
                        // returns Fail: a non-numeric channel, an index outside Channel, or a flag
                        // that is not true or false text. Channels set from earlier lines keep
                        // their new values.
                        int iCh = int.Parse(matches.Result("${channel}"));
                        _device.Channel[iCh].WiseStream.Mode = matches.Result("${mode}");
                    }

                    var matches2 = regex2.Match(line);
                    if (matches2.Success)
                    {
                        int iChCh = int.Parse(matches2.Result("${channel}"));
                        _device.Channel[iChCh].WiseStream.AISupportEnable = Boolean.Parse(matches2.Result("${enable}"));
                    }
                }

            }
            catch (Exception e)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// On expiry, the request held in the wait's state is aborted and "Timeout NotConnect" is
        /// reported; the device state is not changed here.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                var request = obj as SunapiWebRequest;
                if (request != null) request.Abort();
                _callback.Invoke(_device, "Timeout NotConnect", null);
            }
        }
    }
}
