/*
 * Completes an asynchronous HTTP request for a device's best-shot attribute settings and reports
 * the outcome through the shared _callback with the device and a status string. A 301 or 302 reply
 * is followed by sending a new request to the redirect location, with this same method as its
 * callback. A normal reply is read as JSON, and each entry of its metaTransfer array updates the
 * Enable flag and ObjectTypes list of the matching channel in _device.
 */
using IP_Installer.Common;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading;

namespace IP_Installer.Device.IDeviceFunction
{
    partial class SunapiOpenSdk : IOpenSDK
    {
        public void ResponseGetWiseAIBestShotAttributes(IAsyncResult result)
        {
            FunctionErrorCode _result = FunctionErrorCode.Success;
            string _stringResult = "";

            try
            {

                // When AsyncState is null, nothing is read, and the method still falls through to
                // report Success.
                if (result.AsyncState != null)
                {
                    HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                    // An empty redirect location returns without calling _callback. Otherwise the
                    // new request's wait handle is registered with a 25000 ms timeout.
                    if (response.StatusCode == HttpStatusCode.MovedPermanently || response.StatusCode == HttpStatusCode.Found)
                    {
                        string redirect_uri = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (redirect_uri.Equals(""))
                        {
                            return;
                        }
                        SunapiWebRequest bwr = new SunapiWebRequest(_device, redirect_uri, true);
                        ThreadPool.RegisterWaitForSingleObject(bwr.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIBestShotAttributes)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }
                    var data = JsonConvert.DeserializeObject<dynamic>(new System.IO.StreamReader(response.GetResponseStream()).ReadToEnd());
                    // If metaTransfer is missing or not an array, no channel changes, but the
                    // method still reports Success.
                    if (data.ContainsKey("metaTransfer") && data["metaTransfer"].Type.ToString().Equals("Array"))
                    {
                        foreach (var dy in data.metaTransfer)
                        {
                            if (dy["channel"] != null)
                            {
                                // The channel value is used directly as the index into
                                // _device.Channel. Entries without a channel are skipped.
                                int ch = int.Parse(dy["channel"].ToString());
                                if (dy["enable"] != null)
                                {
                                    _device.Channel[ch].Analytics.WiseAIBestShotAttributes.Enable = bool.Parse(dy["enable"].ToString());
                                }
                                if (dy["objectTypes"] != null && dy["objectTypes"].Type.ToString().Equals("Array"))
                                {
                                    // The list is cleared first, so the reply replaces the old
                                    // types instead of adding to them. A missing or non-array
                                    // objectTypes leaves the previous list as it was.
                                    _device.Channel[ch].Analytics.WiseAIBestShotAttributes.ObjectTypes.Clear();
                                    foreach (dynamic objectType in dy["objectTypes"])
                                    {
                                        string type = (string)objectType;
                                        _device.Channel[ch].Analytics.WiseAIBestShotAttributes.ObjectTypes.Add(type);
                                    }
                                }
                            }
                        }
                    }
                    response.Close();
                }
            }
            catch (WebException ex)
            {
                Console.WriteLine(string.Format("[{0}] ResponseGetWiseAIBestShotAttributes exception :: {1}", _device.Network.IPAddress, ex));
                // StateCheck turns the WebException status into the string that is passed to the
                // callback.
                _stringResult = _device.StateCheck(ex.Status);
                _callback(_device, _stringResult, null);
                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine(string.Format("[{0}] ResponseGetWiseAIBestShotAttributes exception :: {1}", _device.Network.IPAddress, ex));
                // Any other error, such as a JSON or parse failure, is reported as Fail.
                _callback(_device, "Fail", null);
                return;
            }
            // _result is never changed from Success, so this line always reports Success.
            _stringResult = _result.Equals(FunctionErrorCode.Success) ? "Success" : "Fail";
            _callback(_device, _stringResult, null);
        }
    }
}
