/*
 * Changes a DVR account password over CGI in two chained requests and reports the result
 * asynchronously. ChangePassword stores the device, callback and user info in fields and sends the
 * admin modify request. ResponseChangePasswordAsync follows redirects and, once that step
 * succeeds, calls ChangeUserPassword, whose response handler delivers the final result. Network
 * failures and timeouts from either step go to the same callback. Because the second step reads
 * the fields set by ChangePassword, it can only follow that call.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Common;
namespace IP_Installer.Device.IDeviceFunction
{
    internal class DvrCgiChangePassword : IChangePassword
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        private UserInfo _userInfo;

        /// <summary>
        /// No key exchange takes place here. Success is returned without sending any request, and
        /// the callback is never invoked.
        /// </summary>
        public FunctionErrorCode GetPWRsaKey(RemoteDevice device,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.Success;
        }
        public FunctionErrorCode ChangePassword(RemoteDevice device, object userInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            // userInfo is cast with as, so an object that is not a UserInfo leaves _userInfo null.
            // Nothing is then sent, Success is returned, and no callback follows.
            _userInfo = userInfo as UserInfo;
            _device = device;
            _callback = callback;
            if (_userInfo != null)
            {
                // The new password goes into both pass and cpass. Uri.EscapeDataString
                // percent-encodes it for the query string, and a null password is sent as an empty
                // value.
                string command =
                    "/cgi-bin/sdk/basic_sdk.cgi?msubmenu=admin&action=modify&id=admin&pass=" + Uri.EscapeDataString(_userInfo.NewPassword ?? "") + "&cpass=" + Uri.EscapeDataString(_userInfo.NewPassword ?? "");
                SunapiWebRequest webRequest = new SunapiWebRequest(device, command, false);
                try
                {
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseChangePasswordAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                }
                catch (WebException)
                {
                    functionErrorCode = FunctionErrorCode.LoginFail;
                    return functionErrorCode;
                }
            }
            return functionErrorCode;
        }

        /// <summary>
        /// Reads the _userInfo and _device values set by ChangePassword, and is only reached from
        /// ResponseChangePasswordAsync after the admin step succeeded. name is the account whose
        /// password changes; id is the login name stored on the device.
        /// </summary>
        private FunctionErrorCode ChangeUserPassword()
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            string command =
                    "/cgi-bin/sdk/basic_sdk.cgi?msubmenu=user&action=chgpwd" +
                    "&command=ok" +
                    "&name=" + Uri.EscapeDataString(_userInfo.UserName ?? "") +
                    "&pass=" + Uri.EscapeDataString(_userInfo.NewPassword ?? "") +
                    "&id=" + Uri.EscapeDataString(_device.UserName ?? "");
            SunapiWebRequest webRequest = new SunapiWebRequest(_device, command, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(new AsyncCallback(ResponseChangeUserPasswordAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }
            return functionErrorCode;
        }
        public void ResponseChangePasswordAsync(IAsyncResult result)
        {
            string empty = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // Redirects are followed with this same handler, so the gate below only sees the
                // final response. An empty location ends the exchange without a callback.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectLocation.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, redirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseChangePasswordAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                else
                {
                    // On a 200 response the result is the device's success state text, replaced
                    // with Fail only when the whole body is exactly NG (Equals, not Contains). Any
                    // other non-redirect status leaves the result empty.
                    if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                    {
                        StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                        empty = _device.StateChange(WebExceptionStatus.Success, "");
                        string responseText = streamReader.ReadToEnd();
                        if (responseText.Equals("NG"))
                        {
                            empty = "Fail";
                        }
                    }
                    httpWebResponse.Close();
                }
            }
            catch (WebException ex)
            {
                empty = _device.StateChange(ex.Status, "");
                _callback(_device, empty, null);
                return;
            }       
            // The user password step follows only when the admin step succeeded; a "Fail" body
            // or a non-200 status (empty result) reaches the callback instead.
            if (!empty.Equals("Success"))
            {
                _callback(_device, empty, null);
                return;
            }
            ChangeUserPassword();
        }

        public void ResponseChangeUserPasswordAsync(IAsyncResult result)
        {
            string empty = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectLocation.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, redirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseChangeUserPasswordAsync)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                else
                {
                    // The status is handled as in the admin step: an exact NG body gives Fail, and
                    // a non-200 status gives an empty result.
                    if (HttpStatusCode.OK == httpWebResponse.StatusCode)
                    {
                        StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                        empty = _device.StateChange(WebExceptionStatus.Success, "");
                        string responseText = streamReader.ReadToEnd();
                        if (responseText.Equals("NG"))
                        {
                            empty = "Fail";
                        }
                    }
                    httpWebResponse.Close();
                }
            }
            catch (WebException ex)
            {
                // A network failure is turned into state text by the device and passed to the
                // callback at once, ending the change.
                empty = _device.StateChange(ex.Status, "");
                _callback(_device, empty, null);
                return;
            }
            // This step runs only after the admin step succeeded, so its result is the outcome of
            // the whole change.
            _callback(_device, empty, null);
        }

        private void Timeout(object obj, bool bResult)
        {
            // Reports only a wait that ran out after 25000 ms, whichever of the two steps was
            // pending at the time.
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
