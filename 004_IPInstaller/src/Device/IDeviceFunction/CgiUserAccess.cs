/*
 * Fetches profile-access data from a device, either the profile list or the user list, and stores
 * the raw reply body in device.CommandResult for the caller to read after the callback. Both
 * public methods clear CommandResult, store the device and callback in fields, and share SendAsync
 * and ResponseAsync. Redirects are followed back into ResponseAsync, and each request has a
 * 25-second wait that reports "Timeout NotConnect".
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiUserAccess : IUserAccess
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        /// <summary>
        /// Selects the type query value: profile sends type=profile and users sends type=user.
        /// </summary>
        private enum ProfileAccess
        {
            profile,
            users
        }

        public FunctionErrorCode GetProfileAccess(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // CommandResult is cleared before sending, so a reply that cannot be read leaves ""
            // rather than the result of an earlier request.
            device.CommandResult = "";
            _device = device;
            _callback = callback;

            return SendAsync(device, ProfileAccess.profile);
        }

        public FunctionErrorCode GetCurrentUsers(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            device.CommandResult = "";
            _device = device;
            _callback = callback;

            // The code from SendAsync is discarded here, so this method returns Success even when
            // sending failed. GetProfileAccess passes that code on.
            SendAsync(device, ProfileAccess.users);

            return FunctionErrorCode.Success;
        }

        private FunctionErrorCode SendAsync(RemoteDevice device, ProfileAccess access)
        {
            FunctionErrorCode functionError = FunctionErrorCode.Success;

            string strCgiCommand;
            if (access.Equals(ProfileAccess.profile))
            {
                strCgiCommand = "/cgi-bin/system.cgi?msubmenu=profileaccess&action=view&type=profile";
            }
            else
            {
                strCgiCommand = "/cgi-bin/system.cgi?msubmenu=profileaccess&action=view&type=user";
            }

            SunapiWebRequest webRequestWithSunapi = new SunapiWebRequest(device, strCgiCommand, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseAsync).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
            }
            catch (Exception)
            {
                functionError = FunctionErrorCode.LoginFail;
                return functionError;
            }

            return functionError;
        }

        public void ResponseAsync(IAsyncResult result)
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

                    ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseAsync).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
                    return;
                }
                // The result of ReadDataStream is ignored, so a body that cannot be read still
                // reaches StateChange with Success while CommandResult stays "".
                ReadDataStream(response);
                response.Close();
            }
            catch(WebException e)
            {
                // The WebException status is mapped by StateChange to the state string sent to the
                // callback.
                state = _device.StateChange(e.Status, "");
                _callback(_device, state, null);
                return;
            }
            state = _device.StateChange(WebExceptionStatus.Success, "");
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
