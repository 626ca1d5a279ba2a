/*
 * Changes the device's admin password over HTTP and reports the outcome through a caller-supplied
 * callback. GetPWRsaKey fetches the device's RSA key and stores it on the device. ChangePassword
 * uses that stored key, when it is present and not an error reply, to send the new password
 * encrypted in the request body; otherwise the password goes URL-encoded in the query string. For
 * the encrypted form to be used, GetPWRsaKey must complete before ChangePassword. Both requests
 * follow redirects in their handlers and arm a 25-second timeout that reports "Timeout
 * NotConnect".
 */
using IP_Installer.Common;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiChangePassword : IChangePassword
    {
        /// <summary>
        /// Holds the user info from the last ChangePassword call. The redirect handler reads it
        /// again to re-encrypt the password.
        /// </summary>
        UserInfo ReUserInfo = new UserInfo();
        RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// Returns Success unless starting the request throws a WebException. The key arrives only
        /// through ResponseRSAKeyAsync, which stores it on the device before calling back with a
        /// null object.
        /// </summary>
        public FunctionErrorCode GetPWRsaKey(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode error = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            string cgi = "";
                cgi = "/stw-cgi/security.cgi?msubmenu=rsa&action=view";
            SunapiWebRequest req = new SunapiWebRequest(device, cgi, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(this.ResponseRSAKeyAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                error = FunctionErrorCode.LoginFail;
                return error;
            }
            return error;
        }
        public FunctionErrorCode ChangePassword(RemoteDevice device, object userInfo_, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode error = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            ReUserInfo = userInfo_ as UserInfo;

            string pw = "";
            // If userInfo_ is not a UserInfo, pw stays empty and the query string carries an empty
            // password.
            if (ReUserInfo != null)
                pw = HttpUtility.UrlEncode(ReUserInfo.NewPassword);

            string cgi = "";
            if (device.IsSupportSunapi())
            {
                cgi = "/stw-cgi/security.cgi?msubmenu=users&action=update&Index=0&UserID=admin&Password=" + pw;
            }
            else
            {
                cgi = "/cgi-bin/basic.cgi?msubmenu=user&action=chgpwd&command=ok&name=admin&pass=" + pw;
            }

            SunapiWebRequest req;
            // The encrypted form replaces the query-string URL, so the password is not placed in
            // the URL. An empty key, or a stored error reply containing "NG\rErrorCode", falls
            // back to the URL built above.
            if (device.SupportSunapi && device.PasswordRsaKey != "" && !device.PasswordRsaKey.Contains("NG\rErrorCode"))
            {
                cgi = "/stw-cgi/security.cgi?msubmenu=users&action=update&UserID=admin&Index=0&IsPasswordEncrypted=True";
                Encription enc = new Encription("");
                string encryptPw = enc.EncryptPW(ReUserInfo.NewPassword, device.PasswordRsaKey);
                byte[] encryptPwByte = Encoding.UTF8.GetBytes(encryptPw);
                // The body length is given to the request before SetRequestStream writes the UTF-8
                // bytes of the encrypted password.
                req = new SunapiWebRequest(device, cgi, encryptPwByte.Length, false);
                req.SetRequestStream(new byte[][] { encryptPwByte });
            }
            else
            {
                req = new SunapiWebRequest(device, cgi, false);
            }
            try
            {
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(this.ResponseChangePasswordAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                error = FunctionErrorCode.LoginFail;
                return error;
            }
            return error;
        }
        public void ResponseChangePasswordAsync(IAsyncResult result)
        {
            string sCallbackResult = "";
            try
            {
                HttpWebResponse myHttpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // A redirect always re-sends the RSA-encrypted password as the body to the new
                // location, using the key stored on the device, whichever form the first request
                // used.
                if ((HttpStatusCode.MovedPermanently == myHttpWebResponse.StatusCode) || (HttpStatusCode.Found == myHttpWebResponse.StatusCode))
                {
                    string location = DataDefine.GetRedirectLocation(myHttpWebResponse);
                    myHttpWebResponse.Close();
                    if (location.Equals(""))
                        return;

                    Encription enc = new Encription("");
                    string encryptPw = enc.EncryptPW(ReUserInfo.NewPassword, _device.PasswordRsaKey);
                    byte[] encryptPwByte = Encoding.UTF8.GetBytes(encryptPw);
                    SunapiWebRequest req = new SunapiWebRequest(_device, location, encryptPwByte.Length, true);
                    req.SetRequestStream(new byte[][] { encryptPwByte });
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(this.ResponseChangePasswordAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
                    return;
                }

                // Only a 200 reply sets a result: a body containing NG becomes "Fail", otherwise
                // the success state is sent. Statuses that neither redirect nor throw leave the
                // result as an empty string.
                if (System.Net.HttpStatusCode.OK == myHttpWebResponse.StatusCode)
                {
                    string responseResult;
                    StreamReader response = new StreamReader(myHttpWebResponse.GetResponseStream());
                    sCallbackResult = _device.StateChange(WebExceptionStatus.Success);
                    if ((responseResult = response.ReadToEnd()).Contains("NG"))
                    {
                        sCallbackResult = "Fail";
                    }
                }
                myHttpWebResponse.Close();
            }
            catch (WebException e)
            {
                sCallbackResult = _device.StateChange(e.Status);
                _callback(_device, sCallbackResult, null);
                return;
            }
            _callback(_device, sCallbackResult, null);
        }
        public void ResponseRSAKeyAsync(IAsyncResult result)
        {
            string sCallbackResult = "";
            try
            {
                HttpWebResponse myHttpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if ((HttpStatusCode.MovedPermanently == myHttpWebResponse.StatusCode) || (HttpStatusCode.Found == myHttpWebResponse.StatusCode))
                {
                    string location = DataDefine.GetRedirectLocation(myHttpWebResponse);
                    myHttpWebResponse.Close();
                    if (location.Equals(""))
                        return;

                    SunapiWebRequest req = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(new AsyncCallback(this.ResponseRSAKeyAsync)).AsyncWaitHandle, new WaitOrTimerCallback(this.Timeout), null, 25000, true);
                    return;
                }

                if (System.Net.HttpStatusCode.OK == myHttpWebResponse.StatusCode)
                {
                    string responseResult;
                    StreamReader response = new StreamReader(myHttpWebResponse.GetResponseStream());
                    sCallbackResult = _device.StateChange(WebExceptionStatus.Success);
                    // Only a body exactly equal to "NG" counts as failure here. Any other body,
                    // including a longer error reply, is stored as the key, and ChangePassword
                    // skips encryption when that key contains "NG\rErrorCode".
                    if ((responseResult = response.ReadToEnd()).Equals("NG"))
                    {
                        sCallbackResult = "Fail";
                    }
                    else
                    {
                        _device.PasswordRsaKey = responseResult;
                    }
                }
                myHttpWebResponse.Close();
            }
            catch (WebException e)
            {
                sCallbackResult = _device.StateChange(e.Status);
                _callback(_device, sCallbackResult, null);
                return;
            }
            _callback(_device, sCallbackResult, null);
        }
        /// <summary>
        /// Same timeout reporting as the capability request: only a wait that ran out sends the
        /// timeout string.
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
