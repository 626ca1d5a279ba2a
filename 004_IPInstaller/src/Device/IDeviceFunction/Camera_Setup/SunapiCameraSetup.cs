/*
 * Reads and writes camera image settings on a networked device. The Get methods hand each request
 * to a per-setting helper object, while the Set, Add and Remove methods build an
 * /stw-cgi/image.cgi query from a data object and start it asynchronously. Each setter first
 * stores the device, callback and channel in instance fields, because the response handlers and
 * the timeout handler run later on thread-pool threads and read only those fields. A setter's
 * return code only tells whether the request could be started; the device's answer arrives later
 * as a result string passed to the stored callback. Replies that redirect are followed with a new
 * request to the same handler, and an exposure change is chained to a second brightness request
 * before the callback fires.
 */
using System;
using System.IO;
using System.Net;
using Telerik.WinControls.UI;
using System.Web;

using IP_Installer.Device.IDeviceFunction.Camera;
using IP_Installer.Device.IDeviceFunction.Channel;
using IP_Installer.Device.IDeviceFunction.Codec;
using IP_Installer.Device.IDeviceFunction.Network;
using IP_Installer.Device.IDeviceFunction.Session;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using IP_Installer.LogManager;


namespace IP_Installer.Device.IDeviceFunction.Camera_Setup
{
    /// <summary>
    /// Keeps no per-request state beyond the four fields below, so every reply is matched to
    /// whatever device, callback, channel and argument the latest setter call stored there, even if
    /// a newer call started while the reply was pending.
    /// </summary>
    class SunapiCameraSetup : ISunapiCameraSetup
    {
        /// <summary>
        /// Device of the latest setter call; the response handlers send redirected requests to it
        /// and call StateChange on it when a WebException is caught.
        /// </summary>
        RemoteDevice device;
        /// <summary>
        /// Callback of the latest setter call, invoked by ResponseSet, ResponseSetExposure,
        /// ResponseMultiLineOverlay and Timeout with the device, a result string and a data object.
        /// </summary>
        DelegateCallback3RemoteDeviceAndStringAndObject callback;
        /// <summary>
        /// Raw argument of the latest SetExposure, SetCameraSpecialData, OSD, multi-line overlay or
        /// IR LED call; only SetExposureBrightness reads it back, and it expects ExposureData.
        /// </summary>
        Object param;
        /// <summary>
        /// Channel of the latest setter call; SetExposureBrightness appends it to the follow-up
        /// brightness request.
        /// </summary>
        private int channelNumber;

        /// <summary>
        /// Builds a new SunapiImageAttribute for each call and returns its code, passing the
        /// callback through unchanged; none of this class's fields are set.
        /// </summary>
        public FunctionErrorCode GetAttributeImage(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiImageAttribute imageAtt = new SunapiImageAttribute();
            return imageAtt.GetAttributeImage(device, callback);
        }

        /// <summary>
        /// Like the other getters, forwards to a fresh helper for one setting and leaves device,
        /// callback and channelNumber untouched, so it does not change the context a pending setter
        /// reply will use.
        /// </summary>
        public FunctionErrorCode GetSsdr(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupSsdr imageAtt = new SunapiCameraSetupSsdr();
            return imageAtt.GetSsdr(device, channelNumber, callback);
        }

        public FunctionErrorCode GetWhiteBalance(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupWhiteBalance imageAtt = new SunapiCameraSetupWhiteBalance();
            return imageAtt.GetWhiteBalance(device, channelNumber, callback);
        }

        public FunctionErrorCode GetBackLight(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupBackLight imageAtt = new SunapiCameraSetupBackLight();
            return imageAtt.GetBackLight(device, channelNumber, callback);
        }

        public FunctionErrorCode GetExposure(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupExposure imageAtt = new SunapiCameraSetupExposure();
            return imageAtt.GetExposure(device, channelNumber, callback);
        }

        public FunctionErrorCode GetDayNight(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupDayNight imageAtt = new SunapiCameraSetupDayNight();
            return imageAtt.GetDayNight(device, channelNumber, callback);
        }

        public FunctionErrorCode GetCameraSpecialData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupSpecial special = new SunapiCameraSetupSpecial();
            return special.GetCameaSpecialData(device, channelNumber, callback);
        }

        public FunctionErrorCode GetCameraOsdData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupOsd osd = new SunapiCameraSetupOsd();
            return osd.GetCameaOsdData(device, channelNumber, callback);
        }

        public FunctionErrorCode GetCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupMultiLineOverlay multiLineOsd = new SunapiCameraSetupMultiLineOverlay();
            return multiLineOsd.GetCameaMultiLineOverlayData(device, channelNumber, callback);
        }

        /// <summary>
        /// Uses the same helper type as GetAttributeImage, but asks it for the per-channel image
        /// options.
        /// </summary>
        public FunctionErrorCode GetCameraImageOptions(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiImageAttribute imageAtt = new SunapiImageAttribute();
            return imageAtt.GetCameraImageOptions(device, channelNumber, callback);
        }

        public FunctionErrorCode GetIrLedData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SunapiCameraSetupIrLed imageAtt = new SunapiCameraSetupIrLed();
            return imageAtt.GetIrLedData(device, channelNumber, callback);
        }

        /// <summary>
        /// Sends the SSDR setting for one channel. It returns Success once the request is under
        /// way, and the device's verdict reaches the callback later through ResponseSet; an
        /// argument that is not SsdrData gives InvalidArgument with no request and no callback.
        /// </summary>
        public FunctionErrorCode SetSsdr(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The fields are overwritten before the argument check, so even a rejected call
            // changes the context that an earlier, still pending reply will use.
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            SsdrData ssdrData = arg as SsdrData;
            
            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (ssdrData == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }
            // Example: Enable true, Level 12, channel 0 gives
            // ...ssdr&action=set&Enable=True&Channel=0&Level=12; here Level and DynamicRange
            // follow Channel, and both are left out when Enable is false.
            String reqString = "/stw-cgi/image.cgi?msubmenu=ssdr&action=set&Enable=" + (ssdrData.Enable == true ? "True" : "False") + "&Channel=" + channelNumber.ToString();
            if (ssdrData.Enable == true)
            {
                reqString += "&Level=" + ssdrData.Level.ToString();
                // DynamicRange is optional and goes out only when it is not null.
                if (ssdrData.DynamicRange != null)
                {
                    reqString += "&DynamicRange=" + ssdrData.DynamicRange;
                }
            }
             
            SunapiWebRequest webReq;
            // The third argument is false for a first request; the redirect paths in the response
            // handlers pass true.
            webReq = new SunapiWebRequest(device, reqString, false);
            try
            {
                // BeginGetResponse starts the request with ResponseSet as completion handler, and
                // its wait handle is watched on the thread pool for 25000 ms with executeOnlyOnce
                // true, so Timeout runs once, with true on expiry or false when the request
                // finishes first.
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                 // A WebException raised while starting the request is reported as LoginFail; no
                 // wait is registered, so no callback follows from this call.
                 returnCode = FunctionErrorCode.LoginFail;
            }
            // Success here means only that the request was sent, not that the device accepted the
            // value.
            return returnCode;
        }
        
        /// <summary>
        /// Sends the white-balance mode for one channel; Mode must not be null, because Equals is
        /// called on it before the request is built.
        /// </summary>
        public FunctionErrorCode SetWhiteBalance(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            WhiteBalanceData whiteBalanceData = arg as WhiteBalanceData;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (whiteBalanceData == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            String reqString = "/stw-cgi/image.cgi?msubmenu=whitebalance&action=set&WhiteBalanceMode=" + whiteBalanceData.Mode;
            // Red and blue levels go only with the exact string Manual; for example Mode Manual,
            // RedLevel 40, BlueLevel 60, channel 1 gives
            // ...WhiteBalanceMode=Manual&WhiteBalanceManualRedLevel=40&WhiteBalanceManualBlueLevel=60&Channel=1.
            if (whiteBalanceData.Mode.Equals("Manual"))
            {
                reqString += "&WhiteBalanceManualRedLevel=" + whiteBalanceData.RedLevel.ToString() + "&WhiteBalanceManualBlueLevel=" + whiteBalanceData.BlueLevel.ToString();
            }

            // Channel is appended last here, while SetSsdr and SetBackLight put it straight after
            // the first value.
            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }
            return returnCode;
        }

        /// <summary>
        /// Sends the backlight compensation mode; the extra keys depend on the mode string, which
        /// the switch matches case-sensitively, and any other mode sends only CompensationMode and
        /// Channel.
        /// </summary>
        public FunctionErrorCode SetBackLight(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            BackLightData backLightData = arg as BackLightData;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (backLightData == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            String reqString = "/stw-cgi/image.cgi?msubmenu=camera&action=set&CompensationMode=" + backLightData.Mode + "&Channel=" + channelNumber.ToString();
            switch (backLightData.Mode)
            {
                // WDR always sends WDRLevel, and WDRControlMode only when WdrControl is neither
                // null nor empty.
                case "WDR":
                    reqString += "&WDRLevel=" + backLightData.WdrLevel;
                    if (!string.IsNullOrEmpty(backLightData.WdrControl))
                    {
                        reqString += "&WDRControlMode=" + backLightData.WdrControl;
                    }
                    break;
                // BLC prefers the named BlcLevel; only when that is null does a non-zero
                // BlcLevelDetail go out as NormalizedBLCLevel, and when neither is set no level is
                // sent.
                case "BLC":
                    if (backLightData.BlcLevel != null)
                    {
                        reqString += "&BLCLevel=" + backLightData.BlcLevel;
                    }
                    else if (backLightData.BlcLevelDetail != 0)
                    {
                        reqString += "&NormalizedBLCLevel=" + backLightData.BlcLevelDetail;
                    }
                    break;
                // HLC sends HLCMaskTone in every branch; the level comes from HlcLevel if set,
                // else from a non-zero HlcLevelDetail, so HlcLevel null and HlcLevelDetail 5 gives
                // &NormalizedHLCLevel=5&HLCMaskTone=... after the channel.
                case "HLC":
                    if (backLightData.HlcLevel != null)
                    {
                        reqString += "&HLCLevel=" + backLightData.HlcLevel + "&HLCMaskTone=" + backLightData.HlcMaskTone;
                    }
                    else if (backLightData.HlcLevelDetail != 0)
                    {
                        reqString += "&NormalizedHLCLevel=" + backLightData.HlcLevelDetail + "&HLCMaskTone=" + backLightData.HlcMaskTone;
                    }
                    else
                    {
                        reqString += "&HLCMaskTone=" + backLightData.HlcMaskTone;
                    }
                    break;
                default:
                    break;
            }

            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString, false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }
            return returnCode;
        }
        
        /// <summary>
        /// Triggers a one-shot AWC action on the channel instead of setting a mode, so it takes no
        /// data argument and never returns InvalidArgument.
        /// </summary>
        public FunctionErrorCode SetWhiteBalanceAwc(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;

            // AWCSet is sent as a key with no value; the reply is handled by ResponseSet like the
            // other single-request setters.
            SunapiWebRequest webReq = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=whitebalance&action=control&AWCSet&Channel=" + channelNumber.ToString(), false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }
            return returnCode;
        }
        
        /// <summary>
        /// Sends exposure settings in two steps. This request carries shutter, flicker, SSNR, iris
        /// and AGC values, and only an OK reply makes ResponseSetExposure send the brightness
        /// through SetExposureBrightness; the callback then reports the brightness reply, or the
        /// first reply when it was not OK.
        /// </summary>
        public FunctionErrorCode SetExposure(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            ExposureData exposureData = arg as ExposureData;
            // The argument is kept in param because the brightness step runs later on a
            // thread-pool thread and reads it from there.
            param = arg;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (exposureData == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            // Every key below is optional and is appended only when its value is set; fields left
            // null are not sent at all.
            String reqString = "/stw-cgi/image.cgi?msubmenu=camera&action=set";
            if (exposureData.MinShutter != null)
            {
                reqString += "&AutoShortShutterSpeed=" + exposureData.MinShutter;
            }
            if (exposureData.MaxShutter != null)
            {
                reqString += "&AutoLongShutterSpeed=" + exposureData.MaxShutter;
            }
            if (exposureData.PreferShutter != null)
            {
                reqString += "&PreferShutterSpeed=" + exposureData.PreferShutter;
            }
            if (exposureData.PreferShutterAISupportEnable != null)
            {
                reqString += "&PreferShutterAISupportEnable=" + exposureData.PreferShutterAISupportEnable;
            }
            if (exposureData.AntiFlicker != null)
            {
                reqString += "&AFLKMode=" + exposureData.AntiFlicker;
            }
            // The device's SsnrMode list decides the key: with any entries the mode string goes as
            // SSNRMode, otherwise Ssnr goes as SSNREnable;
            // device.ImageAttributes.Exposure.SsnrMode must be non-null because it is read
            // whatever the data holds.
            if (device.ImageAttributes.Exposure.SsnrMode.Count > 0)
            {
                if (exposureData.SsnrMode != null)
                {
                    reqString += "&SSNRMode=" + exposureData.SsnrMode;
                }
            }
            else
            {
                if (exposureData.Ssnr != null)
                {
                    reqString += "&SSNREnable=" + exposureData.Ssnr;
                }
            }
            // Zero counts as not set and is omitted, so a value of zero is never sent for
            // SSNRLevel, SSNR2DLevel, SSNR3DLevel, AGCLevel or AGCMaxGainLevel.
            if (exposureData.SsnrLevel != 0)
            {
                reqString += "&SSNRLevel=" + exposureData.SsnrLevel;
            }
            if (exposureData.SSNR2DLevel != null && exposureData.SSNR2DLevel != 0)
            {
                reqString += "&SSNR2DLevel=" + exposureData.SSNR2DLevel;
            }
            if (exposureData.SSNR3DLevel != null && exposureData.SSNR3DLevel != 0)
            {
                reqString += "&SSNR3DLevel=" + exposureData.SSNR3DLevel;
            }
            if (!string.IsNullOrEmpty(exposureData.Iris))
            {
                reqString += "&IrisMode=" + exposureData.Iris;
            }
            // The F-number goes only when Iris is exactly Manual; with any other iris mode an
            // IrisFNo value is dropped.
            if (!string.IsNullOrEmpty(exposureData.IrisFNo) && "Manual".Equals(exposureData.Iris))
            {
                reqString += "&IrisFno=" + exposureData.IrisFNo;
            }
            if (!string.IsNullOrEmpty(exposureData.Agc))
            {
                reqString += "&AGCMode=" + exposureData.Agc;
            }
            if (exposureData.AGCLevel != null && exposureData.AGCLevel != 0)
            {
                reqString += "&AGCLevel=" + exposureData.AGCLevel;
            }
            if (exposureData.AGCMaxGainLevel != null && exposureData.AGCMaxGainLevel != 0)
            {
                reqString += "&AGCMaxGainLevel=" + exposureData.AGCMaxGainLevel;
            }

            // Channel goes last, after all optional keys.
            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            try
            {
                // The completion handler here is ResponseSetExposure rather than ResponseSet,
                // which is what chains the brightness request.
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSetExposure)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }
            return returnCode;
        }
        
        /// <summary>
        /// Sends the day/night mode for one channel; an argument that is not DayNightData gives
        /// InvalidArgument before any request.
        /// </summary>
        public FunctionErrorCode SetDayNight(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            DayNightData dayNightData = arg as DayNightData;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (dayNightData == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            String reqString = "/stw-cgi/image.cgi?msubmenu=camera&action=set&DayNightMode=" + dayNightData.Mode;
            // Auto adds DayNightSwitchingMode and DayNightSwitchingTime only for values that are
            // not null, ExternalBW always adds DayNightAlarmIn, and any other mode sends just
            // DayNightMode and Channel.
            switch (dayNightData.Mode)
            {
                case "Auto":
                    if (dayNightData.Duration != null)
                    {
                        reqString += "&DayNightSwitchingMode=" + dayNightData.Duration;
                    }
                    if (dayNightData.DwellTime != null)
                    {
                        reqString += "&DayNightSwitchingTime=" + dayNightData.DwellTime;
                    }
                    break;
                case "ExternalBW":
                    reqString += "&DayNightAlarmIn=" + dayNightData.AlarmIn;
                    break;
                default:
                    break;
            }

            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }
            return returnCode;
        }

        /// <summary>
        /// Completes the first exposure request: it follows redirects, reads the reply lines, and
        /// on Success starts the brightness request instead of calling back; any other outcome goes
        /// to the callback with an empty SsdrData.
        /// </summary>
        void ResponseSetExposure(IAsyncResult result)
        {
            String resultString = "";
            // tmpData is a fresh, empty SsdrData passed as the data argument of the callback,
            // whichever setting was sent.
            SsdrData tmpData = new SsdrData();
            bool redirected = false;
            try
            {
                // AsyncState must be the HttpWebRequest that started the call; EndGetResponse on
                // it yields the reply or throws WebException for failed requests and error
                // statuses.
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // A 301 or 302 reply carries no result; the location from
                // DataDefine.GetRedirectLocation is requested again with this same handler and its
                // own 25000 ms Timeout registration.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string reUrl = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // Returning on an empty location still runs the finally block with redirected
                    // false and an empty result, so the callback receives an empty result string.
                    if (reUrl.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webReq = new SunapiWebRequest(device, reUrl, true);
                    System.Threading.ThreadPool.RegisterWaitForSingleObject(
                        webReq.BeginGetResponse(new AsyncCallback(ResponseSetExposure)).AsyncWaitHandle,
                            new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                    // redirected is set only after the new request has started, so the finally
                    // block leaves reporting to the follow-up request; if starting it throws a
                    // WebException, the catch reports that instead.
                    redirected = true;
                    return;
                }
                // OK코드 확인
                StreamReader strmReader = new StreamReader(response.GetResponseStream());
                string strmLine = strmReader.ReadToEnd();
                // The body is split on CRLF and every line is tested, so later matches overwrite
                // earlier ones: a line exactly OK gives Success, a line containing NG gives Fail,
                // and a body with neither leaves the result empty; OK\r\n splits into OK and an
                // empty line and yields Success.
                string[] words = System.Text.RegularExpressions.Regex.Split(strmLine, "\r\n");
                foreach (string word in words)
                {
                    if (word.Equals("OK"))
                    {
                        resultString = "Success";
                    }
                    else if (word.Contains("NG"))
                    {
                        resultString = "Fail";
                    }
                }
                response.Close();
            }
            catch (WebException e)
            {
                Console.WriteLine("[ResponseSetExposure]" + e.Message.ToString());
                resultString = device.StateChange(e.Status, "");
            }
            finally
            {
                // Only Success moves on to the brightness step, and the callback for this exposure
                // change then comes from ResponseSet when the brightness reply arrives.
                if (resultString.Equals("Success"))
                {
                    SetExposureBrightness();
                }
                else if (!redirected)
                {
                    // Fail, an empty result, or a state string from the catch ends the exposure
                    // change here without sending the brightness request.
                    callback(device, resultString, tmpData);
                }   
            }    
        }

        /// <summary>
        /// Sends Brightness from the ExposureData kept in param, on the channel in channelNumber,
        /// with ResponseSet reporting the outcome. ResponseSetExposure ignores this return code, so
        /// an InvalidArgument or LoginFail here reaches neither a caller nor the callback.
        /// </summary>
        private FunctionErrorCode SetExposureBrightness()
        {
            // param and channelNumber are read at this moment, so they hold the values of the
            // latest setter call, which may not be the SetExposure that started this chain.
            ExposureData exposureData = param as ExposureData; 

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (exposureData == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            // Example: Brightness 50 on channel 2 gives
            // /stw-cgi/image.cgi?msubmenu=imageenhancements&action=set&Brightness=50&Channel=2.
            String reqString = "/stw-cgi/image.cgi?msubmenu=imageenhancements&action=set" + "&Brightness=" + exposureData.Brightness.ToString() + "&Channel=" + channelNumber.ToString();

            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString, false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }
            return returnCode;
        }

        /// <summary>
        /// Sends sharpness, gamma, saturation, defog and DIS settings in one imageenhancements
        /// request; each key goes only when its value is not null, and ColorLevel is sent under the
        /// key Saturation.
        /// </summary>
        public FunctionErrorCode SetCameraSpecialData(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            CameraSpecialData data = arg as CameraSpecialData;
            param = arg;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (data == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            string reqString = "/stw-cgi/image.cgi?msubmenu=imageenhancements&action=set";
            if (data.SharpnessMode != null)
            {
                reqString += "&SharpnessEnable=" + data.SharpnessMode;
            }
            if (data.SharpnessLevel != null)
            {
                reqString += "&SharpnessLevel=" + data.SharpnessLevel;
            }
            if (data.Gamma != null)
            {
                reqString += "&Gamma=" + data.Gamma;
            }
            if (data.ColorLevel != null)
            {
                reqString += "&Saturation=" + data.ColorLevel;
            }
            if (data.DefogMode != null)
            {
                reqString += "&DefogMode=" + data.DefogMode.ToString();
            }
            // DefogLevel goes whenever DefogMode is anything but the exact string Off, null
            // included, so a level can be sent without a mode; with DefogMode Off the level is
            // dropped.
            if(data.DefogMode != "Off" && data.DefogLevel != null)
            {
                reqString += "&DefogLevel=" + data.DefogLevel;
            }
            if (data.Dis != null)
            {
                reqString += "&DISEnable=" + data.Dis;
            }

            // The reply is handled by ResponseSet, so the callback gets Success, Fail or a device
            // state string.
            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }

            return returnCode;

        }

        /// <summary>
        /// Sends the title and time overlay settings; the sub-values of each group go only when its
        /// enable flag is the exact string True, so a flag of False sends just the flag, and other
        /// casings such as true send no sub-values.
        /// </summary>
        public FunctionErrorCode SetCameraOsdData(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            CameraOsdData data = arg as CameraOsdData;
            param = arg;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (data == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            string reqString = "";

            reqString = "/stw-cgi/image.cgi?msubmenu=overlay&action=set";
            if (data != null)
            {
                // TitleEnable null leaves the whole title group out, whatever Title and its
                // positions hold.
                if (data.TitleEnable != null)
                {
                    reqString += "&TitleEnable=" + data.TitleEnable;
                    if (data.TitleEnable == "True")
                    {
                        if (data.Title != null)
                        {
                            reqString += "&Title=" + data.Title;
                        }
                        if (data.TitlePositionX != null)
                        {
                            reqString += "&TitlePositionX=" + data.TitlePositionX;
                        }
                        if (data.TitlePositionY != null)
                        {
                            reqString += "&TitlePositionY=" + data.TitlePositionY;
                        }
                    }
                }
                if (data.TimeEnable != null)
                {
                    reqString += "&TimeEnable=" + data.TimeEnable;
                    if (data.TimeEnable == "True")
                    {
                        if (data.TimeFormat != null)
                        {
                            reqString += "&TimeFormat=" + data.TimeFormat;
                        }
                        if (data.TimePositionX != null)
                        {
                            reqString += "&TimePositionX=" + data.TimePositionX;
                        }
                        if (data.TimePositionY != null)
                        {
                            reqString += "&TimePositionY=" + data.TimePositionY;
                        }
                    }
                }
            }

            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }
            return returnCode;
        }

        /// <summary>
        /// Adds one multi-line OSD entry; Index is required, and without it the method returns Fail
        /// before any request is sent. Replies go to ResponseMultiLineOverlay, which passes the
        /// reply lines to the callback.
        /// </summary>
        public FunctionErrorCode AddCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            CameraMultiLineOverlayData data = arg as CameraMultiLineOverlayData;
            param = arg;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (data == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }
            
            string reqString = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=add";
            if (data != null)
            {
                // Inside this branch Index is known to be set, and each other field is appended
                // only when it is neither null nor empty.
                if (!string.IsNullOrEmpty(data.Index))
                {
                    reqString += string.IsNullOrEmpty(data.Index) ? "" : "&Index=" + data.Index;
                    reqString += string.IsNullOrEmpty(data.ImagePreview) ? "" : "&ImagePreview=" + data.ImagePreview;
                    reqString += string.IsNullOrEmpty(data.OSDType) ? "" : "&OSDType=" + data.OSDType;
                    reqString += string.IsNullOrEmpty(data.Enable) ? "" : "&Enable=" + data.Enable;
                    // OSD text is appended as given here, without the encoding that
                    // SetCameraMultiLineOverlayData applies.
                    reqString += string.IsNullOrEmpty(data.OSD) ? "" : "&OSD=" + data.OSD;
                    reqString += string.IsNullOrEmpty(data.WeekDay) ? "" : "&WeekDay=" + data.WeekDay;
                    reqString += string.IsNullOrEmpty(data.DateFormat) ? "" : "&DateFormat=" + data.DateFormat;
                    reqString += string.IsNullOrEmpty(data.PositionX) ? "" : "&PositionX=" + data.PositionX;
                    reqString += string.IsNullOrEmpty(data.PositionY) ? "" : "&PositionY=" + data.PositionY;
                    reqString += string.IsNullOrEmpty(data.FontSize) ? "" : "&FontSize=" + data.FontSize;
                    reqString += string.IsNullOrEmpty(data.OSDColor) ? "" : "&OSDColor=" + data.OSDColor;
                    reqString += string.IsNullOrEmpty(data.Transparency) ? "" : "&Transparency=" + data.Transparency;
                }
                else
                {
                    return FunctionErrorCode.Fail;
                }
            }

            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseMultiLineOverlay)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                // In the multi-line overlay methods a WebException on starting the request returns
                // Fail, where the plain setters return LoginFail.
                return FunctionErrorCode.Fail;
            }
            return returnCode;
        }

        /// <summary>
        /// Removes the multi-line OSD entry named by Index, with ImagePreview when it is set; the
        /// other fields of the data are ignored, and an empty Index returns Fail.
        /// </summary>
        public FunctionErrorCode RemoveCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            CameraMultiLineOverlayData data = arg as CameraMultiLineOverlayData;
            param = arg;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (data == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            string reqString = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=remove";
            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.Index))
                {
                    reqString += "&Index=" + data.Index;
                    if (!string.IsNullOrEmpty(data.ImagePreview))
                    {
                        reqString += "&ImagePreview=" + data.ImagePreview;
                    }
                }
                else
                {
                    return FunctionErrorCode.Fail;
                }
            }

            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            // The full request path is written to the console and to the temporary log before the
            // request starts.
            Console.WriteLine("[Remove] Url : " + reqString + "&Channel=" + channelNumber.ToString());
            LogManagerSingleton.Instance.WriteTempLog("[Remove]  Url : " + reqString + "&Channel=" + channelNumber.ToString());
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseMultiLineOverlay)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                return FunctionErrorCode.Fail;
            }
            return returnCode;
        }
        
        /// <summary>
        /// Adds or updates a multi-line OSD entry, choosing the action from SetType, and otherwise
        /// builds the same parameter list as AddCameraMultiLineOverlayData apart from the OSD
        /// encoding.
        /// </summary>
        public FunctionErrorCode SetCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            CameraMultiLineOverlayData data = arg as CameraMultiLineOverlayData;
            param = arg;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (data == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            string reqString = "";

            // SetType null, empty or Add selects action=add and Update selects action=update, both
            // case-sensitive; any other value leaves the path empty, so only the &-joined
            // parameters are sent.
            if (string.IsNullOrEmpty(data.SetType))
            {
                reqString = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=add";
            }
            else if (data.SetType.Equals("Add"))
            {
                reqString = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=add";
            }
            else if (data.SetType.Equals("Update"))
            {
                reqString = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=update";
            }

            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.Index))
                {
                    reqString += string.IsNullOrEmpty(data.Index) ? "" : "&Index=" + data.Index;
                    reqString += string.IsNullOrEmpty(data.ImagePreview) ? "" : "&ImagePreview=" + data.ImagePreview;
                    reqString += string.IsNullOrEmpty(data.OSDType) ? "" : "&OSDType=" + data.OSDType;
                    reqString += string.IsNullOrEmpty(data.Enable) ? "" : "&Enable=" + data.Enable;
                    // 공백이 '+'로 표기되는 현상 방지.
                    reqString += string.IsNullOrEmpty(data.OSD) ? "" : "&OSD=" + (HttpUtility.UrlEncode(data.OSD).Contains("+") ? HttpUtility.UrlEncode(data.OSD).Replace("+", " "): HttpUtility.UrlEncode(data.OSD));
                    reqString += string.IsNullOrEmpty(data.WeekDay) ? "" : "&WeekDay=" + data.WeekDay;
                    reqString += string.IsNullOrEmpty(data.DateFormat) ? "" : "&DateFormat=" + data.DateFormat;
                    reqString += string.IsNullOrEmpty(data.PositionX) ? "" : "&PositionX=" + data.PositionX;
                    reqString += string.IsNullOrEmpty(data.PositionY) ? "" : "&PositionY=" + data.PositionY;
                    reqString += string.IsNullOrEmpty(data.FontSize) ? "" : "&FontSize=" + data.FontSize;
                    reqString += string.IsNullOrEmpty(data.OSDColor) ? "" : "&OSDColor=" + data.OSDColor;
                    reqString += string.IsNullOrEmpty(data.Transparency) ? "" : "&Transparency=" + data.Transparency;
                }
                else
                {
                    return FunctionErrorCode.Fail;
                }
            }
            
            // The same path is logged to the console and the temporary log as in
            // RemoveCameraMultiLineOverlayData.
            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            Console.WriteLine("[Add/Update] Url : " + reqString + "&Channel=" + channelNumber.ToString());
            LogManagerSingleton.Instance.WriteTempLog("[Add/Update] Url : " + reqString + "&Channel=" + channelNumber.ToString());
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseMultiLineOverlay)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                return FunctionErrorCode.Fail;
            }
            return returnCode;
        }

        /// <summary>
        /// Sends the IR LED mode; the level goes only when IrLevel is set and IrMode is exactly
        /// Manual, so Mode Manual and Level 30 on channel 0 give
        /// ...irled&amp;action=set&amp;Mode=Manual&amp;Level=30&amp;Channel=0.
        /// </summary>
        public FunctionErrorCode SetIrLedData(RemoteDevice device, int channelNumber, Object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            IrLedData data = arg as IrLedData;
            param = arg;

            FunctionErrorCode returnCode = FunctionErrorCode.Success;
            if (data == null)
            {
                return FunctionErrorCode.InvalidArgument;
            }

            string reqString = "/stw-cgi/image.cgi?msubmenu=irled&action=set";
            if (data.IrMode != null)
            {
                reqString += "&Mode=" + data.IrMode;
            }
            if (data.IrLevel != null && "Manual".Equals(data.IrMode))
            {
                reqString += "&Level=" + data.IrLevel;
            }
            SunapiWebRequest webReq = new SunapiWebRequest(device, reqString + "&Channel=" + channelNumber.ToString(), false);
            try
            {
                System.Threading.ThreadPool.RegisterWaitForSingleObject(
                    webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                        new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException e)
            {
                returnCode = FunctionErrorCode.LoginFail;
            }
            return returnCode;
        }
        
        /// <summary>
        /// Completion handler shared by the single-request setters and the brightness step: it
        /// follows 301 and 302 replies with a new request to itself, reads the reply lines, and
        /// calls the stored callback once per reply that is not redirected, with an empty SsdrData
        /// as data.
        /// </summary>
        void ResponseSet(IAsyncResult result)
        {
            string resultString = "";
            SsdrData tmpData = new SsdrData();
            bool redirected = false;
            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // On a redirect the new request carries true as its third argument and gets a
                // Timeout registration of its own.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string reUrl = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // Returning on an empty location still runs the finally block with redirected
                    // false, so the callback gets an empty result string.
                    if (reUrl.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webReq = new SunapiWebRequest(device, reUrl, true);
                    System.Threading.ThreadPool.RegisterWaitForSingleObject(
                        webReq.BeginGetResponse(new AsyncCallback(ResponseSet)).AsyncWaitHandle,
                            new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                    // Setting redirected keeps the finally block from calling back now; the
                    // handler of the follow-up request reports instead.
                    redirected = true;
                    return;
                }
                
                // OK코드 확인
                StreamReader strmReader = new StreamReader(response.GetResponseStream());
                string strmLine = strmReader.ReadToEnd();
                // Lines are tested in order and later matches win; a line must be exactly OK to
                // count, while NG may appear anywhere in a line, so a body of OK followed by Error
                // NG ends as Fail.
                string[] words = System.Text.RegularExpressions.Regex.Split(strmLine, "\r\n");
                foreach (string word in words)
                {
                    if (word.Equals("OK"))
                    {
                        resultString = "Success";
                    }
                    else if (word.Contains("NG"))
                    {
                        resultString = "Fail";
                    }
                }
                response.Close();
            }
            catch (WebException e)
            {
                Console.WriteLine("[ResponseSet]" + e.Message.ToString());
                // On a WebException, the result string comes from the device's own state handling
                // of that error (a refused login gives "LoginFail"), not from the reply.
                resultString = device.StateChange(e.Status, "");
            }
            finally
            {
                // The finally block also calls back when an exception other than WebException
                // leaves the try, with the result still empty, before that exception propagates.
                if (!redirected)
                {
                    callback(device, resultString, tmpData);
                }
            }
        }

        /// <summary>
        /// Wait callback for every registered request; obj is always the null state passed at
        /// registration. bResult is true when 25000 ms passed before the wait handle was signalled,
        /// and a false value means the request finished in time and its response handler reports
        /// instead.
        /// </summary>
        void Timeout(Object obj, bool bResult)
        {
            // Timing out does not cancel the request, so its response handler can still call back
            // after this Timeout NotConnect report, which carries null data.
            if (bResult == true)
            {
                callback(device, "Timeout NotConnect", null);
            }
        }

        /// <summary>
        /// Completion handler for adding, updating and removing multi-line OSD entries; it follows
        /// redirects and scans for OK and NG like ResponseSet, but hands the callback the reply's
        /// lines instead of an empty SsdrData.
        /// </summary>
        void ResponseMultiLineOverlay(IAsyncResult result)
        {
            String resultString = "";
            // words stays null when the handler ends on a WebException or an empty redirect
            // location, so the callback can receive null as its data.
            string[] words = null;
            bool redirected = false;

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string reUrl = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (reUrl.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webReq = new SunapiWebRequest(device, reUrl, true);
                    System.Threading.ThreadPool.RegisterWaitForSingleObject(
                        webReq.BeginGetResponse(new AsyncCallback(ResponseMultiLineOverlay)).AsyncWaitHandle,
                            new System.Threading.WaitOrTimerCallback(Timeout), null, 25000, true);
                    redirected = true;
                    return;
                }

                // OK코드 확인
                StreamReader strmReader = new StreamReader(response.GetResponseStream());
                string strmLine = strmReader.ReadToEnd();
                // The split lines, including an empty last entry after a trailing CRLF, are kept
                // for the callback after being scanned for OK and NG.
                words = System.Text.RegularExpressions.Regex.Split(strmLine, "\r\n");
                foreach (string word in words)
                {
                    if (word.Equals("OK"))
                    {
                        resultString = "Success";
                    }
                    else if (word.Contains("NG"))
                    {
                        resultString = "Fail";
                    }
                }
                response.Close();
            }
            catch (WebException e)
            {
                Console.WriteLine("[ResponseMultiLineOverlay]" + e.Message.ToString());
                resultString = device.StateChange(e.Status, "");
            }
            finally
            {
                if (!redirected)
                {
                    callback(device, resultString, words);
                }
            }
        }
    }
}
