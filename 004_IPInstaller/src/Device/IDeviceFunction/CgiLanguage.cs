/*
 * Asks a remote device to switch its interface language over HTTP and reports the result
 * asynchronously. ChangeLanguage picks the request path by whether the device supports SUNAPI,
 * starts the request and returns at once. ResponseChangeAsync later follows any redirect, reads
 * the body and hands a result string to the stored callback, while Timeout reports a request that
 * stalls for 25 seconds. The device and callback live in fields between the call and the response,
 * and each call replaces them.
 */
using IP_Installer.Common;
using IP_Installer.UI.Main_Button_Function.Device_Setup;
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiLanguage : ILanguage
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        /// <summary>
        /// The returned code only says whether the request could be started. Success means the
        /// result will arrive through the callback. LoginFail is returned when starting the request
        /// throws WebException.
        /// </summary>
        public FunctionErrorCode ChangeLanguage(RemoteDevice device, int index, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            string command;
            // SUNAPI devices take the language by the name from SupportLanguage.GetLanguageName.
            // Other devices take the numeric index as text, so index 3 is sent as language=3.
            if (device.SupportSunapi)
            {
                command = "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=set&Language=" + SupportLanguage.GetLanguageName(index);
            }
            else
            {
                command = "/cgi-bin/basic.cgi?msubmenu=language&action=apply&language=" + index.ToString();
            }
            SunapiWebRequest webRequest = new SunapiWebRequest(device, command, false);
            try
            {
                // The pending request's wait handle is watched once, for up to 25000 ms. If the
                // handle is not signalled by then, Timeout reports the failure to the callback.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseChangeAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }
            return functionErrorCode;
        }

        public void ResponseChangeAsync(IAsyncResult result)
        {
            string text = "";
            try
            {
                HttpWebResponse httpResponse = ((result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse);
                // A 301 or 302 is followed by sending a new request to its location, with this
                // same method as the handler. An empty location ends the exchange without calling
                // the callback.
                if (HttpStatusCode.MovedPermanently == httpResponse.StatusCode || HttpStatusCode.Found == httpResponse.StatusCode)
                {
                    string redirectLocation = DataDefine.GetRedirectLocation(httpResponse);
                    httpResponse.Close();
                    if (redirectLocation.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, redirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseChangeAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                else
                {
                    string responseText;
                    try
                    {
                        using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            responseText = streamReader.ReadToEnd();
                        }
                    }
                    finally
                    {
                        httpResponse.Close();
                    }
                    // OK is tested first, so a body that contains both OK and NG counts as
                    // Success. A body with neither leaves the result empty.
                    if (responseText.Contains("OK"))
                    {
                        text = "Success";
                    }
                    else if (responseText.Contains("NG"))
                    {
                        text = "Fail";
                    }
                    httpResponse.Close();
                }
            }
            catch (WebException ex)
            {
                text = _device.StateChange(ex.Status, "");
                _callback(_device, text, null);
                return;
            }
            catch (IOException)
            {
                // A read failure on the response stream is reported as if the receive had failed
                // at network level.
                text = _device.StateChange(WebExceptionStatus.ReceiveFailure, "");
                _callback(_device, text, null);
                return;
            }
            _callback(_device, text, null);
        }

        private void Timeout(object obj, bool bResult)
        {
            // bResult is true only when the 25-second wait ran out before the response signalled
            // the handle.
            if (bResult)
            {
                this._callback(this._device, "Timeout NotConnect", null);
            }
        }
    }
}
