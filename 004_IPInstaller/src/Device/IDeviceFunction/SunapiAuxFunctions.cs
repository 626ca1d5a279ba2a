/*
 * Sends auxiliary PTZ commands (wiper, heater or any named command) to a device over HTTP CGI
 * requests. It also reads the device's PTZ attributes to learn whether the wiper and heater
 * commands are supported. Each public method builds a fresh instance that holds the device,
 * callback and channel, starts an asynchronous request and returns at once. The result reaches the
 * caller only through the callback, on a thread-pool thread, as "Success", "Fail", a StateChange
 * status string or "Timeout NotConnect". Every request is paired with a one-shot 25-second wait on
 * its wait handle, and a 301 or 302 reply is followed by reissuing the request on the same
 * instance.
 */
using System;
using System.Net;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Each call runs on an instance of its own that keeps that call's device, callback and channel in
    /// fields, so calls made before an earlier one has answered each report to their own callback.
    /// </summary>
    class SunapiAuxFunctions : ISunapiAuxFunctions
    {
        /// <summary>
        /// Set by every public entry point on the instance it makes for the call, and read later by
        /// that instance's response and timeout handlers on thread-pool threads.
        /// </summary>
        private RemoteDevice _device = null;
        /// <summary>
        /// Invoked as (device, message, extra) when a request finishes or times out; in this class
        /// the third argument is null on every path, including the attribute query.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback = null;
        private int _channelNumber;

        public FunctionErrorCode GetAttributeAuxFunction(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The object initializer fills the fields before GetAttribute runs, so the handlers
            // bound to this new instance already hold the device and callback when the response
            // arrives.
            return new SunapiAuxFunctions { _device = device, _callback = callback }.GetAttribute(device);
        }

        public FunctionErrorCode SetAuxWiper(RemoteDevice device, Object arg, int channelNumber , DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            // The handlers passed below are methods of call, so ResponseSetWiper and Timeout read
            // the fields set here, not those of the instance SetAuxWiper was invoked on.
            var call = new SunapiAuxFunctions { _device = device, _callback = callback, _channelNumber = channelNumber };

            string requestPath = "/stw-cgi/ptzcontrol.cgi?msubmenu=aux&action=control&Command=WiperOn";

            SunapiWebRequest webRequest = new SunapiWebRequest(device, requestPath);

            try
            {
                // RegisterWaitForSingleObject waits on the request's wait handle for up to 25000
                // ms with executeOnlyOnce true, so Timeout runs once, with its second argument
                // true only if 25 s pass before the response completes. If BeginGetResponse throws
                // a WebException, nothing is registered, the callback is not invoked and the
                // method returns LoginFail.
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(
                        new AsyncCallback(call.ResponseSetWiper)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(call.Timeout), null, 25000, true);
            }
            catch(WebException we)
            {
                functionResult = FunctionErrorCode.LoginFail;
                return functionResult;
            }
            return functionResult;
        }

        public FunctionErrorCode SetAuxHeater(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            // Same flow as SetAuxWiper, but with the HeaterOn command, and the reply is handled by
            // ResponseSetHeater.
            var call = new SunapiAuxFunctions { _device = device, _callback = callback, _channelNumber = channelNumber };

            string requestPath = "/stw-cgi/ptzcontrol.cgi?msubmenu=aux&action=control&Command=HeaterOn";

            SunapiWebRequest webRequest = new SunapiWebRequest(device, requestPath);

            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(
                        new AsyncCallback(call.ResponseSetHeater)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(call.Timeout), null, 25000, true);

            }
            catch (WebException we)
            {
                functionResult = FunctionErrorCode.LoginFail;
                return functionResult;
            }
            return functionResult;
        }

        /// <summary>
        /// Runs on the fresh instance made by GetAttributeAuxFunction, so ResponseAttribute and
        /// Timeout here are bound to that instance; the XML reply is parsed by ReadDataAttribute.
        /// </summary>
        private FunctionErrorCode GetAttribute(RemoteDevice device)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string requestPath = "/stw-cgi/attributes.cgi/attributes/PTZSupport";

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

        public FunctionErrorCode SetAuxCommand(RemoteDevice device, string command, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            var call = new SunapiAuxFunctions { _device = device, _callback = callback, _channelNumber = channelNumber };

            // Example: channel 1 and command "WiperOn" give
            // /stw-cgi/ptzcontrol.cgi?msubmenu=aux&action=control&Channel=1&&Command=WiperOn; the
            // command text is inserted as given.
            string requestPath = string.Format("{0}&Channel={1}&&Command={2}", "/stw-cgi/ptzcontrol.cgi?msubmenu=aux&action=control", channelNumber, command);

            SunapiWebRequest webRequest = new SunapiWebRequest(device, requestPath);

            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(
                        new AsyncCallback(call.ResponseSetAuxCommand)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(call.Timeout), null, 25000, true);
            }
            catch (WebException we)
            {
                functionResult = FunctionErrorCode.LoginFail;
                return functionResult;
            }
            return functionResult;
        }

        /// <summary>
        /// Completion handler for SetAuxCommand and for its own redirects. A null AsyncState makes
        /// it do nothing, so the caller gets no callback for that request.
        /// </summary>
        public void ResponseSetAuxCommand(IAsyncResult result)
        {
            string strErrmsg = "";

            try
            {
                if (result.AsyncState != null)
                {
                    // AsyncState is expected to be the HttpWebRequest. Ending it yields the
                    // response, or throws a WebException on failure, which the catch below turns
                    // into a StateChange message.
                    HttpWebResponse httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                    if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                    {
                        string redirectURL = DataDefine.GetRedirectLocation(httpWebResponse);
                        httpWebResponse.Close();
                        // An empty redirect location ends the call with no callback, because the
                        // first wait has already completed without timing out.
                        if (redirectURL.Equals(""))
                            return;

                        SunapiWebRequest webRequest = new SunapiWebRequest(_device, redirectURL, true);

                        // The redirected request gets its own 25 s wait and reuses this handler on
                        // the same instance, so the device and callback carry over to it.
                        System.Threading.ThreadPool.RegisterWaitForSingleObject(
                            webRequest.BeginGetResponse(
                                new AsyncCallback(ResponseSetAuxCommand)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }
                    else if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                    {
                        string body = "";
                        try
                        {
                            StreamReader stream = new StreamReader(httpWebResponse.GetResponseStream());
                            body = stream.ReadToEnd();
                        }
                        catch (IOException)
                        {
                        }
                        finally
                        {
                            httpWebResponse.Close();
                        }
                        strErrmsg = _device.StateChange(WebExceptionStatus.Success, "");

                        // Only a body exactly equal to "OK" counts as success. A body of "OK\r\n",
                        // or the empty body left by an IOException, both report "Fail".
                        if (body.Equals("OK"))
                        {
                            _callback.Invoke(_device, "Success", null);
                        }
                        else
                        {
                            _callback.Invoke(_device, "Fail", null);
                        }
                    }
                    // A status other than 301, 302 or 200 reaches only this Close, so no callback
                    // is made for it.
                    httpWebResponse.Close();
                }
            }
            catch (WebException webEx)
            {
                // The callback's message is whatever StateChange returns for the failure status,
                // for example a timeout or a refused connection.
                strErrmsg = _device.StateChange(webEx.Status, "");
                _callback.Invoke(_device, strErrmsg, null);
            }
            catch (Exception)
            {
                // Exceptions from reading or from the callback must not end the thread-pool thread.
            }
        }

        /// <summary>
        /// Completion handler for the PTZ attribute query. Unlike the command handlers, it parses
        /// any response that is not a redirect, and it maps ReadDataAttribute's result to "Success"
        /// or "Fail" after calling StateChange with a success status.
        /// </summary>
        public void ResponseAttribute(IAsyncResult result)
        {
            FunctionErrorCode functionResult = FunctionErrorCode.Success;
            string strErrmsg = "";
            string strDefocus = null;
            try
            {
                HttpWebResponse httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;
                // A 301 or 302 response is followed by reissuing the request to the redirect location.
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
                // Parsing consumes the response stream, so it has to happen before Close.
                functionResult = ReadDataAttribute(httpWebResponse, strDefocus);
                httpWebResponse.Close();
            }
            catch (WebException webEx)
            {
                strErrmsg = _device.StateChange(webEx.Status, "");
                _callback.Invoke(_device, strErrmsg, strDefocus);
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

            _callback.Invoke(_device, strErrmsg, strDefocus);
        }

        /// <summary>
        /// Both flags are cleared before parsing, so only commands listed in this reply count.
        /// Example: an attribute named AuxCommands with value "WiperOn,WiperOff,HeaterOn" sets both
        /// flags, while a value holding only "WiperOn" leaves isSupportAuxHeater false. A malformed
        /// document, an attribute element without a name, or an AuxCommands element without a value
        /// throws and returns Fail, keeping any flag already set before the throw.
        /// </summary>
        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse, string strDefocus)
        {
            try
            {
                System.IO.Stream stream = httpWebResponse.GetResponseStream();

                _device.isSupportAuxWiper = false;
                _device.isSupportAuxHeater = false;

                foreach (XElement xElement in XDocument.Load(stream).Descendants("attribute"))
                {
                    if (xElement.Attribute("name").Value.Equals("AuxCommands"))
                    {
                        if (xElement.Attribute("value").Value.ToString().Contains("WiperOn"))
                        {
                            _device.isSupportAuxWiper = true;
                        }
                        if (xElement.Attribute("value").Value.ToString().Contains("HeaterOn"))
                        {
                            _device.isSupportAuxHeater = true;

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
        /// Completion handler for SetAuxWiper. It handles redirects, the "OK" body and failures the
        /// same way as ResponseSetAuxCommand, but without the null AsyncState check.
        /// </summary>
        public void ResponseSetWiper(IAsyncResult result)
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
                            new AsyncCallback(ResponseSetWiper)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                else if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                {
                    string body = "";
                    try
                    {
                        body = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                    }
                    catch (IOException)
                    {
                    }
                    strErrmsg = _device.StateChange(WebExceptionStatus.Success, "");

                    if (body.Equals("OK"))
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
            catch (WebException webEx)
            {
                strErrmsg = _device.StateChange(webEx.Status, "");
                _callback.Invoke(_device, strErrmsg, null);
            }
        }

        /// <summary>
        /// Completion handler for SetAuxHeater: a 200 reply whose body is exactly "OK" reports
        /// "Success", and any other body reports "Fail".
        /// </summary>
        public void ResponseSetHeater(IAsyncResult result)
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
                            new AsyncCallback(ResponseSetWiper)).AsyncWaitHandle, new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                else if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                {
                    string body = "";
                    try
                    {
                        body = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                    }
                    catch (IOException)
                    {
                    }
                    strErrmsg = _device.StateChange(WebExceptionStatus.Success, "");

                    if (body.Equals("OK"))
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
            catch (WebException webEx)
            {
                strErrmsg = _device.StateChange(webEx.Status, "");
                _callback.Invoke(_device, strErrmsg, null);
            }
        }

        /// <summary>
        /// bResult is the timed-out flag: true after 25 s without a response, false when the wait
        /// handle was signaled, in which case only the response handler reports the result.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
                _callback.Invoke(_device, "Timeout NotConnect", null);
        }
    }
}
