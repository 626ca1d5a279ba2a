/*
 * Reads one channel's day/night switching settings from the camera's image.cgi camera view and
 * returns them through a callback. GetDayNight stores the device, channel and callback in fields
 * and starts the request with a 25-second timeout. ResponseGetDayNight follows 301/302 redirects;
 * otherwise ReadDayNight parses the key=value lines into a DayNightData that is passed to the
 * callback. None of the parsed values are written into the device object.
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
    class SunapiCameraSetupDayNight
    {
        #region : Property
        private RemoteDevice device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
        private int channelNumber;
        #endregion

        #region : Method
        public FunctionErrorCode GetDayNight(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            FunctionErrorCode result = FunctionErrorCode.Success;

            // The query names no channel; selection happens in ReadDayNight, which keeps only
            // lines carrying channelNumber in their prefix.
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=camera&action=view", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetDayNight)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException e)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        private void ResponseGetDayNight(IAsyncResult result)
        {
            String status = "";
            DayNightData data = new DayNightData();
            bool redirected = false;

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
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(device, location, true);

                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetDayNight)).AsyncWaitHandle, Timeout, null, 25000, true);
                    redirected = true;
                    return;
                }

                if (!ReadDayNight(webResponse, data).Equals(FunctionErrorCode.Success))
                {
                    status = "Fail";
                }

                webResponse.Close();

            }
            catch (WebException fail)
            {
                // A network failure's WebExceptionStatus is turned into the status string by the
                // device's StateChange, instead of a fixed "Fail".
                status = device.StateChange(fail.Status, "");
                Console.WriteLine("[ResponseGetDayNight]" + fail.Message.ToString());
            }
            finally
            {
                if (!redirected)
                {
                    // Here data is never null, though it may be empty, since it is created before
                    // the response is examined.
                    callback(this.device, status, data);
                }
            }
        }

        private FunctionErrorCode ReadDayNight(HttpWebResponse httpWebResponse, DayNightData data)
        {
            try
            {
                StreamReader reader = new StreamReader(httpWebResponse.GetResponseStream());
                String text = reader.ReadToEnd();
                String[] list = System.Text.RegularExpressions.Regex.Split(text, "\r\n");

                // These are the prefixes for the requested channel. For example, on channel 2 the
                // line "Channel.2.DayNightSwitchingTime=10" stores the string "10" in DwellTime.
                // Values stay strings, so no line here can fail to parse.
                String mode = "Channel." + channelNumber.ToString() + ".DayNightMode=";
                String dwellTime = "Channel." + channelNumber.ToString() + ".DayNightSwitchingTime=";
                String duration = "Channel." + channelNumber.ToString() + ".DayNightSwitchingMode=";
                String alarmInOut = "Channel." + channelNumber.ToString() + ".DayNightAlarmIn=";

                if (list.Length != 0)
                {
                    // An NG first line stops parsing and leaves data empty, which the caller sees
                    // as status "Fail".
                    if (list[0].Equals("NG"))
                    {
                        return FunctionErrorCode.Fail;
                    }

                    foreach (String item in list)
                    {
                        if (item.Contains(mode))
                        {
                            data.Mode = item.Substring(mode.Length);

                        }
                        else if (item.Contains(dwellTime))
                        {
                            data.DwellTime = item.Substring(dwellTime.Length);

                        }
                        else if (item.Contains(duration))
                        {
                            data.Duration = item.Substring(duration.Length);

                        }
                        else if (item.Contains(alarmInOut))
                        {
                            data.AlarmIn = item.Substring(alarmInOut.Length);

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
            // On expiry the callback gets "Timeout NotConnect" with null data.
            if (bResult)
            {
                this.callback(this.device, "Timeout NotConnect", null);
            }
        }
        #endregion
    }
}
