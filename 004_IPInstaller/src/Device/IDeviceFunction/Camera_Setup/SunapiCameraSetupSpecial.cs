/*
 * Reads one channel's sharpness, gamma, saturation, defog and DIS settings from the
 * imageenhancements submenu with an asynchronous HTTP GET. GetCameaSpecialData saves the device,
 * channel and callback in fields and registers a 25-second wait. ResponseGetCameaSpecialData
 * follows 301/302 redirects back into itself, fills a new CameraSpecialData and calls back from
 * its finally block. Timeout reports an expired wait with null data.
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
    class SunapiCameraSetupSpecial
    {
        private RemoteDevice device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;

        private int channelNumber;

        // Special 정보요청
        public FunctionErrorCode GetCameaSpecialData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Read later by the response handler and Timeout on thread-pool threads; another call
            // on this instance replaces them.
            this.device = device;
            this.callback = callback;

            this.channelNumber = channelNumber;
            FunctionErrorCode ret = FunctionErrorCode.Success;

            // The same query as the exposure reader's second step, but this reply is read for
            // different keys.
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=imageenhancements&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    request.BeginGetResponse(
                        new AsyncCallback(ResponseGetCameaSpecialData)).AsyncWaitHandle,
                        new WaitOrTimerCallback(Timeout), null, 25000, true
                    );
            }
            catch (WebException e)
            {
                // A WebException while starting the request is reported only by this LoginFail; no
                // callback follows.
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }
            return ret;
        }

        //Special 요청값 콜백함수
        private void ResponseGetCameaSpecialData(IAsyncResult result)
        {
            string strResult = "";
            // A new object per reply; the callback receives it even when it is empty or only
            // partly filled.
            CameraSpecialData data = new CameraSpecialData();
            bool redirected = false;

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sURI = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // With no location, the finally block still calls back, with an empty status
                    // and empty data.
                    if (sURI.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        SunapiWebRequest request = new SunapiWebRequest(device, sURI, true);
                        ThreadPool.RegisterWaitForSingleObject(
                            request.BeginGetResponse(
                                new AsyncCallback(ResponseGetCameaSpecialData)).AsyncWaitHandle,
                                new WaitOrTimerCallback(Timeout), null, 25000, true
                            );
                        // The redirected reply delivers the callback, so the finally block skips it here.
                        redirected = true;
                        return;
                    }
                }
                else
                {
                    if (!ReadCameraSpecialData(response, data).Equals(FunctionErrorCode.Success))
                    {
                        strResult = "Fail";
                    }

                    response.Close();

                }

            }
            catch (WebException e)
            {
                // The catch returns, yet the finally block calls back with this status and the
                // unfilled data.
                strResult = device.StateChange(e.Status);
                Console.WriteLine(e.Message.ToString());
                return;
            }
            finally
            {
                if (!redirected)
                    callback(device, strResult, data);
            }
        }
        /// <summary>
        /// Copies seven values for the saved channel as raw strings. Fail comes only from a first
        /// line of "NG" or an error while reading.
        /// </summary>
        private FunctionErrorCode ReadCameraSpecialData(HttpWebResponse httpWebResponse, CameraSpecialData data)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                Regex regex = new Regex("\r\n");
                string[] checkData = regex.Split(sr.ReadToEnd());

                #region Camera Special info
                // For channel 3 the first key is "Channel.3.SharpnessEnable="; the value is the
                // text after the key.
                string sharpnessMode = "Channel." + channelNumber.ToString() + ".SharpnessEnable=";
                string sharpnessLevel = "Channel." + channelNumber.ToString() + ".SharpnessLevel=";
                string gamma = "Channel." + channelNumber.ToString() + ".Gamma=";
                string saturation = "Channel." + channelNumber.ToString() + ".Saturation=";
                string defogMode = "Channel." + channelNumber.ToString() + ".DefogMode=";
                string defogLevel = "Channel." + channelNumber.ToString() + ".DefogLevel=";
                string dis = "Channel." + channelNumber.ToString() + ".DISEnable=";
                #endregion

                if (checkData.Length > 0)
                {
                    if (checkData[0].Equals("NG"))
                    {
                        return FunctionErrorCode.Fail;
                    }
                }

                // Each line takes the first branch whose key it contains; lines for other channels
                // or other settings are skipped.
                foreach (string line in checkData)
                {
                    if (line.Contains(sharpnessMode))
                    {
                        data.SharpnessMode = line.Substring(sharpnessMode.Length);
                    }
                    else if (line.Contains(sharpnessLevel))
                    {
                        data.SharpnessLevel = line.Substring(sharpnessLevel.Length);
                    }
                    else if (line.Contains(gamma))
                    {
                        data.Gamma = line.Substring(gamma.Length);
                    }
                    else if (line.Contains(saturation))
                    {
                        // The saturation value is stored as ColorLevel.
                        data.ColorLevel = line.Substring(saturation.Length);
                    }
                    else if (line.Contains(defogMode))
                    {
                        data.DefogMode = line.Substring(defogMode.Length);
                    }
                    else if (line.Contains(defogLevel))
                    {
                        data.DefogLevel = line.Substring(defogLevel.Length);
                    }
                    else if (line.Contains(dis))
                    {
                        data.Dis = line.Substring(dis.Length);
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
            if (bResult)
            {
                // Reports with null data.
                callback(device, "Timeout NotConnect", null);
            }
        }
    }
}
