/*
 * Sends a caller-supplied command path to a device as an asynchronous HTTP request and reports the
 * outcome through a callback. The public SetCommandLine stores the device and callback in fields,
 * and the response and timeout handlers later read them, so a second call before the first
 * finishes overwrites them. The response handler follows 301/302 redirects one hop at a time and
 * stores the reply body in the device's CommandResult. It then turns that body into a state string
 * for the callback, and a 25-second wait reports "Timeout NotConnect" when no response arrives.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiCommandLine : ICommandLine
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        
        /// <summary>
        /// The fields must be set before the request starts, because ResponseCommandLine and
        /// TimeoutCallback run later on pool threads and have only these fields to report to.
        /// </summary>
        public FunctionErrorCode SetCommandLine(RemoteDevice device, string strCommand, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetCommandLine(device, strCommand);
        }

        private FunctionErrorCode SetCommandLine(RemoteDevice device, string strCommand)
        {
            FunctionErrorCode functionError = FunctionErrorCode.Success;

            // The command is made to start with a slash, so "stw-cgi/a.cgi?x=1" is sent as
            // "/stw-cgi/a.cgi?x=1", and a path that already starts with '/' is left as it is.
            if (!strCommand[0].Equals('/'))
            {
                strCommand = strCommand.Insert(0, "/");
            }
            SunapiWebRequest webRequestWithSunapi = new SunapiWebRequest(device, strCommand, false);

            try
            {
                // The wait has executeOnlyOnce set to true and a limit of 25000 ms on the async
                // handle. TimeoutCallback therefore runs once, with true only if the handle is not
                // signalled in time. Only a WebException thrown synchronously by BeginGetResponse
                // returns Fail here, and errors during the exchange reach ResponseCommandLine
                // instead.
                ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseCommandLine).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
            }
            catch (WebException)
            {
                functionError = FunctionErrorCode.Fail;
                return functionError;
            }

            return functionError;
        }

        public void ResponseCommandLine(IAsyncResult result)
        {
            string state = "";
            try
            {
                var httpWebRequest = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                // On 301 or 302 the response is closed and a new request with the redirect flag
                // set goes to the returned location. That request is handled by this same method,
                // so each hop of a redirect chain gets its own 25-second wait. An empty location
                // ends here without any callback.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    var location = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (location.Equals("")) return;

                    var webRequestWithSunapi = new SunapiWebRequest(_device, location, true);

                    ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseCommandLine).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
                    return;
                }
                ReadDataStream(response);
                response.Close();
            }
            catch (WebException)
            {
                state = "Fail";
                _callback(_device, state, null);
                return;
            }
            // Only a body that is exactly "NG" counts as failure. Any other text, including an
            // empty body, goes through StateChange with Success. If ReadDataStream failed,
            // CommandResult keeps whatever value it held before.
            if (_device.CommandResult.Equals("NG"))
            {
                state = "Fail";
            }
            else
            {
                state = _device.StateChange(WebExceptionStatus.Success, "");
            }
            _callback(_device, state, null);
        }

        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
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

        /// <summary>
        /// bResult is true only when the 25-second wait expired. When the handle is signalled, the
        /// response handler does the reporting instead.
        /// </summary>
        private void TimeoutCallback(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
