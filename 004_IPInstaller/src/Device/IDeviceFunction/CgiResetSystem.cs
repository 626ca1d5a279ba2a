/*
 * Sends restart, factory-reset and power-mode requests to a device and reports each outcome
 * through a caller-supplied callback. SupportSunapi chooses between the stw-cgi and the older
 * cgi-bin URL for restart and reset. The public methods store the device and callback in fields
 * before starting the request. The asynchronous response handlers read those fields to update
 * device state and build the result text. Every handler sends a 301 or 302 to the redirect
 * location with the same handler, and only those follow-up requests get a 25-second Timeout watch.
 */
using IP_Installer.Common;
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiResetSystem : IResetSystem
    {
        /// <summary>
        /// Written by every public method and read by the response and Timeout handlers. A later
        /// call replaces both, so a pending response reports against the latest device.
        /// </summary>
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        public FunctionErrorCode SetRestart(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetRestart(device);
        }

        public FunctionErrorCode SetFactoryResetExceptNetwork(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetFactoryResetExceptNetwork(device);
        }

        public FunctionErrorCode SetFactoryResetAll(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetFactoryResetAll(device);
        }

        /// <summary>
        /// Sets the power mode; the reply goes to ResponsePowerMode, which stores nothing for an
        /// "OK" body and reports "Success".
        /// </summary>
        public FunctionErrorCode SetPowerMode(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string poeMode)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            string url = "";
            // Without PowerMode support, url stays "" and the request is still built and sent with
            // it.
            if (device.Attributes.System.Support.PowerMode == true) url = string.Format("/stw-cgi/system.cgi?msubmenu=powermode&action=set&Mode={0}", HttpUtility.UrlEncode(poeMode));
            SunapiWebRequest request = new SunapiWebRequest(device, url, false);
            try
            {
                // No wait is registered on this first request, so Timeout cannot fire for it; only
                // a redirected follow-up is timed.
                request.BeginGetResponse(new AsyncCallback(ResponsePowerMode));
            }
            catch (WebException e)
            {
                // LoginFail here means BeginGetResponse threw a WebException synchronously, and no
                // handler will run.
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }
            return errorCode;
        }

        public FunctionErrorCode GetPowerMode(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            string url = "";
            // Shares ResponsePowerMode with SetPowerMode; here the reply's "Mode=" line is what
            // sets device.PowerMode.
            if (device.Attributes.System.Support.PowerMode == true) url = string.Format("/stw-cgi/system.cgi?msubmenu=powermode&action=view");
            SunapiWebRequest request = new SunapiWebRequest(device, url, false);
            try
            {
                request.BeginGetResponse(new AsyncCallback(ResponsePowerMode));
            }
            catch (WebException e)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }
            return errorCode;
        }

        /// <summary>
        /// SUNAPI devices get a power-control request; the others get the cgi-bin reset URL with
        /// status=ok.
        /// </summary>
        private FunctionErrorCode SetRestart(RemoteDevice device)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string url = "";
            if (device.SupportSunapi)
            {
                url = "/stw-cgi/system.cgi?msubmenu=power&action=control&Type=Restart";
            }
            else
            {
                url = "/cgi-bin/system.cgi?msubmenu=reset&action=reset&status=ok";
            }
            SunapiWebRequest request = new SunapiWebRequest(device, url, false);
            try
            {
                request.BeginGetResponse(new AsyncCallback(ResponseRestartAsync));
            }
            catch (WebException e)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }
            // Success only means the request was started; the restart result comes through
            // ResponseRestartAsync.
            return errorCode;
        }

        /// <summary>
        /// Same pattern as SetRestart; the cgi-bin form differs from the full reset only by
        /// status=off instead of status=on.
        /// </summary>
        private FunctionErrorCode SetFactoryResetExceptNetwork(RemoteDevice device)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string url = "";
            if (device.SupportSunapi)
            {
                url = "/stw-cgi/system.cgi?msubmenu=factoryreset&action=control&ExcludeSettings=Network";
            }
            else
            {
                url = "/cgi-bin/system.cgi?msubmenu=reset&action=reset&status=off";
            }
            SunapiWebRequest request = new SunapiWebRequest(device, url, false);
            try
            {
                request.BeginGetResponse(new AsyncCallback(ResponseFactoryResetExceptNetworkAsync));
            }
            catch (WebException e)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }
            return errorCode;
        }

        /// <summary>
        /// The SUNAPI form is the ExcludeSettings=Network URL without that parameter.
        /// </summary>
        private FunctionErrorCode SetFactoryResetAll(RemoteDevice device)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string url = "";
            if (device.SupportSunapi)
            {
                url = "/stw-cgi/system.cgi?msubmenu=factoryreset&action=control";
            }
            else
            {
                url = "/cgi-bin/system.cgi?msubmenu=reset&action=reset&status=on";
            }
            SunapiWebRequest request = new SunapiWebRequest(device, url, false);
            try
            {
                request.BeginGetResponse(new AsyncCallback(ResponseFactoryResetAllAsync));
            }
            catch (WebException e)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }
            return errorCode;
        }

        /// <summary>
        /// Any non-redirect response counts as success: the body is closed unread, so only a
        /// WebException produces an error report.
        /// </summary>
        public void ResponseRestartAsync(System.IAsyncResult result)
        {
            string ResultText = "";
            try
            {
                {
                    HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                    {
                        string location = DataDefine.GetRedirectLocation(webResponse);
                        webResponse.Close();
                        // An empty redirect location ends the handler with no callback.
                        if (location.Equals(""))
                        {
                            return;
                        }
                        else
                        {
                            SunapiWebRequest request = new SunapiWebRequest(_device, location, true);
                            // The follow-up request reuses this handler and is the one place a
                            // 25-second Timeout guards the restart.
                            ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseRestartAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true); ; ;
                            return;
                        }
                    }
                    else
                    {
                        webResponse.Close();
                    }
                }
            }
            catch (WebException exception)
            {
                // StateChange turns the network status into both the device state and the text
                // handed to the callback.
                ResultText = _device.StateChange(exception.Status);
                _callback(_device, ResultText, null);
                return;
            }

            ResultText = _device.StateChange(WebExceptionStatus.Success);

            // A state text containing "Success" is replaced with a fixed label; any other text is
            // passed to the callback unchanged.
            if (ResultText.Contains("Success"))
            {
                ResultText = "Device Restart";
            }

            _callback(_device, ResultText, null);
        }

        public void ResponseFactoryResetExceptNetworkAsync(System.IAsyncResult result)
        {
            string ResultText = "";
            try
            {
                {
                    // Same flow as ResponseRestartAsync; only the success label differs.
                    HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                    {
                        string location = DataDefine.GetRedirectLocation(webResponse);
                        webResponse.Close();
                        if (location.Equals(""))
                        {
                            return;
                        }
                        else
                        {
                            SunapiWebRequest request = new SunapiWebRequest(_device, location, true);
                            ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseFactoryResetExceptNetworkAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                            return;
                        }
                    }
                    else
                    {
                        webResponse.Close();
                    }
                }
            }
            catch (WebException exception)
            {
                ResultText = _device.StateChange(exception.Status);
                _callback(_device, ResultText, null);
                return;
            }

            ResultText = _device.StateChange(WebExceptionStatus.Success);

            if (ResultText.Contains("Success"))
            {
                // For example, if StateChange returns text containing "Success", the caller
                // receives "Factory Reset Except Network" instead.
                ResultText = "Factory Reset Except Network";
            }

            _callback(_device, ResultText, null);
        }

        public void ResponseFactoryResetAllAsync(System.IAsyncResult result)
        {
            string ResultText = "";
            try
            {
                {
                    // Same redirect and error handling as the other reset handlers, ending with
                    // the label "Factory Reset All".
                    HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                    {
                        string location = DataDefine.GetRedirectLocation(webResponse);
                        webResponse.Close();
                        if (location.Equals(""))
                        {
                            return;
                        }
                        else
                        {
                            SunapiWebRequest request = new SunapiWebRequest(_device, location, true);
                            ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseFactoryResetAllAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                            return;
                        }
                    }
                    else
                    {
                        webResponse.Close();
                    }
                }
            }
            catch (WebException exception)
            {
                ResultText = _device.StateChange(exception.Status);
                _callback(_device, ResultText, null);
                return;
            }

            ResultText = _device.StateChange(WebExceptionStatus.Success);

            if (ResultText.Contains("Success"))
            {
                ResultText = "Factory Reset All";
            }

            _callback(_device, ResultText, null);
        }

        /// <summary>
        /// Serves both GetPowerMode and SetPowerMode, and, unlike the reset handlers, sets
        /// ResultText from the body without calling StateChange on success.
        /// </summary>
        public void ResponsePowerMode(System.IAsyncResult result)
        {
            string ResultText = "";
            try
            {
                {
                    HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                    {
                        string location = DataDefine.GetRedirectLocation(webResponse);
                        webResponse.Close();
                        if (location.Equals(""))
                        {
                            return;
                        }
                        else
                        {
                            SunapiWebRequest request = new SunapiWebRequest(_device, location, true);
                            ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponsePowerMode)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                            return;
                        }
                    }
                    else
                    {
                        var streamReader = new StreamReader(webResponse.GetResponseStream());
                        string allContents = streamReader.ReadToEnd();
                        string[] strArray = Regex.Split(allContents, "\r\n");

                        // The first "Mode=" or "OK" line stops the scan with "Success". "Unknown
                        // Error" sets "Fail" but the scan continues, so the body "Unknown
                        // Error\r\nOK" still ends as "Success".
                        for (int i = 0; i < strArray.Length; i++)
                        {
                            if (strArray[i].Contains("Mode="))
                            {
                                // The rest of the line after "Mode=" is stored, so "Mode=X" sets
                                // PowerMode to "X".
                                _device.PowerMode = strArray[i].Substring("Mode=".Length);
                                ResultText = "Success";
                                break;
                            }
                            if (strArray[i].Equals("OK") == true)
                            {
                                ResultText = "Success";
                                break;
                            }
                            if (strArray[i].Equals("Unknown Error") == true)
                            {
                                ResultText = "Fail";
                            }
                        }
                        webResponse.Close();
                    }
                }
            }
            catch (WebException exception)
            {
                ResultText = _device.StateChange(exception.Status);
                _callback(_device, ResultText, null);
                return;
            }

            // If no line matched, the callback receives an empty string.
            _callback(_device, ResultText, null);
        }

        /// <summary>
        /// Unlike the network class's handler, this one also records the Timeout state on the
        /// device before reporting.
        /// </summary>
        void Timeout(object obj, bool bResult)
        {
            if (bResult == true)
            {
                _device.StateChange(WebExceptionStatus.Timeout);
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
