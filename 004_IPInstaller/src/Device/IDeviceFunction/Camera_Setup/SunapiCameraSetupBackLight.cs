/*
 * Reads one channel's backlight settings (compensation mode, BLC, WDR and HLC values) from the
 * camera's image.cgi camera view and hands them back asynchronously. GetBackLight stores the
 * device, channel and callback in fields and starts the request with a 25-second timeout.
 * ResponseGetData follows 301/302 redirects with a new request; otherwise it runs ReadData, which
 * parses the plain-text key=value lines into both the device's channel CamSetup.BackLight and a
 * fresh BackLightData. The callback then receives a status string and that BackLightData, or
 * "Timeout NotConnect" and null from Timeout.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Common.Value;

namespace IP_Installer.Device.IDeviceFunction.Camera_Setup
{
    class SunapiCameraSetupBackLight
    {
        #region : Property
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
        /// <summary>
        /// Used in the request query, to build the line prefixes ReadData matches, and as the index
        /// into _device.Channel. It must be a valid index there, or ReadData returns Fail.
        /// </summary>
        private int channelNumber;
        #endregion

        #region : Method
        public FunctionErrorCode GetBackLight(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this._device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            FunctionErrorCode result = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=camera&action=view&Channel=" + channelNumber.ToString(), false);
            
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetData)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        private void ResponseGetData(IAsyncResult result)
        {
            String status = "";
            bool redirected = false;
            // Created for each response, so a failed or partial parse still passes a non-null
            // object whose unset members keep their defaults.
            BackLightData data = new BackLightData();

            try
            {
                HttpWebResponse webResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (webResponse.StatusCode == (HttpStatusCode.MovedPermanently) ||
                    webResponse.StatusCode == (HttpStatusCode.Found))
                {
                    String location = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();
                    if (location.Equals(""))
                    {
                        // Returning here still runs the finally block, so the callback fires with
                        // an empty status and an unfilled data object.
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(_device, location, true);

                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetData)).AsyncWaitHandle, Timeout, null, 25000, true);
                    redirected = true;
                    return;
                }

                if (!ReadData(webResponse, data).Equals(FunctionErrorCode.Success))
                {
                    // An empty status means success, and "Fail" means the response was "NG",
                    // could not be parsed, or the request failed.
                    status = "Fail";
                }

                webResponse.Close();

            }
            catch (WebException fail)
            {
                // Only WebException is caught here; parse problems never reach this point because
                // ReadData turns every exception into Fail.
                Console.WriteLine("[ResponseGetData]"+fail.Message.ToString());
                status = "Fail";
            }
            finally
            {
                if (!redirected)
                {
                    callback(this._device, status, data);
                }
            }
        }

        private FunctionErrorCode ReadData(HttpWebResponse httpWebResponse, BackLightData data)
        {
            try
            {
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                String text = reader.ReadToEnd();
                // Splits on CRLF; each resulting line is tested against the channel-specific
                // prefixes below.
                String[] list = System.Text.RegularExpressions.Regex.Split(text, "\r\n");

                String backLightMode = "Channel." + channelNumber.ToString() + ".CompensationMode=";
                String backLightLevel = "Channel." + channelNumber.ToString() + ".BLCLevel=";
                String backLightLevelDetail = "Channel." + channelNumber.ToString() + ".NormalizedBLCLevel=";
                String wdr = "Channel." + channelNumber.ToString() + ".WDRLevel=";
                String ddeControl = "Channel." + channelNumber.ToString() + ".WDRControlMode=";
                String hlc = "Channel." + channelNumber.ToString() + ".HLCLevel=";
                String hlcDetail = "Channel." + channelNumber.ToString() + ".NormalizedHLCLevel=";
                String hlcMask = "Channel." + channelNumber.ToString() + ".HLCMaskTone=";

                if (list.Length != 0)
                {
                    // A first line of exactly NG stops parsing before any field is set.
                    if (list[0].Equals("NG"))
                    {
                        return FunctionErrorCode.Fail;
                    }

                    // Because of the else-if chain, each line matches at most one prefix. The
                    // value is taken from just past the prefix length, which assumes the prefix
                    // starts the line; for example "Channel.0.NormalizedBLCLevel=15" on channel 0
                    // yields 15 in both the device and data. "Channel.0.BLCLevel=" is not
                    // contained in the Normalized line, so the two never collide.
                    foreach (String item in list)
                    {
                        if (item.Contains(backLightMode))
                        {
                            _device.Channel[channelNumber].CamSetup.BackLight.CompensationMode = item.Substring(backLightMode.Length);
                            data.Mode = item.Substring(backLightMode.Length);
                        }
                        else if (item.Contains(backLightLevel))
                        {
                            _device.Channel[channelNumber].CamSetup.BackLight.BLCLevel = item.Substring(backLightLevel.Length);
                            data.BlcLevel = item.Substring(backLightLevel.Length);
                        }
                        else if (item.Contains(backLightLevelDetail))
                        {
                            // int.Parse throws on a non-numeric value; the catch below returns
                            // Fail, leaving fields set by earlier lines in place.
                            _device.Channel[channelNumber].CamSetup.BackLight.NormalizedBLCLevel = int.Parse(item.Substring(backLightLevelDetail.Length));
                            data.BlcLevelDetail = int.Parse(item.Substring(backLightLevelDetail.Length));
                        }
                        else if (item.Contains(wdr))
                        {
                            _device.Channel[channelNumber].CamSetup.BackLight.WDRLevel = item.Substring(wdr.Length);
                            data.WdrLevel = item.Substring(wdr.Length);
                        }
                        else if (item.Contains(ddeControl))
                        {
                            _device.Channel[channelNumber].CamSetup.BackLight.WDRControlMode = item.Substring(ddeControl.Length);
                            data.WdrControl = item.Substring(ddeControl.Length);
                        }
                        else if (item.Contains(hlc))
                        {
                            _device.Channel[channelNumber].CamSetup.BackLight.HLCLevel = item.Substring(hlc.Length);
                            data.HlcLevel = item.Substring(hlc.Length);
                        }
                        else if (item.Contains(hlcDetail))
                        {
                            _device.Channel[channelNumber].CamSetup.BackLight.NormalizedHLCLevel = int.Parse(item.Substring(hlcDetail.Length));
                            data.HlcLevelDetail = int.Parse(item.Substring(hlcDetail.Length));
                        }
                        else if (item.Contains(hlcMask))
                        {
                            _device.Channel[channelNumber].CamSetup.BackLight.HLCMaskTone = int.Parse(item.Substring(hlcMask.Length));
                            data.HlcMaskTone = int.Parse(item.Substring(hlcMask.Length));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        private void Timeout(Object obj, bool bResult)
        {
            // bResult is true only when the 25-second wait expired; the callback then gets null
            // instead of a BackLightData.
            if(bResult) {
                this.callback(this._device, "Timeout NotConnect", null);
            }
        }

        #endregion
    }
}
