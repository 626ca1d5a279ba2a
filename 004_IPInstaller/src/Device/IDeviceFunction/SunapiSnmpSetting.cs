/*
 * Reads and writes a device's SNMP and SNMP trap settings over HTTP through the network.cgi
 * endpoint, one asynchronous request at a time. Each public Set or Get method stores the device
 * and callback in fields, builds the query string and starts the request. It then registers a
 * 25-second wait on the request and returns at once. The matching Response handler runs when the
 * reply arrives, follows 301/302 redirects by sending a new request back to itself, and then
 * either checks for an OK reply (Set) or parses key=value lines into the device's Network data
 * (Get). Every outcome, including the timeout, reaches the caller only through the stored callback
 * as a status string, with a null third argument.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Device;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using System.Text.RegularExpressions;

namespace IP_Installer.Device.IDeviceFunction
{
    internal class SunapiSnmpSetting : ISunapiSnmpSetting
    {
        /// <summary>
        /// _device and _callback hold the device and callback of the latest Set or Get call, and
        /// every handler and Timeout reads them. A new call made before the previous reply arrives
        /// replaces both.
        /// </summary>
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        /// <summary>
        /// Builds the snmptrap set query from an SnmpTrapData argument and starts the request. The
        /// return value only says whether the request was started; the device's verdict arrives
        /// later through the callback. If arg is not SnmpTrapData, no options are added and the
        /// query is just msubmenu=snmptrap&amp;action=set.
        /// </summary>
        public FunctionErrorCode SetSnmpTrap(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode eResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            string strOption = "";

            SnmpTrapData snmpTrap = arg as SnmpTrapData;
            if (snmpTrap != null)
            {
                // VersionTrap is a nullable bool read through Value, so ToString yields True or
                // False. The trap detail fields below are only sent when it is true.
                strOption = strOption + "&Enable=" + snmpTrap.VersionTrap.ToString();
                if (snmpTrap.VersionTrap.Value)
                {
                    // An empty community turns community use off instead of sending an empty
                    // value. Example: Community "a b" with authentication failure on gives
                    // &Trap.0.Community=a%20b, then the address, then
                    // &Trap.0.AuthenticationFailure=True.
                    if (!string.IsNullOrEmpty(snmpTrap.Community))
                    {
                        strOption = strOption + "&Trap.0.Community=" + Uri.EscapeDataString(snmpTrap.Community);
                    }
                    else
                    {
                        strOption += "&Trap.0.UseCommunity=False";
                    }
                    strOption = strOption + "&Trap.0.Address=" + snmpTrap.IPAddress;
                    strOption = strOption + "&Trap.0.AuthenticationFailure=" + snmpTrap.AuthenticationFailure.ToString();
                }
                // LinkUp is sent only when the device reports the link-up trap option, whether or
                // not traps are enabled.
                if (device.NetworkAttributes.SnmpTrap.IsLinkUp)
                {
                    strOption = strOption + "&Trap.0.LinkUp=" + snmpTrap.LinkUp.ToString();
                }


            }

            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=snmptrap" + "&action=set" + strOption, false);
            try
            {
                // The wait runs once: if the response has not signaled its handle within 25000 ms,
                // Timeout is called with true. A WebException thrown while starting the request is
                // returned as LoginFail.
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseSetSnmpTrap).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                eResult = FunctionErrorCode.LoginFail;
                return eResult;
            }
            return eResult;
        }

        /// <summary>
        /// Completes the set request. For 301/302 it reads the redirect target, closes the reply
        /// and re-sends to that target with this same handler as completion, so the chain continues
        /// until a reply that is not a redirect. An empty target ends the exchange here. A
        /// WebException is turned into a status string by the device's StateChange and passed to
        /// the callback.
        /// </summary>
        public void ResponseSetSnmpTrap(IAsyncResult result)
        {
            string strResponse = "";
            try
            {
                HttpWebResponse webRes = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == webRes.StatusCode || HttpStatusCode.Found == webRes.StatusCode)
                {
                    string redirectLocation = DataDefine.GetRedirectLocation(webRes);
                    webRes.Close();

                    if (redirectLocation.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest req = new SunapiWebRequest(_device, redirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseSetSnmpTrap).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                // The outcome of reading the body is carried in strResponse as Success or Fail,
                // and that is what the callback receives.
                ReadSetSnmpTrap(webRes, out strResponse);
                webRes.Close();
            }
            catch (WebException wEx)
            {
                strResponse = _device.StateChange(wEx.Status, "");
                _callback(_device, strResponse, null);
                return;
            }
            _callback(_device, strResponse, null);
        }

        /// <summary>
        /// Reads the whole body and checks only its first two characters. A body starting OK yields
        /// Success, and one starting NG yields Fail. A body shorter than two characters makes
        /// Substring throw, which the catch turns into Fail.
        /// </summary>
        private FunctionErrorCode ReadSetSnmpTrap(HttpWebResponse httpWebResponse, out string strResult)
        {

            try
            {
                strResult = "";
                if (new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd().Substring(0, 2).Equals("OK"))
                {
                    strResult = "Success";
                }
                else
                {
                    strResult = "Fail";
                }
            }
            catch (Exception)
            {
                strResult = "Fail";
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Builds the snmp set query from an SnmpData argument. Each version flag is sent only when
        /// it has a value, so a null flag is simply left out of the query.
        /// </summary>
        public FunctionErrorCode SetSNMP(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode eResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            string strOption = "";

            SunapiWebRequest req;

            SnmpData snmp = arg as SnmpData;
            if (snmp != null)
            {
                if (snmp.Version1.HasValue)
                {
                    strOption = strOption + "&Version1=" + snmp.Version1.ToString();
                }
                if (snmp.Version2.HasValue)
                {
                    strOption = strOption + "&Version2=" + snmp.Version2.ToString();
                    // Community strings are sent only when Version2 is true. They are URL-escaped,
                    // so "pub&x" becomes pub%26x and cannot split the query.
                    if (snmp.Version2.Value)
                    {
                        strOption = strOption + "&ReadCommunity=" + Uri.EscapeDataString(snmp.ReadCommunity);
                        strOption = strOption + "&WriteCommunity=" + Uri.EscapeDataString(snmp.WriteCommunity);
                    }
                }
                if (snmp.Version3.HasValue)
                {
                    strOption = strOption + "&Version3=" + snmp.Version3.ToString();
                    // Version3 with a non-empty password takes one of two forms. If the device
                    // expects an encrypted password, the query carries only the
                    // IsPasswordEncrypted flag and the password goes into the request body below.
                    // Otherwise the escaped password is put in the query.
                    if (snmp.Version3.Value&& !string.IsNullOrEmpty(snmp.UserPassword))
                    {
                        if (device.NetworkAttributes.Snmp.IsPasswordEncrypted)
                        {
                            strOption += "&IsPasswordEncrypted=True";
                        }
                        else
                        {
                            strOption = strOption + "&UserPassword=" + Uri.EscapeDataString(snmp.UserPassword);
                        }
                    }
                }
                // _device was set to device above, so this reads the same device; a null value
                // counts as false.
                if (_device.NetworkAttributes.Snmp.ShareCommunityStringWithV1.GetValueOrDefault())
                {
                    strOption += "&ShareCommunityStringWithV1=True";
                }
            }

            // Repeats the test from the Version3 branch, so the body is attached exactly when the
            // flag was put in the query. The password is encrypted with the device's RSA key and
            // the result is UTF-8 encoded. Its byte length is given to the request before the
            // bytes are written as the body.
            if (snmp != null && snmp.Version3.GetValueOrDefault() && device.NetworkAttributes.Snmp.IsPasswordEncrypted && !string.IsNullOrEmpty(snmp.UserPassword))
            {
                Encription enc = new Encription("");
                string s = enc.EncryptPW(snmp.UserPassword, device.PasswordRsaKey);
                byte[] encBytes = Encoding.UTF8.GetBytes(s);

                req = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=snmp" + "&action=set" + strOption, encBytes.Length, false);
                req.SetRequestStream(new byte[][] { encBytes });
            }
            else
            {
                req = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=snmp" + "&action=set" + strOption, false);
            }

            try
            {
                // Same 25-second single-shot wait as for the trap request, with Timeout reporting
                // if it expires.
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseSetSNMP).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                eResult = FunctionErrorCode.LoginFail;
                return eResult;
            }
            return eResult;
        }

        /// <summary>
        /// Same redirect and error handling as ResponseSetSnmpTrap, but it re-sends with this
        /// handler so redirects of the snmp request stay on it.
        /// </summary>
        public void ResponseSetSNMP(IAsyncResult result)
        {
            string strResponse = "";
            try
            {
                HttpWebResponse webRes = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == webRes.StatusCode || HttpStatusCode.Found == webRes.StatusCode)
                {
                    string redirectLocation = DataDefine.GetRedirectLocation(webRes);
                    webRes.Close();

                    if (redirectLocation.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest req = new SunapiWebRequest(_device, redirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseSetSNMP).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                ReadSetSNMP(webRes, out strResponse);
                webRes.Close();
            }
            catch (WebException wEx)
            {
                strResponse = _device.StateChange(wEx.Status, "");
                _callback(_device, strResponse, null);
                return;
            }
            _callback(_device, strResponse, null);
        }

        /// <summary>
        /// Same two-character OK test as ReadSetSnmpTrap; a short or unreadable body gives Fail.
        /// </summary>
        private FunctionErrorCode ReadSetSNMP(HttpWebResponse httpWebResponse, out string strResult)
        {

            try
            {
                strResult = "";
                if (new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd().Substring(0, 2).Equals("OK"))
                {
                    strResult = "Success";
                }
                else
                {
                    strResult = "Fail";
                }
            }
            catch (Exception)
            {
                strResult = "Fail";
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Called by the thread pool once per registered wait. bResult is true only when 25000 ms
        /// passed before the response handle was signaled, and then the callback gets the text
        /// Timeout NotConnect. A false bResult means the response arrived and its handler reports
        /// instead.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect",null);
            }
        }


        /// <summary>
        /// Requests the current snmp settings. Unlike the set methods, any exception while creating
        /// or starting the request is reported as LoginFail.
        /// </summary>
        public FunctionErrorCode GetSNMP(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode eResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            try
            {
                SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=snmp" + "&action=view", false);
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseGetSnmpInfo).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (Exception)
            {
                eResult = FunctionErrorCode.LoginFail;
                return eResult;
            }
            return eResult;
        }

        public void ResponseGetSnmpInfo(IAsyncResult result)
        {
            string strResponse = "";
            HttpWebResponse webRes = null;
            try
            {
                // AsyncState is expected to be the HttpWebRequest. When it is null nothing is
                // read, and the code falls through to report success with the device's existing
                // values.
                if (result.AsyncState != null)
                {
                    webRes = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                    if (HttpStatusCode.MovedPermanently == webRes.StatusCode || HttpStatusCode.Found == webRes.StatusCode)
                    {
                        string redirectLocation = DataDefine.GetRedirectLocation(webRes);
                        webRes.Close();

                        if (redirectLocation.Equals(""))
                        {
                            return;
                        }

                        if (redirectLocation.Contains("https://"))
                        {
                            Uri sunapiUrl = new Uri(redirectLocation);
                            int port = sunapiUrl.Port;

                            _device.Network.Https = port;
                            _device.Network.IsHttps = true;
                        }

                        SunapiWebRequest req = new SunapiWebRequest(_device, redirectLocation, true);
                        ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseGetSnmpInfo).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }

                    // The body is read to the end before any check. NG or an empty body is
                    // reported as Fail with no fields changed.
                    string response = new StreamReader(webRes.GetResponseStream()).ReadToEnd();

                    if (response.Equals("NG") || response.Equals(""))
                    {
                        _callback(_device, "Fail", null);
                        return;
                    }

                    // The body is split into lines on CRLF, and each line is matched with Contains
                    // in this order. The first match wins, so each line sets at most one field.
                    // The value is everything after the key's length counted from the start of the
                    // line, so the key is expected at the start. For example, Version3=True sets
                    // Version3 to true, while Version3=False or any other text sets false.
                    Regex r = new Regex("\r\n");
                    foreach (string param in r.Split(response))
                    {
                        if (param.Contains("Version1="))
                        {
                            _device.Network.SnmpData.Version1 = param.Substring("Version1=".Length) == "True" ? true : false;
                        }
                        else if (param.Contains("Version2="))
                        {
                            _device.Network.SnmpData.Version2 = param.Substring("Version2=".Length) == "True" ? true : false;
                        }
                        else if (param.Contains("Version3="))
                        {
                            _device.Network.SnmpData.Version3 = param.Substring("Version3=".Length) == "True" ? true : false;
                        }
                        else if (param.Contains("ReadCommunity="))
                        {
                            _device.Network.SnmpData.ReadCommunity = param.Substring("ReadCommunity=".Length);
                        }
                        else if (param.Contains("WriteCommunity="))
                        {
                            _device.Network.SnmpData.WriteCommunity = param.Substring("WriteCommunity=".Length);
                        }
                        else if (param.Contains("UserPassword="))
                        {
                            _device.Network.SnmpData.UserPassword = param.Substring("UserPassword=".Length);
                        }
                    }

                    webRes.Close();
                }
            }
            catch (WebException wEx)
            {
                string exStr = _device.StateChange(wEx.Status, "");
                _callback(_device, exStr, null);
                return;
            }
            // Success goes through StateChange like the error statuses do, and its result is what
            // the callback receives after the fields are stored.
            strResponse = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, strResponse, null);
        }

        /// <summary>
        /// Same flow as GetSNMP, but for the snmptrap view; any exception while starting the
        /// request is LoginFail.
        /// </summary>
        public FunctionErrorCode GetSnmpTrap(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode eResult = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            try
            {
                SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/network.cgi?msubmenu=snmptrap" + "&action=view", false);
                ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseGetSnmpTrapInfo).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (Exception)
            {
                eResult = FunctionErrorCode.LoginFail;
                return eResult;
            }
            return eResult;
        }

        /// <summary>
        /// Mirrors ResponseGetSnmpInfo, including the HTTPS port capture on redirect, but fills the
        /// device's SnmpTrap data.
        /// </summary>
        public void ResponseGetSnmpTrapInfo(IAsyncResult result)
        {
            string strResponse = "";
            HttpWebResponse webRes = null;
            try
            {
                if (result.AsyncState != null)
                {
                    webRes = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                    if (HttpStatusCode.MovedPermanently == webRes.StatusCode || HttpStatusCode.Found == webRes.StatusCode)
                    {
                        string redirectLocation = DataDefine.GetRedirectLocation(webRes);
                        webRes.Close();

                        if (redirectLocation.Equals(""))
                        {
                            return;
                        }

                        if (redirectLocation.Contains("https://"))
                        {
                            Uri sunapiUrl = new Uri(redirectLocation);
                            int port = sunapiUrl.Port;

                            _device.Network.Https = port;
                            _device.Network.IsHttps = true;
                        }

                        SunapiWebRequest req = new SunapiWebRequest(_device, redirectLocation, true);
                        ThreadPool.RegisterWaitForSingleObject(req.BeginGetResponse(ResponseGetSnmpTrapInfo).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }

                    string response = new StreamReader(webRes.GetResponseStream()).ReadToEnd();

                    if (response.Equals("NG") || response.Equals(""))
                    {
                        _callback(_device, "Fail", null);
                        return;
                    }

                    Regex r = new Regex("\r\n");
                    foreach (string param in r.Split(response))
                    {
                        // Enable= is tested first, so any line containing it sets VersionTrap.
                        // Boolean fields are true only for the exact text True. Address and
                        // community are stored as raw text without unescaping.
                        if (param.Contains("Enable="))
                        {
                            _device.Network.SnmpTrap.VersionTrap = param.Substring("Enable=".Length) == "True" ? true : false;
                        }
                        else if (param.Contains("Trap.0.AuthenticationFailure="))
                        {
                            _device.Network.SnmpTrap.AuthenticationFailure = param.Substring("Trap.0.AuthenticationFailure=".Length) == "True" ? true : false;
                        }
                        else if (param.Contains("Trap.0.LinkUp="))
                        {
                            _device.Network.SnmpTrap.LinkUp = param.Substring("Trap.0.LinkUp=".Length) == "True" ? true : false;
                        }
                        else if (param.Contains("Trap.0.Address="))
                        {
                            _device.Network.SnmpTrap.IPAddress = param.Substring("Trap.0.Address=".Length);
                        }
                        else if (param.Contains("Trap.0.Community="))
                        {
                            _device.Network.SnmpTrap.Community = param.Substring("Trap.0.Community=".Length);
                        }

                    }
                    webRes.Close();
                }
            }
            catch (WebException wEx)
            {
                string exStr = _device.StateChange(wEx.Status, "");
                _callback(_device, exStr, null);
                return;
            }
            strResponse = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, strResponse, null);
        }
    }
}
