/*
 * Reads a device's information through the /stw-cgi/system.cgi deviceinfo request and copies the
 * reported model, serial number, versions, name and MAC into the RemoteDevice. GetDeviceInfo and
 * GetNVRDeviceInfo each create a new SunapiLogin that holds the device and the callback. Each then
 * starts an asynchronous request and registers a 25-second wait whose expiry runs Timeout. The
 * matching Response method follows 301 and 302 redirects by sending a new request that answers
 * back into the same method. It then parses the key=value lines of the reply, merges them into the
 * device, and reports "Success", an error text or "Timeout NotConnect" through the callback. The
 * two response paths differ in how they merge the parsed values: the first checks MAC addresses,
 * the NVR path writes values directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;


namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// SunapiLogin클래스는 ISunapiLogin 인터페이스를 상속하고 있습니다.
    /// 전달된 RemoteDevice을 Login처리합니다.
    /// </summary>
    class SunapiLogin : ISunapiLogin
    {
        
        /// <summary>
        /// Holds the device of the call; each call runs on an instance of its own, so a second call
        /// before the first response arrives leaves that response to the first device and callback.
        /// </summary>
        private RemoteDevice _device;

        // 콜백함수입니다.
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        /// <summary>
        /// Returns Success as soon as the request is started, and the real outcome arrives later
        /// through the callback on a pool thread. The new instance carries this call's device and
        /// callback, so the response and timeout handlers of this call read their own fields. Any
        /// exception while building or starting the request returns LoginFail, and no callback
        /// follows.
        /// </summary>
        public FunctionErrorCode GetDeviceInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var result = FunctionErrorCode.Success;
            var call = new SunapiLogin { _device = device, _callback = callback };

            try
            {
                var webRequest = new SunapiWebRequest(device, "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view", false);
                // The wait is on the async result's handle. If the handle is not signalled within
                // 25 seconds, Timeout runs with its second argument true. Because executeOnlyOnce
                // is true, the wait fires at most once. Timeout does not abort the request, so a
                // reply that arrives later still reaches ResponseGetDeviceInfo.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(call.ResponseGetDeviceInfo).AsyncWaitHandle, call.Timeout, null, TimeSpan.FromSeconds(25), true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            catch (Exception)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            

            return result;
        }


        /// <summary>
        /// Sends the same request as GetDeviceInfo, but the reply goes to ResponseGetNVRDeviceInfo.
        /// The request is built outside the try, and only a WebException is turned into LoginFail.
        /// </summary>
        public FunctionErrorCode GetNVRDeviceInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var result = FunctionErrorCode.Success;
            var call = new SunapiLogin { _device = device, _callback = callback };

            var webRequest = new SunapiWebRequest(device, "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(call.ResponseGetNVRDeviceInfo).AsyncWaitHandle, call.Timeout, null, TimeSpan.FromSeconds(25), true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }


        public void ResponseGetDeviceInfo(IAsyncResult result)
        {
            // count error
            string errCode = "";

            var functionResult = FunctionErrorCode.Success;


            HttpWebResponse httpWebResponse = null;
            try
            {
                // An error status such as 401 or 490 surfaces here as a WebException with
                // ProtocolError and is handled in the catch below.
                httpWebResponse = ((HttpWebRequest) result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    //eg.)  Location: http://192.168.31.210/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view
                    var redirectDestination = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    // An empty Location ends the call at this point: no new request is made and
                    // the callback is not invoked.
                    if (redirectDestination.Equals(""))
                    {
                        return;    
                    }
                    
                    if (redirectDestination.Contains("https://"))
                    {
                        var redirectUri = new Uri(redirectDestination);
                        int httpsPort = redirectUri.Port;
                        _device.Network.Https = httpsPort;
                        _device.Network.IsHttps = true;
                    }
                    var sunapiWebReq = new SunapiWebRequest(_device, redirectDestination, true);
                    // The redirected reply comes back into this same method on this instance, so
                    // the device and callback carry over, and a fresh 25-second wait is registered
                    // for it.
                    ThreadPool.RegisterWaitForSingleObject(sunapiWebReq.BeginGetResponse(ResponseGetDeviceInfo).AsyncWaitHandle, Timeout, null, TimeSpan.FromSeconds(25), true);
                    return;
                }

                var readToEndForDeviceInfo = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                // A body of "NG" or an empty body reports an empty error text and leaves the
                // device unchanged.
                if (readToEndForDeviceInfo.Equals("NG") || readToEndForDeviceInfo.Equals(""))
                {
                    _callback.Invoke(_device, "", null);
                    return; 
                }

                // The body is plain text with one key=value pair per line, separated by CR LF.
                var lineInfoArrForDeviceInfo = Regex.Split(readToEndForDeviceInfo, "\r\n");

                var connectedMacAddress = "";
                var deviceModel = "";
                var serialNumber = "";
                var firmwareVersion = "";
                var ispVersion = "";
                var cgiVersion = "";
                var deviceName = "";
                var motionBoardVersion = "";
                var openSdkVersion = "";
                var deviceLanguage = "";

                // This is decided once before the loop, so a MAC that is set later in this method
                // does not change how Model= lines are handled.
                var isMacAddressEmpty = false;
                if (_device.Network.MacAddress.Equals(""))
                {
                    isMacAddressEmpty = true;
                }

                // The else-if order picks one key per line by substring match. The value is the
                // text after the key's length, counted from the start of the line; for example,
                // "SerialNumber=ABC123" gives "ABC123".
                foreach (var lineInfoForDeviceInfo in lineInfoArrForDeviceInfo)
                {

                    if (lineInfoForDeviceInfo.Contains("Model="))
                    {
                        // DeviceName
                        // CondeIrono 경우 연결한 MacAddress를 확인할 수 없으므로 DeviceName을 보고 판단
                        // RemotDevice의 MacAddress값이 IsNullOrEmpty 인경우에는 Model 이름을 무조건 세팅를 합니다.
                        if (isMacAddressEmpty)
                        {
                            // While the device has no MAC yet, the reported model is written
                            // straight into the device.
                            _device.DeviceName = lineInfoForDeviceInfo.Substring("Model=".Length);
                        }
                        else
                        {
                            // MacAddress가 있는 경우는 Model이름이 비교하여 다르다면 실제카메라의 DeviceName 이 아닌경우이므로 따로 적용합니다.
                            if (!lineInfoForDeviceInfo.Substring("Model=".Length).Equals(_device.DeviceName))
                            {
                                // When the MAC is known, a model that differs from the current one
                                // is held back. It is applied only if the connected MAC matches
                                // further below.
                                deviceModel = lineInfoForDeviceInfo.Substring("Model=".Length);
                            }
                        }
                    }
                    else if (lineInfoForDeviceInfo.Contains("SerialNumber="))
                    {
                        serialNumber = lineInfoForDeviceInfo.Substring("SerialNumber=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("FirmwareVersion="))
                    {
                        firmwareVersion = lineInfoForDeviceInfo.Substring("FirmwareVersion=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("ISPVersion="))
                    {
                        ispVersion = lineInfoForDeviceInfo.Substring("ISPVersion=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("CGIVersion="))
                    {
                        cgiVersion = lineInfoForDeviceInfo.Substring("CGIVersion=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("DeviceName="))
                    {
                        deviceName = lineInfoForDeviceInfo.Substring("DeviceName=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("PTZBoardVersion="))
                    {
                        motionBoardVersion = lineInfoForDeviceInfo.Substring("PTZBoardVersion=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("ConnectedMACAddress=") & isMacAddressEmpty)
                    {
                        // Both ConnectedMACAddress branches store the value the same way, whether
                        // or not the device's MAC was empty.
                        connectedMacAddress = lineInfoForDeviceInfo.Substring("ConnectedMACAddress=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("ConnectedMACAddress="))
                    {
                        connectedMacAddress = lineInfoForDeviceInfo.Substring("ConnectedMACAddress=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("OpenSDKVersion="))
                    {
                        openSdkVersion = lineInfoForDeviceInfo.Substring("OpenSDKVersion=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("Language="))
                    {
                        deviceLanguage = lineInfoForDeviceInfo.Substring("Language=".Length);
                    }
                }

                // A MAC containing "_unknown" takes every parsed value and adopts the reported
                // MAC. The MAC then equals connectedMacAddress, so the case-insensitive comparison
                // that follows also matches and writes the same fields again.
                if (_device.Network.MacAddress.Contains("_unknown"))
                {
                    _device.DeviceName = deviceModel;
                    _device.SerialNumber = serialNumber;
                    _device.FirmwareVersion = firmwareVersion;
                    _device.IspVersion = ispVersion;
                    // Example: "2.5.1" gives {2,5,1}. A version that is missing or has a part that is not a
                    // number is not taken: CgiVersion and SunapiVersion keep what they held.
                    if (cgiVersion.Split('.').All(part => int.TryParse(part, out _)))
                    {
                        _device.CgiVersion = cgiVersion;
                        _device.SunapiVersion = cgiVersion.Split('.').Select(int.Parse).ToArray();
                    }
                    _device.Name = deviceName;
                    _device.MotionBoardVersion = motionBoardVersion;
                    _device.OpenSDK.Version = openSdkVersion;
                    _device.DeviceLanguage = deviceLanguage;
                    _device.Network.MacAddress = connectedMacAddress;
                }

                // CondIrobo CASE
                if (connectedMacAddress.ToLower() == _device.Network.MacAddress.ToLower())
                {
                    // model name 변경됨
                    if (deviceModel != "")
                    {
                        // The preceding MAC comparison ignores case, so "00:16:6C:AA:BB:CC" and
                        // "00:16:6c:aa:bb:cc" agree. deviceModel is non-empty only when the
                        // reported model differed from DeviceName.
                        _device.DeviceName = deviceModel;
                    }

                    _device.SerialNumber = serialNumber;
                    _device.FirmwareVersion = firmwareVersion;
                    _device.IspVersion = ispVersion;
                    // The same numeric check as above applies: a missing or non-numeric CGI
                    // version leaves CgiVersion and SunapiVersion as they were.
                    if (cgiVersion.Split('.').All(part => int.TryParse(part, out _)))
                    {
                        _device.CgiVersion = cgiVersion;
                        _device.SunapiVersion = cgiVersion.Split('.').Select(int.Parse).ToArray();
                    }
                    _device.Name = deviceName;
                    _device.MotionBoardVersion = motionBoardVersion;
                    _device.OpenSDK.Version = openSdkVersion;
                    _device.DeviceLanguage = deviceLanguage;
                }
                else if(_device.Network.MacAddress.Equals(""))
                {
                    // The device had no MAC and the reply named a different one, so only the MAC
                    // is adopted and the other parsed values are dropped. If both are empty, the
                    // branch above matches instead, because "" equals "".
                    _device.Network.MacAddress = connectedMacAddress;
                }

                // The response is closed only after the device fields are set, and the success
                // report follows outside the try.
                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }

                // Any web failure sets the device description to "Unknown" and takes StateChange's
                // text for the status, using the " Login" suffix.
                _device.Description = "Unknown";
                errCode = _device.StateChange(e.Status, " Login");

                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    var response = e.Response as HttpWebResponse;
                    if (response != null)
                    {
                        // Status 490 replaces that text with the server's status description, or
                        // with "Account Blocked" when the server sends none.
                        if (response.StatusCode == (HttpStatusCode)490)
                        {
                            if (string.IsNullOrEmpty(response.StatusDescription))
                            {
                                errCode = "Account Blocked";
                            }
                            else
                            {
                                errCode = response.StatusDescription;
                            }
                        }
                        response.Close();
                    }
                }

                // The error path reports and returns here, so the success report below is skipped.
                _callback.Invoke(_device, errCode, null);

                return;
            }



            // This point is reached only after a reply has been parsed; the "NG", empty-body and
            // redirect paths returned earlier. The device state is set to success with the "
            // Login" suffix.
            if (functionResult.Equals(FunctionErrorCode.Success))
            {
                _device.StateChange(WebExceptionStatus.Success, " Login");
                _callback.Invoke(_device, "Success", null);
            }
        }

        /// <summary>
        /// Parses the same reply as ResponseGetDeviceInfo but writes each value into the device as
        /// it is read, with no MAC comparison. Success is reported with an empty StateChange
        /// suffix.
        /// </summary>
        public void ResponseGetNVRDeviceInfo(IAsyncResult result)
        {
            string errCode = "";
            var functionResult = FunctionErrorCode.Success;

            try
            {
                var httpWebResponse = ((HttpWebRequest)result.AsyncState).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    //eg.)  Location: http://192.168.31.210/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view
                    var redirectDestination = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (redirectDestination.Equals(""))
                    {
                        return;
                    }

                    // Unlike ResponseGetDeviceInfo, an https redirect does not update the device's
                    // HTTPS port or flag here.
                    var sunapiWebReq = new SunapiWebRequest(_device, redirectDestination, true);
                    ThreadPool.RegisterWaitForSingleObject(sunapiWebReq.BeginGetResponse(ResponseGetNVRDeviceInfo).AsyncWaitHandle, Timeout, null, TimeSpan.FromSeconds(25), true);
                    return;
                }

                var readToEndForDeviceInfo = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();

                if (readToEndForDeviceInfo.Equals("NG") || readToEndForDeviceInfo.Equals(""))
                {
                    _callback.Invoke(_device, "", null);
                    return;
                }


                var lineInfoArrForDeviceInfo = Regex.Split(readToEndForDeviceInfo, "\r\n");
                    
                bool isMacAddressEmpty = false;
                if (_device.Network.MacAddress.Equals(""))
                {
                    isMacAddressEmpty = true;
                }

                RemoteDevice deviceInfo = _device;

                foreach (var lineInfoForDeviceInfo in lineInfoArrForDeviceInfo)
                {
                    if (lineInfoForDeviceInfo.Contains("Model="))
                    {
                        // DeviceName
                        // CondeIrono 경우 연결한 MacAddress를 확인할 수 없으므로 DeviceName을 보고 판단
                        // RemotDevice의 MacAddress값이 IsNullOrEmpty 인경우에는 Model 이름을 무조건 세팅를 합니다.
                        if (isMacAddressEmpty)
                        {
                            _device.DeviceName = lineInfoForDeviceInfo.Substring("Model=".Length);
                        }
                        else
                        {
                            // MacAddress가 있는 경우는 Model이름이 비교하여 다르다면 실제카메라의 DeviceName 이 아닌경우이므로 따로 적용합니다.
                            if (!lineInfoForDeviceInfo.Substring("Model=".Length).Equals(_device.DeviceName))
                            {
                                // Here a differing model replaces DeviceName immediately, instead
                                // of waiting for a MAC match.
                                _device.DeviceName = lineInfoForDeviceInfo.Substring("Model=".Length);
                            }
                        }
                    }
                    else if (lineInfoForDeviceInfo.Contains("SerialNumber="))
                    {
                        _device.SerialNumber = lineInfoForDeviceInfo.Substring("SerialNumber=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("FirmwareVersion="))
                    {
                        _device.FirmwareVersion = lineInfoForDeviceInfo.Substring("FirmwareVersion=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("ISPVersion="))
                    {
                        _device.IspVersion = lineInfoForDeviceInfo.Substring("ISPVersion=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("CGIVersion="))
                    {
                        // CgiVersion is stored as text only; this path does not fill
                        // SunapiVersion.
                        _device.CgiVersion = lineInfoForDeviceInfo.Substring("CGIVersion=".Length);
                    }
                    else if (lineInfoForDeviceInfo.Contains("DeviceName="))
                    {
                        _device.Name = lineInfoForDeviceInfo.Substring("DeviceName=".Length);
                    }
                }

                if (deviceInfo.Network.MacAddress == _device.Network.MacAddress)
                {
                    _device.SerialNumber = deviceInfo.SerialNumber;
                    _device.DeviceName = deviceInfo.DeviceName;
                }

                httpWebResponse.Close();
            }

            catch (WebException e)
            {

                Console.WriteLine("HTTP Status Code: " + e.Message);
                
                var response = e.Response as HttpWebResponse;

                if (e.Status == WebExceptionStatus.ProtocolError && response != null)
                {
                    if (response.StatusCode == (HttpStatusCode) 490)
                        errCode = response.StatusDescription;
                }

                // Only status 490 sets the error text, and every other failure reports an empty
                // text. The description becomes "Error", or the status such as "Error :
                // Unauthorized" for 401. The device state is not changed in this path.
                if (response == null)
                {
                    _device.Description = "Error";

                }
                else
                {
                    _device.Description = "Error : " + response.StatusCode.ToString();
                    response.Close();

                }

                _callback.Invoke(_device, errCode, null);
                return;
            }



            if (functionResult.Equals(FunctionErrorCode.Success))
            {
                _device.StateChange(WebExceptionStatus.Success, "");
                _callback.Invoke(_device, "Success", null);

            }
        }



        /// <summary>
        /// Runs when the registered wait ends. bResult is true only if 25 seconds passed before the
        /// response handle was signalled; in that case the device state becomes Timeout and
        /// "Timeout NotConnect" is reported.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                _device.StateChange(WebExceptionStatus.Timeout, "");
                _callback.Invoke(_device, "Timeout NotConnect", null);
            }
        }

    }
}
