/*
 * Reads one channel's on-screen title and time overlay settings from the overlay submenu with an
 * asynchronous HTTP GET. GetCameaOsdData saves the device, channel and callback in fields and
 * registers a 25-second wait. ResponseGetCameaOsdData follows 301/302 redirects back into itself,
 * fills a new CameraOsdData and calls back. There is no finally block, so which paths reach the
 * callback depends on where each one returns.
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
    class SunapiCameraSetupOsd
    {
        private RemoteDevice device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;

        private int channelNumber;


        // OSD 정보요청
        public FunctionErrorCode GetCameaOsdData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Saved for the response handler and Timeout, which read them later on thread-pool
            // threads.
            this.device = device;
            this.callback = callback;

            this.channelNumber = channelNumber;
            FunctionErrorCode ret = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=overlay&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    request.BeginGetResponse(
                        new AsyncCallback(ResponseGetCameaOsdData)).AsyncWaitHandle,
                        new WaitOrTimerCallback(Timeout), null, 25000, true
                    );
            }
            catch (WebException e)
            {
                // The only failure reported without a callback is one that happens while starting
                // the request.
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }
            return ret;
        }

        //OSD 요청값 콜백함수
        private void ResponseGetCameaOsdData(IAsyncResult result)
        {
            // Empty unless parsing fails or a WebException supplies the StateChange text.
            string strResult = "";
            // A new object for each reply; it is passed to the callback whether or not it was
            // filled.
            CameraOsdData data = new CameraOsdData();

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // 301 and 302 replies carry no overlay data; the location is requested again
                // instead.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sURI = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (sURI.Equals(""))
                    {
                        // An empty location returns with no callback at all. The wait handle has
                        // already been signaled, so Timeout does not report it either.
                        return;
                    }
                    else
                    {
                        SunapiWebRequest request = new SunapiWebRequest(device, sURI, true);
                        ThreadPool.RegisterWaitForSingleObject(
                            request.BeginGetResponse(
                                new AsyncCallback(ResponseGetCameaOsdData)).AsyncWaitHandle,
                                new WaitOrTimerCallback(Timeout), null, 25000, true
                            );
                        // Returning here skips the callback below; the redirected reply makes it
                        // instead.
                        return;
                    }
                }
                else
                {
                    if (!ReadCameraOsdData(response, data).Equals(FunctionErrorCode.Success))
                    {
                        strResult = "Fail";
                    }

                    response.Close();
                    
                }

            }
            catch (WebException e)
            {
                // The catch does not return, so execution reaches the callback below with this
                // status and the unfilled data.
                strResult = device.StateChange(e.Status);
                Console.WriteLine(e.Message.ToString());
            }
            // Reached on success, on "Fail" and after a WebException. Any other exception thrown
            // above skips it.
            callback(device, strResult, data);
        }
        /// <summary>
        /// Copies eight overlay values for the saved channel as raw strings. Fail comes only from a
        /// first line of "NG" or a stream error.
        /// </summary>
        private FunctionErrorCode ReadCameraOsdData(HttpWebResponse httpWebResponse, CameraOsdData data)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                Regex regex = new Regex("\r\n");
                string[] checkData = regex.Split(sr.ReadToEnd());

                #region Camera OSD
                // For channel 0 the first key is "Channel.0.TitleEnable="; a line is matched by
                // containing the key, not by an exact name.
                string cameraOsdTitleEnable = "Channel."+ channelNumber.ToString()+".TitleEnable=";
                string cameraOsdTitle = "Channel." + channelNumber.ToString() + ".Title=";
                string cameraOsdTitlePositionX = "Channel." + channelNumber.ToString() + ".TitlePositionX=";
                string cameraOsdTitlePositionY = "Channel." + channelNumber.ToString() + ".TitlePositionY=";
                string cameraOsdTimeEnable = "Channel." + channelNumber.ToString() + ".TimeEnable=";
                string cameraOsdTimeFormat = "Channel." + channelNumber.ToString() + ".TimeFormat=";
                string cameraOsdTimePositionX = "Channel." + channelNumber.ToString() + ".TimePositionX=";
                string cameraOsdTimePositionY = "Channel." + channelNumber.ToString() + ".TimePositionY=";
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
                    // TitleEnable is tested before Title. "Channel.0.Title=" does not occur inside
                    // "Channel.0.TitleEnable=", because an E follows Title there, so each key
                    // matches only its own line.
                    if (line.Contains(cameraOsdTitleEnable))
                    {
                        data.TitleEnable = line.Substring(cameraOsdTitleEnable.Length);
                    }
                    else if (line.Contains(cameraOsdTitle))
                    {
                        // The title keeps everything after the key, including any further "="
                        // characters.
                        data.Title= line.Substring(cameraOsdTitle.Length);
                    }
                    else if (line.Contains(cameraOsdTitlePositionX))
                    {
                        data.TitlePositionX = line.Substring(cameraOsdTitlePositionX.Length);
                    }
                    else if (line.Contains(cameraOsdTitlePositionY))
                    {
                        data.TitlePositionY = line.Substring(cameraOsdTitlePositionY.Length);
                    }
                    else if (line.Contains(cameraOsdTimeEnable))
                    {
                        data.TimeEnable = line.Substring(cameraOsdTimeEnable.Length);
                    }
                    else if (line.Contains(cameraOsdTimeFormat))
                    {
                        data.TimeFormat = line.Substring(cameraOsdTimeFormat.Length);
                    }
                    else if (line.Contains(cameraOsdTimePositionX))
                    {
                        data.TimePositionX = line.Substring(cameraOsdTimePositionX.Length);
                    }
                    else if (line.Contains(cameraOsdTimePositionY))
                    {
                        data.TimePositionY = line.Substring(cameraOsdTimePositionY.Length);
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
