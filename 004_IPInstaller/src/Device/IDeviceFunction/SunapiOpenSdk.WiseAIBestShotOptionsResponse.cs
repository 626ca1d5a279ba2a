/*
 * Handles the asynchronous HTTP response to a WiseAI best-shot options request. On a 301 or 302 it
 * reissues the request to the redirect location, with this same method as the callback. Otherwise
 * it parses the JSON body and, for each listed channel, marks best shot as supported and records
 * that channel's object types on the device's event attributes. Paths that finish report to
 * _callback: the StateCheck status for web errors, "Fail" for other exceptions, and "Success"
 * otherwise.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    using IP_Installer.Common;
    using Newtonsoft.Json;
    using System;
    using System.IO;
    using System.Net;
    using System.Threading;

    internal partial class SunapiOpenSdk : IOpenSDK
    {
        public void ResponseGetWiseAIBestShotOptions(IAsyncResult result)
        {
            string nRes = string.Empty;
            FunctionErrorCode nError = FunctionErrorCode.Success;
            try
            {
                // AsyncState holds the HttpWebRequest that started the call. When it is null
                // nothing is parsed, but success is still reported.
                if (result.AsyncState != null)
                {
                    var resp = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                    if (resp.StatusCode == HttpStatusCode.MovedPermanently || resp.StatusCode == HttpStatusCode.Found)
                    {
                        String redirect = DataDefine.GetRedirectLocation(resp);
                        resp.Close();

                        // An empty redirect location ends the handler without invoking the
                        // callback.
                        if (redirect.Equals(""))
                            return;

                        SunapiWebRequest req = new SunapiWebRequest(_device, redirect, true);
                        // The redirected request gets a 25-second wait handled by Timeout, and its
                        // completion reports instead of this one.
                        ThreadPool.RegisterWaitForSingleObject((req.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIBestShotOptions))).AsyncWaitHandle, Timeout, null, 25000, true);
                        return;

                    }

                    var sr = new StreamReader(resp.GetResponseStream());
                    var json = sr.ReadToEnd();
                    var result1 = JsonConvert.DeserializeObject<dynamic>(json);

                    if (result1.ContainsKey("imageTransferOptions") &&
                        result1["imageTransferOptions"].Type.ToString().Equals("Array"))
                    {
                        // Only an "imageTransferOptions" value of JSON array type is walked, and
                        // entries without a "channel" are skipped.
                        foreach (var imageOption in result1.imageTransferOptions)
                        {
                            if (imageOption["channel"] != null)
                            {
                                int channelNumber = Int32.Parse(imageOption["channel"].ToString());
                                // A new entry is appended only when the channel equals the current
                                // count. For example, with count 2 and channel 2 it is added at
                                // index 2, so the indexing below finds it.
                                if (_device.EventAttributes.WiseAIBestShot.Count == channelNumber)
                                    _device.EventAttributes.WiseAIBestShot.Add(new Common.Attribute.AttributeWiseAIBestShot());

                                _device.Attributes.Eventsource.Support[channelNumber].IsSupportWiseAIBestShot = true;
                                _device.EventAttributes.WiseAIBestShot[channelNumber].UseAttribute = true;

                                if (imageOption["objectTypes"] != null && imageOption["objectTypes"].Type.ToString().Equals("Array"))
                                {
                                    // Clearing first makes the list reflect only the latest
                                    // response instead of growing across calls.
                                    _device.EventAttributes.WiseAIBestShot[channelNumber].ObjectTypesList.Clear();
                                    foreach (var objectTypes in imageOption["objectTypes"])
                                    {
                                        // Each array element is cast to a string before it is
                                        // stored.
                                        string refinedValue = (string)objectTypes;
                                        _device.EventAttributes.WiseAIBestShot[channelNumber].ObjectTypesList.Add(refinedValue);
                                    }
                                }
                            }
                        }
                    }
                    resp.Close();
                }
            }
            catch (WebException e)
            {
                Console.WriteLine("[{0}] ResponseGetWiseAIBestShotOptions exception :: {1}", _device.Network.IPAddress, e);
                nRes = _device.StateCheck(e.Status);
                _callback.Invoke(_device, nRes, null);
                return;
            }
            catch (Exception e)
            {
                Console.WriteLine("[{0}] GetWiseAIObjectDetectionOptions exception :: {1}", _device.Network.IPAddress, e);
                _callback.Invoke(_device, "Fail", null);
                return;
            }
            // nError is not reassigned after its initial value, so reaching here yields "Success".
            nRes = nError.Equals(FunctionErrorCode.Success) ? "Success" : "Fail";
            _callback.Invoke(_device, nRes, null);
        }
    }
}
