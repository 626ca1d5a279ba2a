/*
 * Reads one channel's SSDR enable flag, level and dynamic range from the ssdr submenu with an
 * asynchronous HTTP GET. GetSsdr saves the device, channel and callback in fields and registers a
 * 25-second wait. ResponseGetSsdr follows 301/302 redirects back into itself, parses the reply
 * into a new SsdrData and calls back from its finally block. Timeout reports an expired wait with
 * null data.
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
    class SunapiCameraSetupSsdr
    {
        private RemoteDevice device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;

        private int channelNumber;

        // SSDR 정보요청
        public FunctionErrorCode GetSsdr(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Kept in fields for ResponseGetSsdr and Timeout, which run later on thread-pool
            // threads.
            this.device = device;
            this.callback = callback;

            this.channelNumber = channelNumber;
            FunctionErrorCode ret = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=ssdr&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    request.BeginGetResponse(
                        new AsyncCallback(ResponseGetSsdr)).AsyncWaitHandle,
                        new WaitOrTimerCallback(Timeout), null, 25000, true
                    );
            }
            catch (WebException e)
            {
                // A WebException while starting the request is reported only through this return
                // value.
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }
            return ret;
        }

        //SSDR 요청값 콜백함수
        private void ResponseGetSsdr(IAsyncResult result)
        {
            string strResult = "";
            // A new object per reply; the callback receives it on success, on "Fail" and after a
            // WebException.
            SsdrData data = new SsdrData();
            bool redirected = false;

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sURI = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (sURI.Equals(""))
                    {
                        // With no location, the finally block still calls back, with an empty
                        // status and empty data.
                        return;
                    }
                    else
                    {
                        SunapiWebRequest request = new SunapiWebRequest(device, sURI, true);
                        ThreadPool.RegisterWaitForSingleObject(
                            request.BeginGetResponse(
                                new AsyncCallback(ResponseGetSsdr)).AsyncWaitHandle,
                                new WaitOrTimerCallback(Timeout), null, 25000, true
                            );
                        redirected = true;
                        return;
                    }
                }
                else
                {
                    if (!ReadSsdr(response,data).Equals(FunctionErrorCode.Success))
                    {
                        strResult = "Fail";
                    }

                    response.Close();

                }

            }
            catch (WebException e)
            {
                // The catch returns, but the finally block still delivers this status together
                // with the unfilled data.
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
        /// Fills the SsdrData it is given for the saved channel. Fail comes from a first line of
        /// "NG", a stream error or a non-numeric level.
        /// </summary>
        private FunctionErrorCode ReadSsdr(HttpWebResponse httpWebResponse, SsdrData ssdr)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                Regex regex = new Regex("\r\n");
                string[] checkData = regex.Split(sr.ReadToEnd());

                #region SSDR Data
                // For channel 0 the keys are "Channel.0.Enable=", "Channel.0.Level=" and
                // "Channel.0.DynamicRange=".
                string videoAnalyticsAreaTypeId = "Channel." + channelNumber.ToString() + ".Enable=";
                string videoAnalyticsAreaId = "Channel." + channelNumber.ToString() + ".Level=";
                string videoAnalyticsGridData = "Channel." + channelNumber.ToString() + ".DynamicRange=";
                #endregion

                if (checkData.Length > 0)
                {
                    if (checkData[0].Equals("NG"))
                    {
                        return FunctionErrorCode.Fail;
                    }
                }

                foreach (string line in checkData)
                {
                    if (line.Contains(videoAnalyticsAreaTypeId))
                    {
                        // Compares with "True" exactly and case-sensitively: "true" or any other
                        // text gives false without an exception.
                        ssdr.Enable = line.Substring(videoAnalyticsAreaTypeId.Length).Equals("True") ? true : false;
                    }
                    else if (line.Contains(videoAnalyticsAreaId))
                    {
                        // Int32.Parse throws on empty or non-numeric text, so the read returns
                        // Fail while Enable may already be set on ssdr.
                        ssdr.Level = Int32.Parse(line.Substring(videoAnalyticsAreaId.Length));
                    }
                    else if (line.Contains(videoAnalyticsGridData))
                    {
                        ssdr.DynamicRange = line.Substring(videoAnalyticsGridData.Length);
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
