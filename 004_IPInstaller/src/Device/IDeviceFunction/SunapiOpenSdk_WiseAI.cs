/*
 * Sends Wise AI best-shot settings to a device and reads its best-shot attribute options and
 * configuration over SUNAPI Open SDK HTTP paths. Each public overload stores the device and UI
 * callback in the shared _device and _callback fields, then calls a private worker that starts an
 * asynchronous request and returns at once. The response handler, not the worker, reports the
 * outcome through _callback. It follows 301/302 redirects by issuing a new request that re-enters
 * the same handler. A 25000 ms thread-pool wait calls Timeout if no response signals the wait
 * handle in time.
 */
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    internal partial class SunapiOpenSdk : IOpenSDK
    {
        /// <summary>
        /// Must set _device and _callback before the request starts, because the asynchronous
        /// response handlers read those fields rather than taking them as parameters.
        /// </summary>
        public FunctionErrorCode SetWiseAIBestShot(RemoteDevice device, WiseAIBestShotData data, IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return SetWiseAIBestShot(device,data);
        }

        /// <summary>
        /// The returned code only says whether the request could be started; the device's actual
        /// answer arrives later in ResponseSetWiseAI.
        /// </summary>
        private FunctionErrorCode SetWiseAIBestShot(RemoteDevice device, WiseAIBestShotData data)
        {
            FunctionErrorCode err= FunctionErrorCode.Success;
            string resource_path = "/opensdk/WiseAI/configuration/imagetransfer";
            SunapiWebRequest resHttp;

            // convert data to json style
            var setting = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
            };
            // Null properties of data are left out, so the PUT body carries only the fields that
            // were set.
            string json_data = JsonConvert.SerializeObject(data, setting);
            // Kept for ResponseSetWiseAI, which sends it again to a redirect's location.
            _wiseAIBody = json_data;
            resHttp = new SunapiWebRequest(device, "PUT", json_data, resource_path, false);

            try
            {
                var wh = resHttp.BeginGetResponse(new AsyncCallback(ResponseSetWiseAI)).AsyncWaitHandle;
                // With executeOnlyOnce true, the wait is registered once, and Timeout runs only if
                // the handle is not signaled within 25000 ms.
                ThreadPool.RegisterWaitForSingleObject(wh, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException thrown while starting the request is mapped to LoginFail; in
                // that case no response handler runs.
                err = FunctionErrorCode.LoginFail;
                return err;
            }
            return err;
        }

        public FunctionErrorCode GetWiseAIBestShotAttributesOptions(RemoteDevice device, IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetWiseAIBestShotAttributesOptions(device);
        }

        /// <summary>
        /// Unlike the set call, this is a GET with no body, so a redirect needs no saved payload.
        /// </summary>
        private FunctionErrorCode GetWiseAIBestShotAttributesOptions(RemoteDevice device)
        {
            FunctionErrorCode err = FunctionErrorCode.Success;
            string resource_path = "/opensdk/WiseAI/configuration/metatransfer/options";
            SunapiWebRequest resHttp = new SunapiWebRequest(device, resource_path, false);

            try
            {
                var wh = resHttp.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIBestShotAttributesOptions)).AsyncWaitHandle;
                ThreadPool.RegisterWaitForSingleObject(wh, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                err = FunctionErrorCode.LoginFail;
                return err;
            }
            return err;
        }

        /// <summary>
        /// Rebuilds the per-channel best-shot attribute list on _device from the options response,
        /// then reports "Success" or "Fail" through _callback.
        /// </summary>
        public void ResponseGetWiseAIBestShotAttributesOptions(IAsyncResult result)
        {
            FunctionErrorCode err = FunctionErrorCode.Success;
            string ui_cmd = "";

            try
            {
                // When AsyncState is null, nothing is parsed and control falls through to the
                // "Success" callback at the end.
                if (result.AsyncState != null)
                {
                    HttpWebResponse resHttp = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    if (HttpStatusCode.MovedPermanently == resHttp.StatusCode ||
                        HttpStatusCode.Found == resHttp.StatusCode)
                    {
                        // Returning on an empty location ends the call without invoking _callback.
                        string url = DataDefine.GetRedirectLocation(resHttp);
                        resHttp.Close();

                        if (url.Equals(""))
                        {
                            return;
                        }
                        // The redirected request uses the same handler, so chained redirects loop
                        // through this method until a non-redirect response arrives.
                        SunapiWebRequest new_resHttp = new SunapiWebRequest(this._device, url, true);
                        var wh = new_resHttp.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIBestShotAttributesOptions)).AsyncWaitHandle;
                        ThreadPool.RegisterWaitForSingleObject(wh, Timeout, null, 25000, true);
                        return;
                    }
                    StreamReader resReader = new StreamReader(resHttp.GetResponseStream());

                    string[] word = Regex.Split(resReader.ReadToEnd(), "\r\n");
                    // The body must be a single JSON object; anything else throws and is reported
                    // as "Fail" by the general catch.
                    JObject jResult = JObject.Parse(String.Join("\r\n", word));
                    if (jResult.ContainsKey("metaTransferOptions"))
                    {
                        if (jResult["metaTransferOptions"].Type.ToString().Equals("Array"))
                        {
                            // Cleared first so entries are rebuilt only from this response.
                            _device.EventAttributes.WiseAIBestShotAttributes.Clear();

                            foreach (JObject temp in (JArray)jResult["metaTransferOptions"])
                            {
                                if (temp["channel"] != null)
                                {
                                    // A missing channel key skips the element, but a non-numeric
                                    // value throws FormatException and ends in "Fail".
                                    Int32 channel = Int32.Parse(temp["channel"].ToString());
                                    // An entry is added only when channel equals the current
                                    // count, so channels must arrive as 0, 1, 2 and so on. For
                                    // example, receiving 0 then 2 adds one entry, then indexing
                                    // [2] throws ArgumentOutOfRangeException and the result is
                                    // "Fail". A repeated channel reuses its existing entry.
                                    if (_device.EventAttributes.WiseAIBestShotAttributes.Count == channel)
                                    {
                                        _device.EventAttributes.WiseAIBestShotAttributes.Add(new AttributeWiseAIBestShotAttributes());
                                    }

                                    _device.Attributes.Eventsource.Support[channel].IsSupportWiseAIBestShotAttributes = true;
                                    _device.EventAttributes.WiseAIBestShotAttributes[channel].UseAttribute = true;

                                    if (temp["objectTypes"] != null)
                                    {
                                        if (temp["objectTypes"].Type.ToString().Equals("Array"))
                                        {
                                            // The object type list is replaced, not merged, so a
                                            // duplicate channel keeps only its last objectTypes
                                            // array.
                                            _device.EventAttributes.WiseAIBestShotAttributes[channel].ObjectTypesList.Clear();

                                            // Each array element is converted to string by the
                                            // foreach cast; an element that cannot be converted
                                            // throws and ends in "Fail".
                                            foreach (string value in temp["objectTypes"])
                                            {
                                                _device.EventAttributes.WiseAIBestShotAttributes[channel].ObjectTypesList.Add(value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Reached only on the non-redirect path; the redirect branch closes the
                    // response earlier.
                    resHttp.Close();
                }
            }
            catch (WebException webEx)
            {
                System.Console.WriteLine(String.Format("[{0}] ResponseGetWiseAIBestShotOptions exception :: {1}", this._device.Network.IPAddress, webEx));
                // The UI command comes from the device's state check for the network failure
                // status instead of a plain "Fail".
                ui_cmd = _device.StateCheck(webEx.Status);
                _callback(_device, ui_cmd, null);
                return;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(String.Format("[{0}] GetWiseAIObjectDetectionOptions exception :: {1}", this._device.Network.IPAddress, ex));
                _callback(_device, "Fail", null);
                return;
            }

            // err is never reassigned in this method, so reaching this line reports "Success".
            ui_cmd = (err.Equals(FunctionErrorCode.Success)) ? "Success" : "Fail";
            _callback(_device, ui_cmd, null);
        }

        public FunctionErrorCode GetWiseAIBestShotAttributes(RemoteDevice device, IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetWiseAIBestShotAttributes(device);
        }
        /// <summary>
        /// Same pattern as the options request, but its result goes to
        /// ResponseGetWiseAIBestShotAttributes.
        /// </summary>
        private FunctionErrorCode GetWiseAIBestShotAttributes(RemoteDevice device)
        {
            FunctionErrorCode err = FunctionErrorCode.Success;
            string resource_path = "/opensdk/WiseAI/configuration/metatransfer";
            SunapiWebRequest resHttp = new SunapiWebRequest(device, resource_path, false);

            try
            {
                var wh = resHttp.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIBestShotAttributes)).AsyncWaitHandle;
                ThreadPool.RegisterWaitForSingleObject(wh, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                err = FunctionErrorCode.LoginFail;
                return err;
            }
            return err;
        }
    }
}
