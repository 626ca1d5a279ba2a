/*
 * Reads one camera channel's exposure settings with two chained HTTP GETs and reports them through
 * a single callback. GetExposure saves the device, channel and callback in fields, then queries
 * the camera submenu. ResponseGetData follows 301/302 redirects, parses the reply into the shared
 * exposureData and then starts the imageenhancements query. ResponseGetImageEnhancementsData adds
 * Brightness and calls back with exposureData. Each request gets a 25-second wait on the thread
 * pool, and Timeout reports when that wait expires. The handlers read the saved fields, so a
 * second GetExposure on the same instance while a chain is pending changes which device, channel
 * and callback the pending replies use.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using IP_Installer.Device;

#endregion

namespace IP_Installer.Device.IDeviceFunction.Camera_Setup
{
    class SunapiCameraSetupExposure
    {
        /// <summary>
        /// Device being queried. GetExposure sets it, and both response handlers, the second
        /// request and Timeout read it later on thread-pool threads.
        /// </summary>
        private RemoteDevice device;
        /// <summary>
        /// Receives the outcome as a status string and data. The status is empty on success, or
        /// "Fail", "Timeout NotConnect" or the text from StateChange. The data is exposureData or
        /// null.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
        /// <summary>
        /// Channel index that builds every "Channel.N." key and indexes device.Channel when SSNR
        /// levels are stored.
        /// </summary>
        private int channelNumber;
        /// <summary>
        /// Created once per instance and filled in place by both parsers. A later call that gets a
        /// reply without some key still shows the value from an earlier call. The callback receives
        /// this same object, not a copy.
        /// </summary>
        private ExposureData exposureData = new ExposureData();
        
        // Exposure 정보요청
        public FunctionErrorCode GetExposure(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Kept in fields because the response handlers and Timeout have no other way to reach
            // the device and callback.
            this.device = device;
            this.callback = callback;

            this.channelNumber = channelNumber;
            FunctionErrorCode ret = FunctionErrorCode.Success;

            // Redirect targets are built with true as the third argument, while this first query
            // passes false.
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=camera&action=view", false);
            try{
                // BeginGetResponse returns at once. The registered wait calls Timeout with true if
                // the response's wait handle is not signaled within 25000 ms, and with false once
                // it is. executeOnlyOnce is true, so Timeout runs a single time per request.
                ThreadPool.RegisterWaitForSingleObject(
                    request.BeginGetResponse(
                        new AsyncCallback(ResponseGetData)).AsyncWaitHandle,
                        new WaitOrTimerCallback(Timeout), null, 25000, true
                    );
            }
            catch (WebException e)
            {
                // Only a WebException thrown while starting the request lands here. No callback is
                // made, so this return value is the caller's only sign of the failure.
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }
            // Success means only that the request was started; the settings arrive later through
            // the callback.
            return ret;
        }

        //Exposure 요청값 콜백함수
        private void ResponseGetData(IAsyncResult result)
        {
            // Stays empty unless ReadData fails or a WebException supplies status text. An empty
            // value in the finally block means the chain moves on to the next request.
            string strResult = "";
            // True only after a redirect has been re-requested, so this invocation neither calls
            // back nor starts the next step.
            bool redirected = false;

            try
            {
                // Expects AsyncState to be the underlying HttpWebRequest. EndGetResponse throws
                // WebException for failed requests, and the catch below handles it.
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // 301 and 302 are handled by hand: the location is read and requested again
                // through this same handler.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sURI = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // With no location, strResult is still empty. The finally block therefore
                    // starts the image-enhancement request even though this reply filled no
                    // exposure values.
                    if (sURI.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        // The redirect target gets its own 25-second wait and its reply comes back
                        // into ResponseGetData.
                        SunapiWebRequest request = new SunapiWebRequest(device, sURI, true);
                        ThreadPool.RegisterWaitForSingleObject(
                            request.BeginGetResponse(
                                new AsyncCallback(ResponseGetData)).AsyncWaitHandle,
                                new WaitOrTimerCallback(Timeout), null, 25000, true
                            );
                        redirected = true;
                        return;
                    }
                }
                else
                {
                    // ReadData writes straight into exposureData. Fields it set before a failure
                    // remain set even though the status becomes "Fail".
                    if (!ReadData(response).Equals(FunctionErrorCode.Success))
                    {
                        strResult = "Fail";
                    }
                    response.Close();
                }
            }
            catch (WebException e)
            {
                // After a WebException the finally block still runs; strResult is whatever
                // StateChange returns, so the second request goes out only if it returns "".
                strResult = device.StateChange(e.Status);
                Console.WriteLine("[Exposure][ResponseGetData]" + e.Message.ToString());
                return;
            }
            finally
            {
                // A failed parse or a request error stops the chain here; otherwise the callback is left to the
                // image-enhancement step, which passes back the shared exposureData.
                if (redirected)
                {
                    // The redirected exposure reply continues the chain.
                }
                else if (!strResult.Equals(""))
                {
                    callback(device, strResult, null);
                }
                else
                {
                    // Called from this thread-pool thread; its return code is not checked here.
                    GetImageEnahncemnts();
                }
            }
        }
        /// <summary>
        /// Second step of the chain, with the same redirect handling as ResponseGetData. Every
        /// callback from this handler passes exposureData, after a parse failure or a WebException
        /// as well. The receiver must check the status string before trusting the values.
        /// </summary>
        private void ResponseGetImageEnhancementsData(IAsyncResult result)
        {
            string strResult = "";
            bool redirected = false;

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sURI = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // An empty location ends with a callback whose status is empty, the same as
                    // success, using whatever the first step filled.
                    if (sURI.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        SunapiWebRequest request = new SunapiWebRequest(device, sURI, true);
                        ThreadPool.RegisterWaitForSingleObject(
                            request.BeginGetResponse(
                                new AsyncCallback(ResponseGetImageEnhancementsData)).AsyncWaitHandle,
                                new WaitOrTimerCallback(Timeout), null, 25000, true
                            );
                        redirected = true;
                        return;
                    }
                }
                else
                {
                    if (!ReadImageEnhancementsData(response).Equals(FunctionErrorCode.Success))
                    {
                        strResult = "Fail";
                    }
                    response.Close();
                }
            }
            catch (WebException e)
            {
                // The catch returns, but the finally block still calls back with this status and
                // exposureData.
                strResult = device.StateChange(e.Status);
                Console.WriteLine("[Exposure][ResponseGetImageEnhancementsData]" + e.Message.ToString());
                return;
            }
            finally
            {
                if (!redirected)
                {
                    callback(device, strResult, exposureData);
                }
            }
        }
        /// <summary>
        /// Queries the imageenhancements submenu, whose reply holds Brightness. It relies on the
        /// device and channel fields set by GetExposure.
        /// </summary>
        private FunctionErrorCode GetImageEnahncemnts()
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=imageenhancements&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    request.BeginGetResponse(
                        new AsyncCallback(ResponseGetImageEnhancementsData)).AsyncWaitHandle,
                        new WaitOrTimerCallback(Timeout), null, 25000, true
                    );
            }
            catch (WebException e)
            {
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Parses the key=value lines for the saved channel into exposureData. Returns Fail for a
        /// first line of "NG" or on any exception, including a failed number or Boolean parse or a
        /// channel index outside device.Channel.
        /// </summary>
        private FunctionErrorCode ReadData(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                // Splits on CRLF only. A trailing CRLF leaves a final empty string, which matches
                // no key.
                Regex regex = new Regex("\r\n");
                string[] checkData = regex.Split(sr.ReadToEnd());

                if (checkData.Length > 0)
                {
                    // A first line of "NG" is the device's error reply; nothing is parsed then.
                    if (checkData[0].Equals("NG"))
                    {
                        return FunctionErrorCode.Fail;
                    }
                }

                #region cameraSetup Data
                // Each key carries the channel, e.g. channel 2 gives
                // "Channel.2.AutoLongShutterSpeed=". A line for channel 12 does not contain that
                // key, because "Channel.1" differs after the dot.
                string sensithivityNightAutoLongShutterSpeed = "Channel." + channelNumber.ToString() + ".AutoLongShutterSpeed=";
                string sensithivityNightAutoShortShutterSpeed = "Channel." + channelNumber.ToString() + ".AutoShortShutterSpeed=";
                string sensithivityNightPreferShutterSpeed	= "Channel." + channelNumber.ToString() +".PreferShutterSpeed=";
                string sensithivityNightPreferShutterAISupportEnable = "Channel." + channelNumber.ToString() + ".PreferShutterAISupportEnable=";
                string sensithivityNightAFLKMode = "Channel." + channelNumber.ToString() + ".AFLKMode=";
                string sensithivityNightSSNREnable = "Channel." + channelNumber.ToString() + ".SSNREnable=";
                string sensithivityNightSSNRMode = "Channel." + channelNumber.ToString() + ".SSNRMode=";
                string sensithivityNightSSNRLevel = "Channel." + channelNumber.ToString() + ".SSNRLevel=";
                string sensithivityNightSSNR2DLevel = "Channel." + channelNumber.ToString() + ".SSNR2DLevel=";
                string sensithivityNightSSNR3DLevel = "Channel." + channelNumber.ToString() + ".SSNR3DLevel=";
                string sensithivityNightIrisMode = "Channel." + channelNumber.ToString() + ".IrisMode=";
                string sensithivityNightIrisFNo = "Channel." + channelNumber.ToString() + ".IrisFno=";
                string sensithivityNightAGCMode = "Channel." + channelNumber.ToString() + ".AGCMode=";
                string sensithivityNightAGCLevel = "Channel." + channelNumber.ToString() + ".AGCLevel=";
                string sensithivityNightMaxGain = "Channel." + channelNumber.ToString() + ".AGCMaxGainLevel=";
                #endregion

                // Each line takes the first branch whose key it contains. The value is the text
                // after the key's length, which assumes the key starts the line. For channel 0,
                // the line "Channel.0.AGCLevel=12" has a 19-character key, so Substring(19) gives
                // "12".
                foreach (string line in checkData)
                {
                    if (line.Contains(sensithivityNightAutoLongShutterSpeed))
                    {
                        // The long auto shutter speed is stored as MaxShutter, and the short one,
                        // two branches down, as MinShutter.
                        exposureData.MaxShutter = line.Substring(sensithivityNightAutoLongShutterSpeed.Length);
                    }
                    else if (line.Contains(sensithivityNightAutoShortShutterSpeed))
                    {
                        exposureData.MinShutter = line.Substring(sensithivityNightAutoShortShutterSpeed.Length);
                    }
                    else if (line.Contains(sensithivityNightPreferShutterSpeed))
                    {
                        exposureData.PreferShutter = line.Substring(sensithivityNightPreferShutterSpeed.Length);
                    }
                    else if (line.Contains(sensithivityNightPreferShutterAISupportEnable))
                    {
                        // Boolean.Parse accepts True or False in any letter case. Any other text
                        // throws, and the whole read returns Fail.
                        exposureData.PreferShutterAISupportEnable = Boolean.Parse(line.Substring(sensithivityNightPreferShutterAISupportEnable.Length));
                    }
                    else if (line.Contains(sensithivityNightAFLKMode))
                    {
                        exposureData.AntiFlicker = line.Substring(sensithivityNightAFLKMode.Length);
                    }
                    else if (line.Contains(sensithivityNightSSNREnable))
                    {
                        exposureData.Ssnr = line.Substring(sensithivityNightSSNREnable.Length);
                    }
                    else if (line.Contains(sensithivityNightSSNRMode))
                    {
                        exposureData.SsnrMode = line.Substring(sensithivityNightSSNRMode.Length);
                    }
                    else if (line.Contains(sensithivityNightSSNRLevel))
                    {
                        // The three SSNR levels go into the device's channel model as well as into
                        // exposureData. Each value is parsed twice from the same text.
                        device.Channel[channelNumber].CamSetup.Exposure.SSNRLevel = Int32.Parse(line.Substring(sensithivityNightSSNRLevel.Length));
                        exposureData.SsnrLevel = Int32.Parse(line.Substring(sensithivityNightSSNRLevel.Length));
                    }
                    else if (line.Contains(sensithivityNightSSNR2DLevel))
                    {
                        device.Channel[channelNumber].CamSetup.Exposure.SSNR2DLevel = Int32.Parse(line.Substring(sensithivityNightSSNR2DLevel.Length));
                        exposureData.SSNR2DLevel = Int32.Parse(line.Substring(sensithivityNightSSNR2DLevel.Length));
                    }
                    else if (line.Contains(sensithivityNightSSNR3DLevel))
                    {
                        device.Channel[channelNumber].CamSetup.Exposure.SSNR3DLevel = Int32.Parse(line.Substring(sensithivityNightSSNR3DLevel.Length));
                        exposureData.SSNR3DLevel = Int32.Parse(line.Substring(sensithivityNightSSNR3DLevel.Length));
                    }
                    else if (line.Contains(sensithivityNightIrisMode))
                    {
                        exposureData.Iris = line.Substring(sensithivityNightIrisMode.Length);
                    }
                    else if (line.Contains(sensithivityNightIrisFNo))
                    {
                        exposureData.IrisFNo = line.Substring(sensithivityNightIrisFNo.Length);
                    }
                    else if (line.Contains(sensithivityNightAGCMode))
                    {
                        exposureData.Agc = line.Substring(sensithivityNightAGCMode.Length);
                    }
                    else if (line.Contains(sensithivityNightAGCLevel))
                    {
                        // Int32.Parse throws on an empty or non-numeric value, which stops the
                        // loop with Fail; keys handled before it stay set.
                        exposureData.AGCLevel = Int32.Parse(line.Substring(sensithivityNightAGCLevel.Length));
                    }
                    else if (line.Contains(sensithivityNightMaxGain))
                    {
                        exposureData.AGCMaxGainLevel = Int32.Parse(line.Substring(sensithivityNightMaxGain.Length));
                    }
                }
            }
            catch (Exception e)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }
        /// <summary>
        /// Reads only Brightness for the saved channel and stops at the first matching line. A
        /// reply without that key leaves Brightness as it was and still returns Success.
        /// </summary>
        private FunctionErrorCode ReadImageEnhancementsData(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                Regex regex = new Regex("\r\n");
                string[] checkData = regex.Split(sr.ReadToEnd());

                if (checkData.Length > 0)
                {
                    if (checkData[0].Equals("NG"))
                    {
                        return FunctionErrorCode.Fail;
                    }
                }

                #region cameraSetup Data
                string sensithivityBrightness = "Channel."+ channelNumber.ToString()+ ".Brightness=";
                #endregion

                foreach (string line in checkData)
                {
                    if (line.Contains(sensithivityBrightness))
                    {
                        exposureData.Brightness = Int32.Parse(line.Substring(sensithivityBrightness.Length));
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }
        //25초 Timeout 체크
        private void Timeout(object obj, bool bResult)
        {
            // bResult is true only when the 25-second wait expired. When the response arrives in
            // time, the call has false and does nothing.
            if (bResult)
            {
                // Reports with null data instead of exposureData.
                callback(device, "Timeout NotConnect", null);
            }
        }
    }
}
