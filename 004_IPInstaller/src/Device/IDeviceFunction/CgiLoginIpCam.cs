/*
 * Queries the about page of a camera or encoder, treats a readable answer as a successful login,
 * and copies version, serial and other values from the reply into the RemoteDevice. The public
 * LoginAsync picks the query by device protocol, and the private overload starts the request with
 * a 25-second timeout. Response runs on a thread-pool thread. It follows 301 and 302 replies by
 * re-entering itself and passes a 200 body to ReadDataStream. The result becomes a device state
 * change that is handed to the callback kept in the shared fields, which a later call replaces.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using System.Diagnostics;
using IP_Installer.Common;
using IP_Installer.Network.Sunapi;

namespace IP_Installer.Device.IDeviceFunction
{
    public class CgiLoginIpCam : ILogin
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        public FunctionErrorCode LoginAsync(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionErrCode = FunctionErrorCode.Success;

            _device = device;
            _callback = callback;


          // Devices of the DeviceIpcam protocol get action view2; every other protocol gets view3.
          if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceIpcam))
          {
            functionErrCode = LoginAsync(device, "/cgi-bin/about.cgi?msubmenu=about&action=view2");
          }
          else
          {
            functionErrCode = LoginAsync(device, "/cgi-bin/about.cgi?msubmenu=about&action=view3");
          }
            

            return functionErrCode;
        }

        /// <summary>
        /// A WebException while starting the request returns LoginFail without calling the
        /// callback. Otherwise Success only means that the request was started.
        /// </summary>
        private FunctionErrorCode LoginAsync(RemoteDevice device, string query)
        {
            FunctionErrorCode functionErrCode = FunctionErrorCode.Success;

            SunapiWebRequest webRequest = new SunapiWebRequest(device, query);

            try
            {
                IAsyncResult result = webRequest.BeginGetResponse(new AsyncCallback(Response));
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25 * 1000, true);
            }
            catch (WebException )
            {
                functionErrCode = FunctionErrorCode.LoginFail;
                return functionErrCode;
            }
            return functionErrCode;
        }

        public void Response(IAsyncResult result)
        {
            string convertEvent = "";
            FunctionErrorCode functionErrCode = FunctionErrorCode.Success;

            try
            {
                HttpWebResponse httpRes = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // After a 200 body is parsed, control falls through to the Close below. Any other
                // non-redirect status is closed and counted as success.
                if (HttpStatusCode.OK == httpRes.StatusCode)
                {
                    functionErrCode = ReadDataStream(httpRes);
                }
                else if (HttpStatusCode.MovedPermanently == httpRes.StatusCode || HttpStatusCode.Found == httpRes.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(httpRes);

                    httpRes.Close();
                    // An empty location ends handling here without calling the callback.
                    if (strLocation.Equals(""))
                        return;

                    SunapiWebRequest request = new SunapiWebRequest(_device, strLocation, true);

                    var reqeusResult = request.BeginGetResponse(new AsyncCallback(Response));
                    ThreadPool.RegisterWaitForSingleObject(reqeusResult.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25 * 1000, true);
                    return;
                }
                httpRes.Close();
            }
            catch (WebException ex)
            {
                // A failed request marks these fields "None", so the device no longer carries
                // values from an earlier reply.
                _device.FirmwareVersion = "None";
                _device.SerialNumber = "None";
                _device.IspVersion = "None";
                _device.MotionBoardVersion = "None";

                convertEvent = _device.StateChange(ex.Status, "");
                _callback(_device, convertEvent, null);
                return;
            }
            if (functionErrCode.Equals(FunctionErrorCode.Success))
            {
                convertEvent = _device.StateChange(WebExceptionStatus.Success, "");
                _callback(_device, convertEvent, null);
            }
            else
            {
                // An "NG" body (NoSupport) is a refusal; Fail is a read error of the body.
                convertEvent = _device.StateChange(functionErrCode.Equals(FunctionErrorCode.NoSupport) ? WebExceptionStatus.ProtocolError : WebExceptionStatus.ReceiveFailure, "");
                _callback(_device, convertEvent, null);
            }
        }

        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader readStream = new StreamReader(httpWebResponse.GetResponseStream());

                string resultString = readStream.ReadToEnd();

                // Only a body that is exactly "NG" counts as a refusal; any other text is parsed.
                if (resultString.Equals("NG"))
                {
                    return FunctionErrorCode.NoSupport;
                }

                // Read line by line
                string[] results = Regex.Split(resultString, "\r\n");
                bool isModelNameField = false;
                // The model name is taken from the reply only when the device has no MAC address
                // yet.
                if (_device.Network.MacAddress.Equals(""))
                {
                    isModelNameField = true;
                }
                foreach (string line in results)
                {

                    // The keys are tested in this order and only the first match is used, except
                    // model, which is checked separately. A line holding "a1_version" is excluded
                    // here, so it falls to the serial branch.
                    if (line.Contains("version:") && !line.Contains("a1_version"))
                    {
                        // Substring skips as many characters as the key has, so the key must open
                        // the line: "version:1.20" gives "1.20".
                        _device.FirmwareVersion = line.Substring("version:".Length);
                    }
                    else if (line.Contains("serial:"))
                    {
                            _device.SerialNumber = line.Substring("serial:".Length);

                            // Some replies carry the a1_version value on the serial line. For
                            // "serial:ZN123a1_version:2.0", the value is "ZN123a1_version:2.0" and
                            // "a1_version" starts at index 5. IspVersion becomes the text from
                            // index 5 + 11 = 16, "2.0", and SerialNumber is cut to "ZN123".
                            if (_device.SerialNumber.Contains("a1_version:"))
                            {
                                int index = line.Substring("serial:".Length).LastIndexOf("a1_version");
                                _device.IspVersion = line.Substring("serial:".Length).Substring(index + "a1_version:".Length);
                                _device.SerialNumber = _device.SerialNumber.Substring(0, _device.SerialNumber.IndexOf("a1_version:"));
                                _device.SerialNumber = _device.SerialNumber.Replace("\n", "");
                            }
                    }
                    else if (line.Contains("isp:"))
                    {
                        _device.IspVersion = line.Substring("isp:".Length);
                    }
                    else if (line.Contains("broadcasting:"))
                    {
                        _device.Broadcasting = line.Substring("broadcasting:".Length);
                    }
                    else if (line.Contains("ptz:"))
                    {
                        _device.MotionBoardVersion = line.Substring("ptz:".Length);
                    }
                    if (isModelNameField && line.Contains("model:"))
                    {
                        _device.DeviceName = line.Substring("model:".Length);
                    }
                }
                // ModelType is filled only when it is empty. Any of the listed model names is
                // copied as is, and every other name gets the fixed generic label.
                if (_device.ModelType.Equals(""))
                {
                    if (_device.DeviceName.Equals("SNB-2000") || _device.DeviceName.Equals("SNB-3000") || _device.DeviceName.Equals("SND-3080")
                            || _device.DeviceName.Equals("SND-3080C") || _device.DeviceName.Equals("SND-3080F") || _device.DeviceName.Equals("SND-3080CF") || _device.DeviceName.Equals("SNV-3080") || _device.DeviceName.Equals("SND-3081"))
                    {
                        _device.ModelType = _device.DeviceName;
                    }
                    else
                    {
                        _device.ModelType = "Quavilor Network Camera/Encoder";
                    }
                }
            }
            catch (WebException wexc)
            {
                // A WebException while reading marks these fields "None", updates the device state
                // and returns Fail, which Response maps to ReceiveFailure.
                _device.FirmwareVersion = "None";
                _device.SerialNumber = "None";
                _device.IspVersion = "None";
                _device.MotionBoardVersion = "None";

                var convertEvent = _device.StateChange(wexc.Status, "");
                return FunctionErrorCode.Fail;
            }
            catch (Exception exc)
            {
                // Any other exception is only traced, so the method still returns Success with
                // whatever fields were already set.
                Trace.WriteLine(exc);
            }


            return FunctionErrorCode.Success;
        }

        private void Timeout(object obj, bool bResult)
        {
            // On timeout the device state is also set to Timeout before the callback receives
            // "Timeout NotConnect".
            if (bResult)
            {
                _device.StateChange(WebExceptionStatus.Timeout, "");
                _callback(_device, "Timeout NotConnect", null);
            }
        }


    }
}
