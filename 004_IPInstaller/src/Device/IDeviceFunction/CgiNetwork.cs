/*
 * Reads and changes a device's RTSP port and DNS servers over its HTTP CGI interface. Each public
 * method stores the device and callback in fields, then starts an asynchronous request; the
 * response handler runs later on a pool thread and reads those fields. Every request is watched by
 * a 25-second wait whose Timeout handler reports "Timeout NotConnect". A 301 or 302 reply is
 * re-requested at the redirect location with the same handler. A successful apply answered with
 * exactly "OK" triggers a fresh read, so the caller's final callback carries the re-read values.
 */
using IP_Installer.Common;
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiNetwork : INetwork
    {
        /// <summary>
        /// Shared by the response and timeout handlers, which have no other link to the request; a
        /// new public call replaces it, so handlers still pending report against the device stored
        /// last.
        /// </summary>
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        /// <summary>
        /// Returns Success once BeginGetResponse has returned without a WebException; the actual
        /// result reaches the caller only through the stored callback.
        /// </summary>
        public FunctionErrorCode GetNetwork(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return GetNetwork(device);
        }

        public FunctionErrorCode SetNetwork(RemoteDevice device, int port, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetNetwork(device, port);
        }

        public FunctionErrorCode SetNetwork(RemoteDevice device, int port, string dns1, string dns2, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return SetNetwork(device, port, dns1, dns2);
        }

        private FunctionErrorCode GetNetwork(RemoteDevice device)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            // Read request; ResponseGetNetwork parses the reply into _device.Network.
            string url = "/cgi-bin/basic.cgi?msubmenu=ip&action=view";

            SunapiWebRequest request = new SunapiWebRequest(device, url, false);
            try
            {
                // The wait runs once and times out at 25000 ms; when the response completes first,
                // the handle is signalled and Timeout runs with false, which does nothing.
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetNetwork)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                // No wait was registered on this path, so neither handler runs and this code is
                // the only report.
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        private FunctionErrorCode SetNetwork(RemoteDevice device, int port)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string url = "/cgi-bin/basic.cgi?msubmenu=ip&action=apply&rtsp_port=" + port.ToString();

            SunapiWebRequest request = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetNetwork)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null , 25000, true);
            }
            catch (WebException e)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        private FunctionErrorCode SetNetwork(RemoteDevice device, int port, string dns1, string dns2)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            // A value of exactly "..." is sent as an empty parameter; any other string, including
            // "", is URL-encoded as given.
            if (dns1.Equals("..."))
            {
                dns1 = "";
            }
            if (dns2.Equals("..."))
            {
                dns2 = "";
            }

            string url = "/cgi-bin/basic.cgi?msubmenu=ip&action=apply&rtsp_port=" + port.ToString() + "&dns1=" + HttpUtility.UrlEncode(dns1) + "&dns2=" + HttpUtility.UrlEncode(dns2);

            SunapiWebRequest request = new SunapiWebRequest(device, url, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetNetwork)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }

            return errorCode;
        }

        public void ResponseGetNetwork(System.IAsyncResult result)
        {
            string ResultText = "";
            try
            {
                {
                    HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    // A redirect is not parsed; the request is repeated at the Location value with
                    // a new 25-second wait.
                    if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                    {
                        string location = DataDefine.GetRedirectLocation(webResponse);
                        webResponse.Close();
                        // No location means the handler ends silently: the first wait has already
                        // fired with false, so the caller gets no callback.
                        if (location.Equals(""))
                        {
                            return;
                        }
                        else
                        {
                            SunapiWebRequest request = new SunapiWebRequest(_device, location, true);
                            ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetNetwork)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                            return;
                        }
                    }
                    else
                    {
                        ReadDataStream(webResponse);
                        webResponse.Close();
                    }
                }
            }
            catch (WebException exception)
            {
                // Network failures, including those from EndGetResponse and from ReadDataStream's
                // body read, map through StateChange to the text handed to the callback.
                ResultText = _device.StateChange(exception.Status);
                _callback(_device, ResultText, null);
                return;
            }

            ResultText = _device.StateChange(WebExceptionStatus.Success);

            // If parsing left the MAC empty, for example on a first read whose body had no "MAC:"
            // line, the caller gets no callback.
            if (!_device.Network.MacAddress.Equals(""))
                _callback(_device, ResultText, null);
        }

        public void ResponseSetNetwork(System.IAsyncResult result)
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
                            ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseSetNetwork)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true); ;
                        }
                    }
                    else
                    {
                        // An exact "OK" body reruns GetNetwork, so the callback comes from
                        // ResponseGetNetwork with refreshed values; any other body is reported
                        // straight away as the Success state text.
                        if (CheckDataStream(webResponse) == true)
                        {
                            webResponse.Close();
                            GetNetwork(_device);
                        }
                        else
                        {
                            webResponse.Close();
                            ResultText = _device.StateChange(WebExceptionStatus.Success);
                            _callback(_device, ResultText, null);
                        }
                    }
                }
            }
            catch (WebException exception)
            {
                ResultText = _device.StateChange(exception.Status);
                _callback(_device, ResultText, null);
            }
        }

        /// <summary>
        /// True only when the whole body equals "OK" exactly; "OK\r\n" returns false.
        /// </summary>
        private bool CheckDataStream(HttpWebResponse httpWebResponse)
        {
            string body;
            try
            {
                body = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
            }
            catch (IOException e)
            {
                httpWebResponse.Close();
                // Converting to WebException lets ResponseSetNetwork's catch report it as
                // ReceiveFailure.
                throw new WebException(e.Message, e, WebExceptionStatus.ReceiveFailure, null);
            }
            if (body.Equals("OK"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Splits the body on CRLF and takes everything after the key's length as the value; for
        /// example "rtsp_port:554" sets Rtsp to 554. Any parse exception returns Fail, and fields
        /// already set stay set.
        /// </summary>
        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                string allContents = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                string[] strArray = System.Text.RegularExpressions.Regex.Split(allContents, "\r\n");

                bool networkBasic = false;
                // The MAC, gateway, device port and subnet are read only when the MAC is still
                // empty, meaning the first read; later reads refresh just the RTSP port and DNS.
                if (_device.Network.MacAddress.Equals(""))
                {
                    networkBasic = true;
                    _device.IsSupportIpInstall = true;
                }

                for (int i = 0; i < strArray.Length; i++)
                {
                    if (strArray[i].Contains("rtsp_port:"))
                    {
                        _device.Network.Rtsp = Convert.ToInt32(strArray[i].Substring("rtsp_port:".Length));
                    }
                    if (strArray[i].Contains("dns1:"))
                    {
                        _device.Network.Dns1 = strArray[i].Substring("dns1:".Length);
                    }
                    if (strArray[i].Contains("dns2:"))
                    {
                        _device.Network.Dns2 = strArray[i].Substring("dns2:".Length);
                    }
                    if (networkBasic == true)
                    {
                        if (strArray[i].Contains("MAC:"))
                        {
                            _device.Network.MacAddress = strArray[i].Substring("MAC:".Length);
                        }
                        if (strArray[i].Contains("gw:"))
                        {
                            _device.Network.Gateway = strArray[i].Substring("gw:".Length);
                        }
                        if (strArray[i].Contains("deviceport:"))
                        {
                            _device.Port = Convert.ToInt32(strArray[i].Substring("deviceport:".Length));
                        }
                        if (strArray[i].Contains("sm:"))
                        {
                            string subnetmask = strArray[i].Substring("sm:".Length);
                            // The dotted mask is stored as a prefix produced by
                            // DataDefine.ConvertSubnetToPrefix.
                            _device.Network.SubnetMask = DataDefine.ConvertSubnetToPrefix(subnetmask);
                        }
                    }
                }
                return FunctionErrorCode.Success;
            }
            catch (System.Exception)
            {
                return FunctionErrorCode.Fail;
            }
        }

        void Timeout(object obj, bool bResult)
        {
            // True means the 25000 ms wait expired before the response completed.
            if (bResult == true)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
