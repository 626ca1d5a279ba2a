/*
 * Handles the asynchronous HTTP reply to a WiseAI best shot settings query and copies the JSON
 * settings into the device's per-channel best shot settings. A 301 or 302 reply is followed with a
 * new request that calls this same handler, so reporting is left to the last handler in the
 * redirect chain. Other outcomes report through the shared _callback with the device and a status
 * string: "Success", "Fail", or a state from StateCheck.
 */
using IP_Installer.Common;
using IP_Installer.Helper;
using IP_Installer.Service;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace IP_Installer.Device.IDeviceFunction
{
    partial class SunapiOpenSdk : IOpenSDK
    {
        #region WiseAI Best Shot

        public void ResponseGetWiseAIBestShot(IAsyncResult result)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            string error = "";
            try
            {
                if (result.AsyncState != null)
                {
                    // AsyncState must hold the originating HttpWebRequest, because the request is
                    // ended through it.
                    HttpWebResponse res = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                    if (HttpStatusCode.MovedPermanently == res.StatusCode || HttpStatusCode.Found == res.StatusCode)
                    {
                        string redirectUri = DataDefine.GetRedirectLocation(res);
                        res.Close();

                        // With no redirect location, the handler returns without calling
                        // _callback.
                        if (redirectUri.Equals(""))
                        {
                            return;
                        }

                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(_device, redirectUri, true);
                        // If the redirected request's wait handle is not signaled within 25000 ms,
                        // Timeout runs once on the thread pool.
                        ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIBestShot)).AsyncWaitHandle, Timeout, null, 25000, true);
                        return;
                    }
                    else
                    {
                        dynamic data = JsonConvert.DeserializeObject<dynamic>(new StreamReader(res.GetResponseStream()).ReadToEnd());

                        if (data.ContainsKey("imageTransfer"))
                        {
                            // The reply is only applied when imageTransfer is a JSON array; any
                            // other shape is skipped and still reports "Success".
                            if (data.imageTransfer.Type.ToString().Equals("Array"))
                            {
                                foreach (var item in data.imageTransfer)
                                {
                                    if (item.channel != null)
                                    {
                                        // The parsed channel number indexes _device.Channel
                                        // directly; an index that is missing there throws and is
                                        // reported as "Fail" by the general catch.
                                        int channel = int.Parse(item.channel.ToString());
                                        // Fields absent from an item leave the stored values
                                        // unchanged.
                                        if (item.enable != null)
                                            _device.Channel[channel].Analytics.WiseAIBestShot.Enable = bool.Parse(item.enable.ToString());

                                        if (item.imageQuality != null)
                                            _device.Channel[channel].Analytics.WiseAIBestShot.ImageQuality = int.Parse(item.imageQuality.ToString());

                                        var objectTypes = item.objectTypes;
                                        if (objectTypes != null && objectTypes.Type.ToString().Equals("Array"))
                                        {
                                            // The stored list is replaced as a whole, so
                                            // ["Person"] after ["Person","Vehicle"] leaves only
                                            // "Person".
                                            _device.Channel[channel].Analytics.WiseAIBestShot.ObjectTypes.Clear();
                                            foreach (var v in item.objectTypes)
                                            {
                                                string value = (string)v;
                                                _device.Channel[channel].Analytics.WiseAIBestShot.ObjectTypes.Add(value);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        res.Close();
                    }
                }
            }
            catch (WebException ex)
            {
                Console.WriteLine(string.Format("[{0}] ResponseGetWiseAIBestShot exception :: {1}", _device.Network.IPAddress, ex));
                // StateCheck turns the WebExceptionStatus into the status string that is reported.
                error = _device.StateCheck(ex.Status);
                _callback((_device), error, null);
                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("[{0}] GetWiseAIObjectDetectionOptions exception :: {1}", _device.Network.IPAddress, ex));
                _callback((_device), "Fail", null);
                return;
            }

            // Reached after a parsed reply or when AsyncState was null.
            error = errorCode.Equals(FunctionErrorCode.Success) ? "Success" : "Fail";
            _callback((_device), error, null);
        }
        #endregion
    }
}
