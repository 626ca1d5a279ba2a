/*
 * Reads a device's WiseAI object detection settings through the SUNAPI OpenSDK HTTP interface and
 * stores them in the device's event attributes. The public entry point stores the device and
 * callback in shared fields that the response handlers read. The private overload then starts an
 * asynchronous GET and registers a 25-second thread-pool wait that calls Timeout. The response
 * handler shown here follows 301/302 redirects by reissuing the request to itself. Otherwise it
 * parses a JSON list of per-channel options into support flags, duration limits and object type
 * lists, and reports a status string to the stored callback.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Common.Attribute.Channel;
using IP_Installer.Common.Attribute.Event;

namespace IP_Installer.Device.IDeviceFunction
{
    partial class SunapiOpenSdk : IOpenSDK
    {
        // WiseAIDetection
        public void ResponseGetWiseAIObjectDetectionOptions(IAsyncResult result)
        {
            // Nothing in this method changes this value, so a response that raises no exception is
            // reported as "Success".
            FunctionErrorCode code = FunctionErrorCode.Success;
            String StrErrCode = "";
            // Declared outside the try so the WebException handler can close it.
            HttpWebResponse httpWebResponse = null;

            try
            {
                // If AsyncState is null, nothing is parsed and control still falls through to the
                // "Success" callback at the end.
                if (result.AsyncState != null)
                {
                    HttpWebRequest objReq = result.AsyncState as HttpWebRequest;
                    // EndGetResponse throws a WebException for HTTP error statuses, which is
                    // handled by the first catch below.
                    httpWebResponse = objReq.EndGetResponse(result) as HttpWebResponse;

                    if ((HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode) || (HttpStatusCode.Found == httpWebResponse.StatusCode))
                    {
                        String newUrl = DataDefine.GetRedirectLocation(httpWebResponse);
                        httpWebResponse.Close();

                        // An empty redirect location ends the method with neither a retry nor a
                        // callback.
                        if (newUrl.Equals(""))
                            return;

                        // Retry
                        SunapiWebRequest objRetryReq = new SunapiWebRequest(_device, newUrl, true);
                        // The retry uses this same method as its callback, so a chain of redirects
                        // is followed one hop at a time, each with its own 25000 ms single-shot
                        // timeout.
                        ThreadPool.RegisterWaitForSingleObject(objRetryReq.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIObjectDetectionOptions)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    } 
                    else
                    {
                        StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                        String[] strResultArray = Regex.Split(sr.ReadToEnd(), "\r\n");
                        String strValue = String.Join("\r\n", strResultArray);
                        // A body that is not a JSON object throws here and is reported as "Fail"
                        // by the general catch.
                        JObject data = JObject.Parse(strValue);

                        if (data.ContainsKey("objectDetectionOptions"))
                        {
                            // Get All Attributes
                            if (data["objectDetectionOptions"].Type.ToString().Equals("Array"))
                            {
                                // Each array element is cast to JObject, so a non-object element
                                // throws and ends in "Fail".
                                foreach (JObject objectDetectionOption in data["objectDetectionOptions"])
                                {
                                    if (objectDetectionOption["channel"] != null)
                                    {
                                        int channel = int.Parse(objectDetectionOption["channel"].ToString());

                                        // The list grows by one only when the channel equals its
                                        // current count, so channels must arrive in order 0, 1, 2.
                                        // With two entries, channel 2 adds a third, but channel 3
                                        // would make the indexing below throw and report "Fail".
                                        if (_device.EventAttributes.WiseAIObjectdetection.Count == channel)
                                        {
                                            _device.EventAttributes.WiseAIObjectdetection.Add(new AttributeWiseAIObjectdetection());
                                        }

                                        _device.Attributes.Eventsource.Support[channel].IsSupportWiseAIObjectDetection = true;
                                        _device.EventAttributes.WiseAIObjectdetection[channel].UseAttribute = true;

                                        if (objectDetectionOption["duration"] != null)
                                        {
                                            // Both "max" and "min" must be present; a missing key
                                            // makes ToString on null throw and ends in "Fail".
                                            _device.EventAttributes.WiseAIObjectdetection[channel].DurationMax = int.Parse(objectDetectionOption["duration"]["max"].ToString());
                                            _device.EventAttributes.WiseAIObjectdetection[channel].DurationMin = int.Parse(objectDetectionOption["duration"]["min"].ToString());
                                        }

                                        if (objectDetectionOption["objectTypes"] != null)
                                        {
                                            if (objectDetectionOption["objectTypes"].Type.ToString().Equals("Array"))
                                            {
                                                // Both lists are cleared first so a repeated query
                                                // replaces the earlier types instead of appending to
                                                // them.
                                                _device.EventAttributes.WiseAIObjectdetection[channel].ObjectTypesList.Clear();
                                                _device.EventAttributes.WiseAIObjectdetection[channel].ObjectTypeDetails.Clear();

                                                foreach (string type in objectDetectionOption["objectTypes"])
                                                {
                                                    // For example, "Vehicle.Bus" adds "Vehicle" once to
                                                    // the list and "Vehicle.Bus" to the details. A bare
                                                    // "Vehicle" adds only the list entry, because its
                                                    // split gives one part. "Person" goes to the list
                                                    // unchanged, with no duplicate check.
                                                    if (type.Contains("Vehicle"))
                                                    {
                                                        if (!_device.EventAttributes.WiseAIObjectdetection[channel].ObjectTypesList.Contains("Vehicle"))
                                                        {
                                                            _device.EventAttributes.WiseAIObjectdetection[channel].ObjectTypesList.Add("Vehicle");
                                                        }

                                                        if (type.Split('.').Length == 2)
                                                        {
                                                            _device.EventAttributes.WiseAIObjectdetection[channel].ObjectTypeDetails.Add(type);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _device.EventAttributes.WiseAIObjectdetection[channel].ObjectTypesList.Add(type);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        httpWebResponse.Close();
                    }
                }
            }
            catch (WebException e) // 웹 예외 처리 부분
            {
                Console.WriteLine("[" + _device.Network.IPAddress + "][OpenSDK][" + e.Message + "]");

                if (httpWebResponse != null)
                    httpWebResponse.Close();
                // ProtocolError means the server sent an HTTP error status; its response object is
                // in e.Response and the using block disposes it.
                if (e.Status == WebExceptionStatus.ProtocolError)
                {
                    using (HttpWebResponse response = (HttpWebResponse)e.Response)
                    if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                    {
                        Console.WriteLine(_device.Network.IPAddress + " :: 503Error");
                        // The callback receives the enum name, for example "ServiceUnavailable" or
                        // "NotFound".
                        StrErrCode = response.StatusCode.ToString();
                        _callback(_device, StrErrCode, null);
                        return;
                    }
                    else if (response.StatusCode == HttpStatusCode.NotFound)
                    {
                        Console.WriteLine(_device.Network.IPAddress + " :: 404Error");
                        StrErrCode = response.StatusCode.ToString();
                        _callback(_device, StrErrCode, null);
                        return;
                    }
                    else
                    {
                        Console.WriteLine(_device.Network.IPAddress + " :: Error : " + response.StatusCode);
                        StrErrCode = response.StatusCode.ToString();
                        _callback(_device, StrErrCode, null);
                        return;
                    }
                }
                else
                {
                    Console.WriteLine("[" + _device.Network.IPAddress + "] GetWiseAIObjectDetectionOptions exception :: " + e);
                    // For non-HTTP failures such as connection errors, the status string comes
                    // from the device's StateCheck for the WebExceptionStatus value.
                    StrErrCode = _device.StateCheck(e.Status);
                    _callback(_device, StrErrCode, null);
                    return;
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("[" + _device.Network.IPAddress + "] GetWiseAIObjectDetectionOptions exception :: " + exception);
                // Any other exception, such as a JSON parse error, a bad cast or an index out of
                // range, is reported as "Fail".
                _callback(_device, "Fail", null);
                return;
            }

            StrErrCode = code.Equals(FunctionErrorCode.Success) ? "Success" : "Fail";
            _callback(_device, StrErrCode, null);
        }

        public FunctionErrorCode GetWiseAIObjectDetection(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The response handlers read the target device and reply callback from these fields,
            // so they must be set before the request starts.
            _device = device;
            _callback = callback;

            return GetWiseAIObjectDetection(device);
        }

        private FunctionErrorCode GetWiseAIObjectDetection(RemoteDevice device)
        {
            FunctionErrorCode error = FunctionErrorCode.Success;

            SunapiWebRequest objReq = new SunapiWebRequest(device, "/opensdk/WiseAI/configuration/objectdetection", false);

            try
            {
                // BeginGetResponse returns immediately, so a Success return here only means the
                // request was sent. The result comes later through the response callback or the
                // Timeout callback after 25000 ms.
                ThreadPool.RegisterWaitForSingleObject(objReq.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIObjectDetection)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                // A WebException thrown while starting the request is reported to the caller as
                // LoginFail, and no callback is invoked.
                error = FunctionErrorCode.LoginFail;
                return error;
            }

            return error;
        }
    }
}
