/*
 * Queries a device's BLE support attribute, BLE configuration and beacon list, and triggers a
 * beacon reset, over SUNAPI HTTP requests. Results come back through a callback rather than a
 * return value. Each public method stores the device and callback in shared fields, then a private
 * starter begins an asynchronous request and registers a 25-second wait on its handle that calls
 * Timeout. The matching response handler ends the request and follows a 301 or 302 redirect by
 * sending a new request. Otherwise it reads the body and calls the stored callback. The
 * configuration and beacon-list handlers leave the raw body in the device's CommandResult; the
 * attribute and reset handlers pass a state string or "Fail".
 */
using IP_Installer.Common;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace IP_Installer.Device.IDeviceFunction
{
    using IP_Installer.Common;
    internal class SunapiIoTDevice : ISunapiIoTDevice
    {
        
        /// <summary>
        /// Device and callback from the most recent entry call. The response and timeout handlers
        /// read these fields rather than the request, so every handler reports against whatever was
        /// stored last.
        /// </summary>
        private RemoteDevice _device = null;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback = null;

        /// <summary>
        /// The return value only says whether the request could be started. The attribute result
        /// arrives later through the callback, as the device state string or "Fail".
        /// </summary>
        public FunctionErrorCode GetIoTDeviceAttribute(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetAttribute(device);
        }

        /// <summary>
        /// On success the callback gets an empty result string, and the caller must read the
        /// configuration body from the device's CommandResult.
        /// </summary>
        public FunctionErrorCode GetIoTDeviceSetting(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetSetting(device);
        }

        /// <summary>
        /// As with GetIoTDeviceSetting, the beacon list body lands in CommandResult and the
        /// callback's string is empty on success.
        /// </summary>
        public FunctionErrorCode GetIoTDeviceBeaconList(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetBeaconList(device);
        }

        /// <summary>
        /// Sends a control action, not a view. The callback receives the device state string, or
        /// "Fail" when the reply contains "NG".
        /// </summary>
        public FunctionErrorCode SetIoTDeviceReset(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetReset(device);
        }

        #region Get Attribute
        private FunctionErrorCode GetAttribute(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            SunapiWebRequest w = new SunapiWebRequest(device, @"/stw-cgi/attributes.cgi/attributes/Network/Support/BLE", false);
            try
            {
                // executeOnlyOnce is true, so Timeout runs exactly once. Its second argument is
                // true if 25000 ms pass before the response handle is signalled, and false
                // otherwise.
                ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseAttribute)).AsyncWaitHandle,
                new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException raised while starting the request is mapped to LoginFail. In
                // that case no wait is registered and the callback is never called.
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        private FunctionErrorCode GetSetting(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // Same start-and-wait pattern and LoginFail mapping as GetAttribute; the completion
            // goes to ResponseSetting.
            SunapiWebRequest w = new SunapiWebRequest(device, @"/stw-cgi/network.cgi?msubmenu=bleconf&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseSetting)).AsyncWaitHandle,
                new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        private FunctionErrorCode GetBeaconList(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // Same pattern as GetAttribute; the completion goes to ResponseBeaconList, which
            // stores the list body on the device.
            SunapiWebRequest w = new SunapiWebRequest(device, @"/stw-cgi/network.cgi?msubmenu=beaconlist&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseBeaconList)).AsyncWaitHandle,
                new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        private FunctionErrorCode GetReset(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // A control request rather than a view; the completion goes to ResponseBeaconReset.
            SunapiWebRequest w = new SunapiWebRequest(device, @"/stw-cgi/network.cgi?msubmenu=beaconreset&action=control", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseBeaconReset)).AsyncWaitHandle,
                new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// GetIoT Attribute Response
        /// </summary>
        /// <param name="result"></param>
        public void ResponseAttribute(IAsyncResult result)
        {
            string _result = "";
            try
            {
                // The handler expects AsyncState to be the HttpWebRequest. EndGetResponse raises a
                // WebException for connection failures and error statuses, which the catch below
                // turns into a state string.
                HttpWebRequest request = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = request.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectString = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    // An empty Location ends the handler without calling the callback. The
                    // original wait has already been satisfied, so Timeout reports nothing either.
                    if (redirectString.Equals(""))
                    {
                        return;
                    }

                    // The redirect target is requested with the third argument true and gets its
                    // own 25-second wait. The callback is called by the handler of the final
                    // non-redirect response.
                    SunapiWebRequest w = new SunapiWebRequest(_device, redirectString, true);
                    ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseAttribute)).AsyncWaitHandle,
                    new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                else
                {
                    try
                    {
                        var streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                        // The state string is taken before the body is read. An "NG" substring
                        // anywhere in the body replaces it with "Fail".
                        _result = _device.StateChange(WebExceptionStatus.Success, "");
                        if (streamReader.ReadToEnd().Contains("NG"))
                        {
                            _result = "Fail";
                        }
                    }
                    finally
                    {
                        // Closing in finally releases the response even when reading throws; that
                        // IOException is then caught below.
                        httpWebResponse.Close();
                    }
                }

            }
            catch (WebException ex)
            {
                // Each failure path calls the callback itself and returns, so the final call at
                // the end runs only on success.
                _result = _device.StateChange(ex.Status, "");
                _callback(_device, _result, null);
                return;
            }
            catch (IOException)
            {
                // A stream read failure is reported as if the receive had failed, using
                // ReceiveFailure.
                _result = _device.StateChange(WebExceptionStatus.ReceiveFailure, "");
                _callback(_device, _result, null);
                return;
            }

            _callback(_device, _result, null);
        }

        /// <summary>
        /// GetIoT Setting Response
        /// </summary>
        /// <param name="result"></param>
        public void ResponseSetting(IAsyncResult result)
        {
            string _result = "";
            try
            {
                HttpWebRequest request = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = request.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectString = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectString.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest w = new SunapiWebRequest(_device, redirectString, true);
                    ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseSetting)).AsyncWaitHandle,
                    new WaitOrTimerCallback(Timeout), null, 25000, true);

                    return;

                }

                var streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                // The whole body is kept in CommandResult for the caller to parse. _result stays
                // empty, so an empty string signals success here.
                _device.CommandResult = streamReader.ReadToEnd();

                httpWebResponse.Close();

            }
            catch (WebException ex)
            {
                _result = _device.StateChange(ex.Status, "");
                _callback(_device, _result, null);
                return;
            }
            catch (IOException)
            {
                _result = _device.StateChange(WebExceptionStatus.ReceiveFailure, "");
                _callback(_device, _result, null);
                return;
            }

            _callback(_device, _result, null);
        }

        /// <summary>
        /// GetIoT BeaconList Response
        /// </summary>
        /// <param name="result"></param>
        public void ResponseBeaconList(IAsyncResult result)
        {
            string _result = "";
            try
            {
                HttpWebRequest request = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = request.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectString = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectString.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest w = new SunapiWebRequest(_device, redirectString, true);
                    ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseBeaconList)).AsyncWaitHandle,
                    new WaitOrTimerCallback(Timeout), null, 25000, true);

                    return;

                }

                var streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                // As in ResponseSetting, the body is stored in CommandResult and the result string
                // stays empty on success.
                _device.CommandResult = streamReader.ReadToEnd();

                httpWebResponse.Close();

            }
            catch (WebException ex)
            {
                _result = _device.StateChange(ex.Status, "");
                _callback(_device, _result, null);
                return;
            }
            catch (IOException)
            {
                _result = _device.StateChange(WebExceptionStatus.ReceiveFailure, "");
                _callback(_device, _result, null);
                return;
            }

            _callback(_device, _result, null);
        }

        /// <summary>
        /// GetIoT Reset Response
        /// </summary>
        /// <param name="result"></param>
        public void ResponseBeaconReset(IAsyncResult result)
        {
            string _result = "";
            try
            {
                HttpWebRequest request = result.AsyncState as HttpWebRequest;
                HttpWebResponse httpWebResponse = request.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectString = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectString.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest w = new SunapiWebRequest(_device, redirectString, true);
                    ThreadPool.RegisterWaitForSingleObject(w.BeginGetResponse(new AsyncCallback(ResponseAttribute)).AsyncWaitHandle,
                    new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                else
                {
                    var streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    // Same outcome rule as ResponseAttribute: the device state string, or "Fail"
                    // if the body contains "NG" anywhere.
                    _result = _device.StateChange(WebExceptionStatus.Success, "");
                    if (streamReader.ReadToEnd().Contains("NG"))
                    {
                        _result = "Fail";
                    }

                    httpWebResponse.Close();
                }

            }
            catch (WebException ex)
            {
                _result = _device.StateChange(ex.Status, "");
                _callback(_device, _result, null);
                return;
            }
            catch (IOException)
            {
                _result = _device.StateChange(WebExceptionStatus.ReceiveFailure, "");
                _callback(_device, _result, null);
                return;
            }

            _callback(_device, _result, null);
        }


        #endregion


        /// <summary>
        /// Reads the whole body into the device's CommandResult and maps any exception, including
        /// one from the stream, to Fail. The response is left open for the caller to close.
        /// </summary>
        private FunctionErrorCode ReadDataSettingStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                var streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                _device.CommandResult = streamReader.ReadToEnd();

            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        

        #region Abstraction
        /// <summary>
        /// The wait callback for every request in this class. bResult is true only when the
        /// 25-second wait elapsed; a signalled handle means normal completion and reports nothing.
        /// </summary>
        private void Timeout(Object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
        #endregion
    }
}
