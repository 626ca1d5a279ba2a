/*
 * Reads a camera's focus, zoom and focus-mode options and sends focus or zoom control commands
 * over SUNAPI HTTP requests. Each public method stores the device and callback in fields and
 * starts an asynchronous request with a 25-second thread-pool wait. For attribute reads,
 * ResponseGetAttribute follows redirects, parses the image attribute XML into the device's
 * FocusRange, ZoomRange and FocusMode lists, and then calls the callback with a device state
 * string. For focus and zoom commands, ResponseGet follows redirects and reads the OK/NG reply;
 * the callback is called only by Timeout.
 */
using IP_Installer.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiFocusSetup : ISunapiFocus
    {
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        int _channel;
        /// <summary>
        /// The returned code only covers starting the request. The option lists are filled later by
        /// ResponseGetAttribute before the callback runs.
        /// </summary>
        public FunctionErrorCode GetAttributeFocusSetup(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return this.GetFocusSetupAttribute(device);
        }
        /// <summary>
        /// Sends a focus value for one channel. The reply's OK/NG result is not passed to the
        /// callback.
        /// </summary>
        public FunctionErrorCode SetCameraFocus(RemoteDevice device, int channelNumber, int value, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channel = channelNumber;
            return this.FocusControl(device, channelNumber, value);
        }
        public FunctionErrorCode SetCameraZoom(RemoteDevice device, int channelNumber, int value, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channel = channelNumber;
            return this.ZoomControl(device, channelNumber, value);
        }
        private FunctionErrorCode GetFocusSetupAttribute(RemoteDevice device)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            string url;

            // A device without SupportSunapi gets a null path here, and the request is still built
            // with it.
            if (device.SupportSunapi)
                url = "/stw-cgi/attributes.cgi/image";
            else
                url = null;
            SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetAttribute)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }
            return functionErrorCode;
        }
        private FunctionErrorCode FocusControl(RemoteDevice device, int channelNumber, int value)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            string url;
            if (device.SupportSunapi)
                url = "/stw-cgi/image.cgi?msubmenu=focus&action=control&Focus=" + value.ToString() + "&Channel=" + channelNumber.ToString();
            else
                url = null;
            SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGet)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }
            return functionErrorCode;
        }
        private FunctionErrorCode ZoomControl(RemoteDevice device, int channelNumber, int value)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            string url;

            if (device.SupportSunapi)
                url = "/stw-cgi/image.cgi?msubmenu=focus&action=control&Zoom=" + value.ToString() + "&Channel=" + channelNumber.ToString();
            else
                url = null;
            SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGet)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }
            return functionErrorCode;
        }
        public void ResponseGet(IAsyncResult result)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
                // Redirects are reissued to the Location target with this same handler, so a chain
                // is followed one hop at a time.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string strRedirection = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (strRedirection.Equals(""))
                        return;
                    SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(_device, strRedirection, true);
                    ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGet)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                // The OK/NG code from ReadDataStream is not used. A WebException below only
                // updates device state through StateChange.
                ReadDataStream(response);
                response.Close();
            }
            catch (WebException wex)
            {
                string strResult = _device.StateChange(wex.Status, "");
                return;
            }
        }
        public void ResponseGetAttribute(IAsyncResult result)
        {
            string strResult = "";
            // Marks that a new request has taken over, so the finally block does not report this
            // first response as complete.
            bool redirected = false;
            WebExceptionStatus status = WebExceptionStatus.Success;
          
            try
            {
                HttpWebRequest request = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = request.EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string strRedirection = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // An empty location returns with redirected still false. The finally block
                    // then reports the Success state.
                    if (strRedirection.Equals(""))
                        return;
                    SunapiWebRequest _sunapiWebRequest = new SunapiWebRequest(_device, strRedirection, true);
                    ThreadPool.RegisterWaitForSingleObject(_sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetAttribute)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    redirected = true;
                    return;
                }
                ReadAttribute(response);
                response.Close();
                return;
            }
            catch (Exception wex)
            {
                Console.WriteLine(wex.Message.ToString());
                // Only a WebException changes the status. XML errors rethrown by ReadAttribute
                // leave it at Success.
                if (wex is WebException) status = ((WebException)wex).Status;
                return;
            }
            finally
            {
                // Runs on every exit except a followed redirect, so each attribute request calls
                // the callback once, from the last hop.
                if (!redirected)
                {
                    strResult = _device.StateChange(status, "");
                    _callback(_device, strResult, null);
                }
            }
        }

        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader strRead = new StreamReader(httpWebResponse.GetResponseStream());
                string[] strArray = System.Text.RegularExpressions.Regex.Split(strRead.ReadToEnd(), "\r\n");
                foreach (string str in strArray)
                {
                    // Returns at the first line that is exactly OK or NG. A body with neither also
                    // counts as Success.
                    if (str.Equals("OK"))
                    {
                        return FunctionErrorCode.Success;
                    }
                    else if (str.Equals("NG"))
                    {
                        return FunctionErrorCode.Fail;
                    }
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }
        private void ReadAttribute(HttpWebResponse httpWebResponse)
        {
            try
            {
                Stream response = httpWebResponse.GetResponseStream();
                XDocument docxml = XDocument.Load(response);
                if (docxml.Root != null)
                {
                    // Only direct submenu children of the root are checked, and only the one named
                    // focus is parsed.
                    foreach (XElement element in docxml.Root.Elements("submenu"))
                    {
                        // A submenu without a name attribute throws here. The error is rethrown to
                        // ResponseGetAttribute.
                        if (element.Attribute("name").Value == "focus")
                        {
                            GetFocusSetupAttribute(element);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                // Rethrowing with "throw e" resets the stack trace. The response handler catches
                // it after the finally callback has run.
                throw e;
            }
        }
        private void GetFocusSetupAttribute(XElement rootElement)
        {
            foreach (XElement element in rootElement.Elements())
            {
                // Only the control group is read. Its Focus, Zoom and Mode parameters map to
                // FocusRange, ZoomRange and FocusMode; other names are ignored.
                if (element.Attribute("name").Value.Equals("control"))
                {
                    foreach (XElement subelement in element.Elements())
                    {
                        string strName = subelement.Attribute("name").Value;
                        switch (strName)
                        {
                            case "Focus":
                                IEnumerable<XElement> elementFocus = subelement.Elements().Descendants("entry");
                                // Each list is replaced by a new one before filling, so repeated
                                // reads do not add to earlier values. For example, three entry
                                // elements give a list of three value strings in document order.
                                _device.FocusRange = new List<string>();
                                foreach (XElement entryelement in elementFocus)
                                {
                                    _device.FocusRange.Add(entryelement.Attribute("value").Value);
                                }
                                break;
                            case "Zoom":
                                IEnumerable<XElement> elementZoom = subelement.Elements().Descendants("entry");
                                _device.ZoomRange = new List<string>();
                                foreach (XElement entryelement in elementZoom)
                                {
                                    _device.ZoomRange.Add(entryelement.Attribute("value").Value);
                                }
                                break;
                            case "Mode":
                                IEnumerable<XElement> elementMode = subelement.Elements().Descendants("entry");
                                _device.FocusMode = new List<string>();
                                foreach (XElement entryelement in elementMode)
                                {
                                    _device.FocusMode.Add(entryelement.Attribute("value").Value);
                                }
                                break;
                        }
                    }
                }
            }
        }
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }

    }
}
