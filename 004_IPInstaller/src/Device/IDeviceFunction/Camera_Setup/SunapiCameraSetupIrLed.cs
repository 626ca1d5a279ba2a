/*
 * Reads one channel's IR LED mode and level from the irled submenu with an asynchronous HTTP GET
 * and hands them to a callback. GetIrLedData saves the device, channel and callback in fields and
 * starts the request with a 25-second thread-pool wait. ResponseGetIrLedData follows 301/302
 * redirects back into itself, parses the reply into a new IrLedData and calls back. Timeout
 * reports an expired wait with null data.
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
    class SunapiCameraSetupIrLed
    {
        private RemoteDevice device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
    
        private int channelNumber;

        // IrLed 정보요청
        public FunctionErrorCode GetIrLedData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Stored for ResponseGetIrLedData and Timeout, which run later on thread-pool threads;
            // a second call on this instance replaces them.
            this.device = device;
            this.callback = callback;

            this.channelNumber = channelNumber;
            FunctionErrorCode ret = FunctionErrorCode.Success;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=irled&action=view", false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(
                    request.BeginGetResponse(
                        new AsyncCallback(ResponseGetIrLedData)).AsyncWaitHandle,
                        new WaitOrTimerCallback(Timeout), null, 25000, true
                    );
            }
            catch (WebException e)
            {
                // A WebException while starting the request is reported only through this return
                // value; no callback follows.
                ret = FunctionErrorCode.LoginFail;
                return ret;
            }
            return ret;
        }

        //IrLed 요청값 콜백함수
        private void ResponseGetIrLedData(IAsyncResult result)
        {
            string strResult = "";
            bool redirected = false;
            // A fresh IrLedData for each reply, so every callback gets its own object. It stays
            // empty when parsing stops early.
            IrLedData data = new IrLedData();

            try
            {
                HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string sURI = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // With no location, the finally block still calls back, with an empty status
                    // and an empty IrLedData.
                    if (sURI.Equals(""))
                    {
                        return;
                    }
                    else
                    {
                        SunapiWebRequest request = new SunapiWebRequest(device, sURI, true);
                        ThreadPool.RegisterWaitForSingleObject(
                            request.BeginGetResponse(
                                new AsyncCallback(ResponseGetIrLedData)).AsyncWaitHandle,
                                new WaitOrTimerCallback(Timeout), null, 25000, true
                            );
                        // The callback is left to the redirected reply on this path.
                        redirected = true;
                        return;
                    }
                }
                else
                {
                    // On "Fail" the callback still receives data, with whichever of the two fields
                    // were set.
                    if(!ReadIrLedData(response,data).Equals(FunctionErrorCode.Success))
                    {
                        strResult = "Fail";
                    }

                    response.Close();

                }

            }
            catch (WebException e)
            {
                // This StateChange text becomes the status the finally block passes to the
                // callback.
                strResult = device.StateChange(e.Status);
                Console.WriteLine(e.Message.ToString());
                return;
            }
            finally
            {
                // Runs on every path except a followed redirect, including after a WebException,
                // with whatever StateChange returned as the result string.
                if (!redirected)
                {
                    callback(device, strResult, data);
                }
            }
        }
        /// <summary>
        /// Fills IrMode and IrLevel as raw strings, so no value can fail to parse. Fail comes only
        /// from a first line of "NG" or an error while reading the stream.
        /// </summary>
        private FunctionErrorCode ReadIrLedData(HttpWebResponse httpWebResponse, IrLedData data)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                Regex regex = new Regex("\r\n");
                string[] checkData = regex.Split(sr.ReadToEnd());

                #region IrLed Data
                // For channel 1 the keys are "Channel.1.Mode=" and "Channel.1.Level="; each value
                // is the rest of the line after the key.
                string sensithivityNightMode = "Channel." + channelNumber.ToString() + ".Mode=";
                string sensithivityNightLevel = "Channel." + channelNumber.ToString() + ".Level=";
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
                    if (line.Contains(sensithivityNightMode))
                    {
                        data.IrMode = line.Substring(sensithivityNightMode.Length);
                        
                    }
                    else if (line.Contains(sensithivityNightLevel))
                    {
                        data.IrLevel = line.Substring(sensithivityNightLevel.Length);
                        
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
