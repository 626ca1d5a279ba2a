/*
 * Reads one channel's white-balance mode and its manual red and blue levels from the whitebalance
 * submenu with an asynchronous HTTP GET. GetWhiteBalance saves the device, channel and callback in
 * fields and registers a 25-second wait. ResponseGetWhiteBalance follows 301/302 redirects back
 * into itself, parses the reply into a new WhiteBalanceData and calls back. Timeout reports an
 * expired wait with null data.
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
    class SunapiCameraSetupWhiteBalance
    {
        private RemoteDevice device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
        private int channelNumber;
        
        //WhiteBalance 정보요청
        public FunctionErrorCode GetWhiteBalance(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Saved for ResponseGetWhiteBalance and Timeout, which read them later on thread-pool
            // threads.
            this.device = device;
            this.callback = callback;

            this.channelNumber = channelNumber;
            FunctionErrorCode ret = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=whitebalance&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    request.BeginGetResponse(
                        new AsyncCallback(ResponseGetWhiteBalance)).AsyncWaitHandle,
                        new WaitOrTimerCallback(Timeout), null, 25000, true
                    );
            }
            catch (WebException e)
            {
                // Only a failure while starting the request ends up here, and it produces no
                // callback.
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }
            return ret;
        }

        //WhiteBalance 요청값 콜백함수
        private void ResponseGetWhiteBalance(IAsyncResult result)
        {
            string strResult = "";
            // A fresh object per reply; it reaches the callback even when parsing failed.
            WhiteBalanceData data = new WhiteBalanceData();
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
                                new AsyncCallback(ResponseGetWhiteBalance)).AsyncWaitHandle,
                                new WaitOrTimerCallback(Timeout), null, 25000, true
                            );
                        redirected = true;
                        return;
                    }
                }
                else
                {
                    if (!ReadWhiteBalance(response, data).Equals(FunctionErrorCode.Success))
                    {
                        strResult = "Fail";
                    }

                    response.Close();
                    
                }

            }
            catch (WebException e)
            {
                // The catch returns, but the finally block calls back with this StateChange text.
                strResult = device.StateChange(e.Status);
                Console.WriteLine(e.Message.ToString());
                return;
            }
            finally {
                // Runs on every path except a followed redirect, whose final reply calls back instead.
                if (!redirected)
                {
                    callback(device, strResult, data);
                }
            }
        }
        /// <summary>
        /// Fills mode, red level and blue level for the saved channel. Fail comes from a first line
        /// of "NG", a stream error or a level that is not an integer.
        /// </summary>
        private FunctionErrorCode ReadWhiteBalance(HttpWebResponse httpWebResponse, WhiteBalanceData data)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                Regex regex = new Regex("\r\n");
                string[] checkData = regex.Split(sr.ReadToEnd());

                #region WhiteBalance Data
                // For channel 0 the mode key is "Channel.0.WhiteBalanceMode="; the value after it
                // is kept as text.
                string wdrMode = "Channel."+channelNumber.ToString()+ ".WhiteBalanceMode=";
                string wdrRedLevel = "Channel." + channelNumber.ToString() + ".WhiteBalanceManualRedLevel=";
                string wdrBlueLength = "Channel." + channelNumber.ToString() + ".WhiteBalanceManualBlueLevel=";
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
                    if (line.Contains(wdrMode))
                    {
                        data.Mode = line.Substring(wdrMode.Length);
                    }
                    else if (line.Contains(wdrRedLevel))
                    {
                        // The levels are parsed as integers, e.g.
                        // "Channel.0.WhiteBalanceManualRedLevel=35" gives 35. An empty value
                        // throws, and the read returns Fail with Mode already set if its line came
                        // first.
                        data.RedLevel = Int32.Parse(line.Substring(wdrRedLevel.Length));
                    } else if(line.Contains(wdrBlueLength)) {
                        data.BlueLevel = Int32.Parse(line.Substring(wdrBlueLength.Length));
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
