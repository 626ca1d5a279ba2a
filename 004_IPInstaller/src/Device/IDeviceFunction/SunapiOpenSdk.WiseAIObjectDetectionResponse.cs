/*
 * Handles the asynchronous reply to a request for per-channel WiseAI object detection settings and
 * copies those settings into the matching channels of `_device`. Permanent (301) and temporary
 * (302) redirects are followed by sending a new request that uses this same method as its
 * callback, with a 25-second wait handled by `Timeout`. On a normal reply, the JSON body's
 * `objectDetection` array is read entry by entry, and each entry updates `Enable`, `Duration` and
 * the object type lists of the channel it names. Every path that finishes or fails reports to
 * `_callback` exactly once, except an empty redirect target, which returns without reporting.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Text.RegularExpressions;
using IP_Installer.Common;
using IP_Installer.Discover.IDiscoverProvider;
using IP_Installer.Device;
using IP_Installer.Device.DeviceList;
using IP_Installer.Device.Update;
using IP_Installer.TreeviewAction.Local;
using IP_Installer.TreeviewAction.LayoutAction;
using IP_Installer.TreeviewAction.LayoutAction.Video;
using IP_Installer.ViewModel.Local.Device.DeviceInformation;
using IP_Installer.ViewModel.IpAddressConfiguration;
using IP_Installer.ViewModel;
using IP_Installer.XmlSchema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using NBug.Enums;
using NBug;
using Telerik.WinControls;

namespace IP_Installer.Device.IDeviceFunction
{
    internal partial class SunapiOpenSdk : IOpenSDK
    {
        public void ResponseGetWiseAIObjectDetection(IAsyncResult result)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            string errorMessage = "";
            try
            {
                // When the async state is null, nothing is parsed and control falls through to the
                // final `Success` report.
                if (result.AsyncState != null)
                {
                    HttpWebResponse response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                    if (System.Net.HttpStatusCode.MovedPermanently == response.StatusCode || System.Net.HttpStatusCode.Found == response.StatusCode)
                    {
                        string redirectUrl = DataDefine.GetRedirectLocation(response);
                        response.Close();

                        // With no redirect location, the method returns without calling
                        // `_callback`, so the caller gets no result for this request.
                        if (redirectUrl.Equals(""))
                            return;

                        SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(
                            _device,
                            redirectUrl,
                            true
                        );
                        // The new request reuses this method as its callback, so redirect chains
                        // are followed one hop at a time, each with its own 25000 ms wait.
                        ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIObjectDetection)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                        return;
                    }

                    string buffer = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    string[] bufferArray = Regex.Split(buffer, "\r\n");

                    dynamic jsonObj = JsonConvert.DeserializeObject(buffer);
                    // The body must be a JSON object whose `objectDetection` member is an array;
                    // otherwise nothing is changed, but `Success` is still reported.
                    if (jsonObj.ContainsKey("objectDetection") && jsonObj["objectDetection"].Type.ToString().Equals("Array"))
                    {
                        foreach (dynamic obj in jsonObj.objectDetection)
                        {
                            if (obj.channel != null)
                            {
                                // The channel number is used directly as an index into
                                // `_device.Channel`. A number outside that collection throws, and
                                // the general handler below reports `Fail`.
                                Int32 index = Int32.Parse(obj.channel.ToString());

                                if (obj.enable != null)
                                {
                                    _device.Channel[index].Analytics.WiseAIObjectDetection.Enable = Boolean.Parse(obj.enable.ToString());
                                }
                                if (obj.duration != null)
                                {
                                    _device.Channel[index].Analytics.WiseAIObjectDetection.Duration = Int32.Parse(obj.duration.ToString());
                                }

                                // Both lists are rebuilt only when `objectTypes` is present as an
                                // array. If an entry omits it, the channel keeps its earlier
                                // types.
                                if (obj["objectTypes"] != null && obj["objectTypes"].Type.ToString().Equals("Array"))
                                {
                                    _device.Channel[index].Analytics.WiseAIObjectDetection.ObjectTypes.Clear();
                                    _device.Channel[index].Analytics.WiseAIObjectDetection.ObjectTypesDetail.Clear();

                                    foreach (var items in obj.objectTypes)
                                    {
                                        string objectType = (string)items;


                                        // Any type containing `Vehicle` is collapsed to one
                                        // `Vehicle` entry in `ObjectTypes`. The full name goes to
                                        // `ObjectTypesDetail` only if it has exactly one dot. For
                                        // example, `Vehicle.Bus` adds `Vehicle` once plus
                                        // `Vehicle.Bus`, while a bare `Vehicle` adds only
                                        // `Vehicle`.
                                        if (objectType.Contains("Vehicle"))
                                        {
                                            if (!_device.Channel[index].Analytics.WiseAIObjectDetection.ObjectTypes.Contains("Vehicle"))
                                            {
                                                _device.Channel[index].Analytics.WiseAIObjectDetection.ObjectTypes.Add("Vehicle");

                                            }

                                            if (objectType.Split('.').Length == 2)
                                            {
                                                _device.Channel[index].Analytics.WiseAIObjectDetection.ObjectTypesDetail.Add(objectType);


                                            }
                                        }
                                        else
                                        {
                                            // Non-vehicle types are added as received, with no
                                            // duplicate check.
                                            _device.Channel[index].Analytics.WiseAIObjectDetection.ObjectTypes.Add(objectType);
                                        }
                                    }
                                }

                                // Prints duration, enable and objectTypes. A channel missing any
                                // of them prints empty values for those fields.
                                Console.WriteLine(String.Format("Channel: {0}, Duration: {1}, Enable: {2}", obj.channel.Value, obj.duration, obj.enable));
                                // A missing `objectTypes` is replaced by an empty array, so the
                                // line prints with nothing after the colon.
                                Console.WriteLine("Object Types: " + String.Join(", ", obj.objectTypes ?? new JArray()));
                            }
                        }
                    }
                    response.Close();
                }
            }
            catch (WebException sunapiException)
            {
                Console.WriteLine(String.Format("[{0}] GetWiseAIObjectDetectionOptions exception :: {1}", _device.Network.IPAddress, sunapiException));
                // The web failure status is turned into the message passed to the callback by
                // `_device.StateCheck`.
                errorMessage = _device.StateCheck(sunapiException.Status);
                _callback(_device, errorMessage, null);
                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine(String.Format("[{0}] GetWiseAIObjectDetectionOptions exception :: {1}", _device.Network.IPAddress, ex));
                // Any other failure, such as bad JSON, an unparsable number or boolean, or a bad
                // channel index, is reported as `Fail`.
                _callback(_device, "Fail", null);
                return;
            }
            errorMessage = (errorCode.Equals(FunctionErrorCode.Success)) ? "Success" : "Fail";
            _callback(_device, errorMessage, null);
        }
    }
}
