/*
 * Fetches a device's profile access info from system.cgi and hands the result back through a
 * callback. Each of the two public methods starts a GET and registers a 25-second Timeout wait.
 * Its response handler follows 301/302 redirects by re-requesting the Location with itself as
 * handler, and otherwise reads the body. ResponseAsync stores the raw text in CommandResult, while
 * ResponseAsync2 parses it into the device's UserAccessInfo list. _device and _callback are shared
 * by every handler, so starting another request before one finishes redirects the earlier
 * request's callbacks to the new device and callback.
 */
using IP_Installer.Common;
using IP_Installer.Common.Resources;
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class SunapiProfileAccessInfo : ISunapiProfileAccessInfo
    {
        /// <summary>
        /// Handlers receive only an IAsyncResult, so redirects, parsing and timeouts all reach the
        /// device through this field.
        /// </summary>
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        public FunctionErrorCode GetProfileAccessInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode iFunctionError = FunctionErrorCode.Success;
            // Cleared first, so CommandResult stays empty if the request fails. On the
            // GetProfileAccessInfo2 path nothing writes it, so it stays empty there as well.
            device.CommandResult = "";

            _device = device;
            _callback = callback;

            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/system.cgi?msubmenu=profileaccessinfo&action=view", false);

            try
            {
                // With executeOnlyOnce true, Timeout runs exactly once per registration: with
                // bResult true after 25000 ms without a response, or with false once the response
                // completes.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAsync)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException thrown while starting the request is mapped to LoginFail. In
                // that case the callback is not invoked.
                iFunctionError = FunctionErrorCode.LoginFail;
                return iFunctionError;
            }

            return iFunctionError;
        }

        /// <summary>
        /// Same request as GetProfileAccessInfo, but ResponseAsync2 parses the body into per-user
        /// records instead of keeping the raw text.
        /// </summary>
        public FunctionErrorCode GetProfileAccessInfo2(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode iFunctionError = FunctionErrorCode.Success;
            device.CommandResult = "";

            _device = device;
            _callback = callback;

            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/system.cgi?msubmenu=profileaccessinfo&action=view", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    webRequest.BeginGetResponse(new AsyncCallback(ResponseAsync2)).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                iFunctionError = FunctionErrorCode.LoginFail;
                return iFunctionError;
            }

            return iFunctionError;
        }

        public void ResponseAsync(IAsyncResult result)
        {
            string state = "";

            try
            {
                // EndGetResponse raises WebException for network and HTTP error failures, and the
                // catch below turns these into a device state.
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // A redirect is re-requested at its Location with this same handler. Chained
                // redirects are followed one hop at a time, each with a fresh 25-second wait.
                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode ||
                    HttpStatusCode.Found == webResponse.StatusCode)
                {
                    String newURI = DataDefine.GetRedirectLocation(webResponse);

                    webResponse.Close();

                    // With no Location, the method returns without invoking the callback. Because
                    // the first wait handle was already signaled, Timeout does not fire either.
                    if (newURI.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, newURI, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseAsync)).AsyncWaitHandle,
                        Timeout, null, 25000, true);

                    return;
                }
                else
                {
                    ReadDataStream(webResponse);
                }

                webResponse.Close();
            }
            catch (WebException wexp)
            {
                // StateChange maps the WebException status to the state string passed to the
                // caller. The data argument is null.
                state = _device.StateChange(wexp.Status, "");

                _callback(_device, state, null);

                return;
            }

            // The object argument is null on success as well; the result is read from _device.
            state = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, state, null);
        }

        public void ResponseAsync2(IAsyncResult result)
        {
            string state = "";

            try
            {
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode ||
                    HttpStatusCode.Found == webResponse.StatusCode)
                {
                    String newURI = DataDefine.GetRedirectLocation(webResponse);

                    webResponse.Close();

                    if (newURI.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, newURI, true);
                    ThreadPool.RegisterWaitForSingleObject(
                        webRequest.BeginGetResponse(new AsyncCallback(ResponseAsync2)).AsyncWaitHandle,
                        Timeout, null, 25000, true);

                    return;
                }
                else
                {
                    ReadDataStream2(webResponse);
                }

                webResponse.Close();
            }
            catch (WebException wexp)
            {
                state = _device.StateChange(wexp.Status, "");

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
                Stream rs = httpWebResponse.GetResponseStream();
                StreamReader reader = new StreamReader(rs);
                _device.CommandResult = reader.ReadToEnd();
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        private FunctionErrorCode ReadDataStream2(HttpWebResponse httpWebResponse)
        {
            try
            {
                Stream rs = httpWebResponse.GetResponseStream();
                // Clearing first makes each call replace the list rather than append to it. If
                // parsing throws, the list keeps the users added so far.
                _device.UserAccessInfo.Clear();
                StreamReader reader = new StreamReader(rs);
                string strResponse = reader.ReadToEnd();
                // Only CRLF separates lines. A body using bare LF would stay one string, and the
                // checks below would then see at most one match.
                string[] arrResponse = Regex.Split(strResponse, "\r\n");

                // User
                string strUserFind = "User.";

                // ClientIPAddress
                string strClientIPAddressFind = ".ClientIPAddress=";

                // Bitrate
                string strBitrateFind = ".ClientBitrate=";
                string strClientNetworkConnectionStatusFind = ".ClientNetworkConnectionStatus=";

                // ProfileName
                string strProfileNameFind = ".ProfileNameList=";
                UserAccessInfo tUserAccessInfo = new UserAccessInfo();

                foreach (string str in arrResponse)
                {
                    // Only lines containing "User." or ".Channel." are examined, and each line
                    // sets at most one field, tested in the order below.
                    if ((str.Contains(strUserFind) || str.Contains(".Channel.")))
                    {
                        if (str.Contains(strClientIPAddressFind))
                        {
                            // The value is everything after the key. For example,
                            // "User.1.ClientBitrate=2048" on the next branch gives Bitrate "2048".
                            tUserAccessInfo.Ipaddress = str.Substring(str.IndexOf(strClientIPAddressFind) + strClientIPAddressFind.Length);
                        }
                        else if (str.Contains(strBitrateFind))
                        {
                            tUserAccessInfo.Bitrate = str.Substring(str.IndexOf(strBitrateFind) + strBitrateFind.Length);
                        }
                        else if (str.Contains(strProfileNameFind))
                        {
                            tUserAccessInfo.ProfileName = str.Substring(str.IndexOf(strProfileNameFind) + strProfileNameFind.Length);
                        }
                        else if (str.Contains(strClientNetworkConnectionStatusFind))
                        {
                            // The connection-status line closes a record. The fields gathered
                            // since the previous status line are added as one user, and a fresh
                            // record starts. Fields after the last status line are never added.
                            tUserAccessInfo.ConnectionStatus = str.Substring(str.IndexOf(strClientNetworkConnectionStatusFind) + strClientNetworkConnectionStatusFind.Length);
                            _device.UserAccessInfo.Add(tUserAccessInfo);
                            tUserAccessInfo = new UserAccessInfo();
                        }
                    }
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                // The device state is set to Timeout, but the caller gets a fixed "Timeout
                // NotConnect" string rather than StateChange's return value.
                _device.StateChange(WebExceptionStatus.Timeout, "");
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
