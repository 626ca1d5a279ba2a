/*
 * Reads and sets a device's name over HTTP, choosing the SUNAPI system.cgi path or the older
 * basic.cgi path by device.SupportSunapi. The public entry points store the device and callback in
 * fields, and the asynchronous handlers read those fields later. A get parses the name into
 * device.Name and reports only through device.StateCheck, not through the callback. A set checks
 * the reply for "OK" and, on success, starts a fresh get before it reports "Success". Every
 * request and every redirect hop has a 25-second wait that reports "Timeout NotConnect" through
 * the callback.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class CgiProductInfo : IProductInfo
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        public virtual FunctionErrorCode GetProductInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return GetProductInfo(device);
        }

        public virtual FunctionErrorCode SetProductInfo(RemoteDevice device, string name, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetProductInfo(device, name);
        }

        private FunctionErrorCode GetProductInfo(RemoteDevice device)
        {
            var functionError = FunctionErrorCode.Success;
            var strCgiCommand = "";

            // The two paths return the name under different keys. ReadDataStream accepts either
            // "device_name:" or "DeviceName=", so one parser serves both.
            if (device.SupportSunapi)
            {
                strCgiCommand = "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view";
            }
            else
            {
                strCgiCommand = "/cgi-bin/basic.cgi?msubmenu=proinfo&action=view";
            }

            SunapiWebRequest webRequestWithSunapi = new SunapiWebRequest(device, strCgiCommand, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseGet).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException thrown synchronously by BeginGetResponse is reported here,
                // and it is reported as LoginFail. Later failures go to ResponseGet.
                functionError = FunctionErrorCode.LoginFail;
                return functionError;
            }

            return functionError;
        }

        private FunctionErrorCode SetProductInfo(RemoteDevice device, string name)
        {
            // A name such as "Lobby Cam" becomes "Lobby+Cam" after UrlEncode and then
            // "Lobby%20Cam". A literal '+' in the name is encoded to "%2B" first, so the Replace
            // does not turn it into a space.
            var functionError = FunctionErrorCode.Success;

            // Replace blank with '%20'.
            var modifyName = System.Net.WebUtility.UrlEncode(name).Replace("+", "%20");

            var strCgiCommand = "";

            if (device.SupportSunapi)
            {
                // The SUNAPI path uses action=set with DeviceName, while the older path uses
                // action=apply with device_name.
                strCgiCommand = "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=set&DeviceName=" + modifyName;
            }
            else
            {
                // The name is appended encoded on this path too, so characters such as '&' or
                // '#' do not end up inside the query string as they are.
                strCgiCommand = "/cgi-bin/basic.cgi?msubmenu=proinfo&action=apply&device_name=" + modifyName;
            }
            
            SunapiWebRequest webRequestWithSunapi = new SunapiWebRequest(device, strCgiCommand, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseSet).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
            }
            catch (WebException)
            {
                functionError = FunctionErrorCode.LoginFail;
                return functionError;
            }

            return functionError;
        }

        /// <summary>
        /// On neither success nor a WebException does this handler call the callback; it passes the
        /// outcome to device.StateCheck instead. The callback hears from a get only through
        /// TimeoutCallback. Redirects are re-sent to this same handler.
        /// </summary>
        public void ResponseGet(IAsyncResult result)
        {
            try
            {
                var httpWebRequest = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    var location = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // An empty redirect location ends the get with no StateCheck call and no
                    // callback.
                    if (location.Equals("")) return;

                    var webRequestWithSunapi = new SunapiWebRequest(_device, location, true);

                    ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseGet).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
                    return;
                }
                ReadDataStream(response);
                response.Close();
            }
            catch (WebException e)
            {
                _device.StateCheck(e.Status);
                return;
            }
            _device.StateCheck(WebExceptionStatus.Success);
        }

        /// <summary>
        /// Handles the reply to a set, follows redirects back into itself, and reports "Success",
        /// "Fail", or the StateChange mapping of a WebException.
        /// </summary>
        public void ResponseSet(IAsyncResult result)
        {
            string state = "";
            try
            {
                var httpWebRequest = (HttpWebRequest)result.AsyncState;
                HttpWebResponse response = httpWebRequest.EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    var location = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (location.Equals("")) return;

                    var webRequestWithSunapi = new SunapiWebRequest(_device, location, true);

                    ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseSet).AsyncWaitHandle, TimeoutCallback, null, 25000, true);

                    return;
                }
                // On success GetProductInfo is started before "Success" is sent. That get runs
                // asynchronously and reuses the same _device and _callback fields, so device.Name
                // may not yet hold the new name when the callback runs.
                if (CheckDataStream(response))
                {
                    response.Close();
                    GetProductInfo(_device);
                    _callback(_device, "Success", null);
                }
                else
                {
                    response.Close();
                    _callback(_device, "Fail", null);
                }

            }
            catch (WebException e)
            {
                // A WebException status is mapped by StateChange to the state string passed to the
                // callback.
                state = _device.StateChange(e.Status, "");
                _callback(_device, state, null);
                return;
            }
        }

        private bool CheckDataStream(HttpWebResponse httpWebResponse)
        {
            var streamReader = new StreamReader(httpWebResponse.GetResponseStream());

            var data = streamReader.ReadToEnd();

            // Any body that contains "OK" anywhere passes, and that includes "OK\r\n". Every other
            // body, including an empty one, fails.
            if (data.Contains("OK") || data.Equals("OK\r\n"))
            {
                return true;
            }

            return false;
        }

        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                // The body is split on CRLF. The first line that contains either key supplies the
                // name as the text after the key's length. For example, "DeviceName=Lobby" gives
                // "Lobby". If no line matches, device.Name is left unchanged.
                var strings = System.Text.RegularExpressions.Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                foreach (var param in strings)
                {
                    if (param.Contains("device_name:"))
                    {
                        _device.Name = param.Substring("device_name:".Length);
                        break;
                    }
                    if (param.Contains("DeviceName="))
                    {
                        _device.Name = param.Substring("DeviceName=".Length);
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // The caller ignores this return value, so a read failure still ends in StateCheck
                // with Success.
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// bResult is true only when the 25-second wait expired without a response.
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
