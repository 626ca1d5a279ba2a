/*
 * Drives motion-detection, video-analysis, object-detection and best-shot settings on a device
 * through CGI URLs under /stw-cgi, and reads the device's event-source attributes back into the
 * RemoteDevice. Each public entry point stores the device and callback in shared fields, and
 * usually the channel too. It then builds a URL, starts an asynchronous request and returns at
 * once, so Success only means the request was started, and LoginFail means starting it threw a
 * WebException. A paired response handler follows 301/302 redirects, parses or checks the body and
 * normally reports a status string through the stored callback, while a 25-second thread-pool wait
 * reports "Timeout NotConnect" if nothing arrives. The ROI-building set methods need the
 * per-channel limits that GetAttributeMotionDetection stores, and SetMotionNonDetectionArea also
 * reads the IsSupportNewVideoAnalysis flag that GetEventSourcesMotion sets, so those reads have to
 * come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using System.Net;
using System.IO;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Sunapi SHR MotionDetection
    /// </summary>
    internal class SunapiMotionDetection : IMotionDetection
    {
        /// <summary>
        /// Device of the most recent call. The response handlers and Timeout read this field and
        /// the two below only when a reply or timeout arrives, so they always use whatever the
        /// latest call stored, not the values from when their own request was sent.
        /// </summary>
        private RemoteDevice _device;
        /// <summary>
        /// Receives (device, status string, null) in every use in this class: "Success", "Fail",
        /// "Timeout NotConnect", or whatever StateChange returns for the request outcome.
        /// </summary>
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// Channel sent as the Channel query value and used as the key into the Limit and Channel
        /// lookups. SetMotionDetection can rewrite -1 to 0 here.
        /// </summary>
        private int _channelNumber;

        /// <summary>
        /// Starts the eventsources attribute read. The parsed outcome reaches the callback later as
        /// "Success", "Fail" or a StateChange string, while the returned code only says whether the
        /// request could be started.
        /// </summary>
        public FunctionErrorCode GetEventSourcesMotion(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetEventSourcesMotion(device);
        }

        private FunctionErrorCode GetEventSourcesMotion(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/eventsources", false);

            try
            {
                // BeginGetResponse returns immediately. The wait registered on its handle runs
                // Timeout exactly once (executeOnlyOnce is true), with timedOut true if the handle
                // is not signalled within 25000 ms. If the response completes first, Timeout
                // receives false and does nothing.
                IAsyncResult myResult = req.BeginGetResponse(ResponseEventSourceVideoAnalysis);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException thrown while starting the request becomes LoginFail. Any
                // other exception propagates to the caller.
                result = FunctionErrorCode.LoginFail;
                return result;
            }


            return result;
        }


        /// <summary>
        /// Completion handler for the eventsources read, run on a thread-pool thread. It casts
        /// AsyncState to HttpWebRequest so that it can call EndGetResponse on the request that
        /// started this operation.
        /// </summary>
        public void ResponseEventSourceVideoAnalysis(IAsyncResult result)
        {
            FunctionErrorCode fecResult = FunctionErrorCode.Success;
            var hwndResult = "";
            try
            {
                // HttpWebRequest.EndGetResponse throws WebException for status codes of 400 and
                // above, which are handled in the catch below. Only success and redirect responses
                // reach the status test.
                var response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // Redirects are followed by hand. The Location target is requested again with this
                // same handler and a new 25-second wait, so a chain of redirects passes through
                // this method once per hop.
                if (HttpStatusCode.MovedPermanently == response.StatusCode ||
                    HttpStatusCode.Found == response.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // An empty redirect location ends the operation here without calling the
                    // callback.
                    if (strLocation.Equals("")) return;

                    var req = new SunapiWebRequest(_device, strLocation, true);
                    IAsyncResult myResult = req.BeginGetResponse(ResponseEventSourceVideoAnalysis);
                    ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }
                // The body is parsed before Close because ReadEventSourceVideoAnalysis reads the
                // response stream.
                fecResult = ReadEventSourceVideoAnalysis(response);

                response.Close();
            }
            catch (WebException e)
            {
                // StateChange turns the web failure status into the string the callback receives.
                // Returning right after the callback keeps it from being called a second time
                // below.
                hwndResult = _device.StateChange(e.Status);
                _callback(_device, hwndResult, null);
                return;
            }

            // A parse failure still reaches the callback, but as "Fail" rather than as a
            // StateChange string.
            if (fecResult.Equals(FunctionErrorCode.Success))
            {
                hwndResult = "Success";
            }
            else
            {
                hwndResult = "Fail";
            }
            _callback(_device, hwndResult, null);
        }

        /// <summary>
        /// Parses the eventsources XML and records capabilities on _device.
        /// IsSupportNewVideoAnalysis and IsSupportNonDetectionArea are only ever set to true here,
        /// never cleared. Any exception, such as a missing name or value attribute, returns Fail,
        /// and fields assigned before the failure keep their new values.
        /// </summary>
        private FunctionErrorCode ReadEventSourceVideoAnalysis(HttpWebResponse httpWebResponse)
        {
            try
            {
                var root = XDocument.Load(httpWebResponse.GetResponseStream());

                // subChilds0 starts as every submenu element and is reused. When a videoanalysis
                // submenu is seen, it is reassigned to that submenu's parameter elements, which
                // the second loop then reads.
                IEnumerable<XElement> subChilds0 = root.Descendants("submenu");

                // Reassigning subChilds0 inside this loop does not change the sequence being
                // enumerated, which stays the original submenu list.
                foreach (var subChildE2 in subChilds0)
                {
                    if (subChildE2.Attribute("name").Value.Equals("videoanalysis"))
                    {
                        #region Old Video Analysis
                        // If several videoanalysis submenus occur, the last one's parameters are
                        // kept. If none occurs, the second loop runs over the submenu elements
                        // themselves, whose names are compared against the parameter names below.
                        subChilds0 = subChildE2.Elements().Descendants("parameter");
                        Console.WriteLine("::: " + _device.Network.IPAddress + " ::: videoanalysis");


                        #endregion
                    }
                    else if (subChildE2.Attribute("name").Value.Equals("videoanalysis2"))
                    {
                        #region New Video Analysis
                        // Only the presence of the videoanalysis2 submenu is recorded; its
                        // parameters are not read. SetNonDetectionArea checks this flag to choose
                        // the URL.
                        _device.IsSupportNewVideoAnalysis = true;
                        Console.WriteLine("::: " + _device.Network.IPAddress + " ::: videoanalysis2");
                        #endregion
                    }
                    else if (subChildE2.Attribute("name").Value.Equals("objectdetection"))
                    {
                        #region Object Detection
                        var subChildPs = subChildE2.Elements().Descendants("parameter");
                        foreach (var subChildP in subChildPs)
                        {
                            // For an ObjectTypes parameter, the entries are gathered from the
                            // whole objectdetection submenu, not only from that parameter, and
                            // EventObjectTypes is replaced each time such a parameter is seen.
                            // Example: entries with values A and B give EventObjectTypes = [A, B].
                            if (subChildP.Attribute("name").Value.Equals("ObjectTypes"))
                            {
                                var entries = subChildE2.Elements().Descendants("entry");

                                _device.EventObjectTypes = new List<string>();

                                foreach (var subEntry in entries)
                                {
                                    _device.EventObjectTypes.Add(subEntry.Attribute("value").Value);
                                }
                            }
                        }
                        #endregion
                    }
                }

                // Reads the videoanalysis parameters kept in subChilds0. ROIMode, Sensitivity and
                // DetectionType are recognised, and other names are ignored.
                foreach (var childP in subChilds0)
                {

                    // Either an Outside entry under ROIMode or an MDAndIV entry under
                    // DetectionType marks the device as supporting a non-detection area.
                    if (childP.Attribute("name").Value.Equals("ROIMode"))
                    {
                        var entries = childP.Elements().Descendants("entry");

                        foreach (var subEntry in entries)
                        {
                            if (subEntry.Attribute("value").Value.Equals("Outside"))
                            {
                                _device.IsSupportNonDetectionArea = true;
                            }
                        }
                    }
                    else if (childP.Attribute("name").Value.Equals("Sensitivity"))
                    {
                        var entries = childP.Elements().Descendants("entry");
                        // The sensitivity list is rebuilt in the device's entry order. Example:
                        // entries 1, 2, 3 give ["1", "2", "3"].
                        _device.VideoAnalysisSensitivityList = new List<string>();

                        foreach (var subEntry in entries)
                        {
                            _device.VideoAnalysisSensitivityList.Add(subEntry.Attribute("value").Value);
                        }
                    }
                    else if (childP.Attribute("name").Value.Equals("DetectionType"))
                    {
                        var entries = childP.Elements().Descendants("entry");

                        foreach (var subEntry in entries)
                        {
                            if (subEntry.Attribute("value").Value.Equals("MDAndIV"))
                            {
                                _device.IsSupportNonDetectionArea = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // XML load errors and missing attributes both return Fail, and
                // ResponseEventSourceVideoAnalysis then reports "Fail".
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }



        /// <summary>
        /// Turns detection off on one channel by sending DetectionType=Off to the videoanalysis
        /// submenu. ResponsSetMotionDetectionOff checks the reply.
        /// </summary>
        public FunctionErrorCode SetMotionDetectionOff(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return SetMotionDetectionOff(device);
        }


        private FunctionErrorCode SetMotionDetectionOff(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // The channel is written with ToString as given, so channel 2 gives Channel=2. Unlike
            // SetMotionDetection, this method does not remap -1.
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&DetectionType=Off&Channel=" + _channelNumber.ToString(), false);



            try
            {
                IAsyncResult myResult = req.BeginGetResponse(ResponsSetMotionDetectionOff);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }


            return result;
        }


        /// <summary>
        /// Handler for the detection-off request. The status starts as StateChange(Success) and
        /// becomes "Fail" when the body contains NG. Redirects re-enter this handler.
        /// </summary>
        public void ResponsSetMotionDetectionOff(IAsyncResult result)
        {
            var hwndResult = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                        HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals("")) return;

                    var req = new SunapiWebRequest(_device, strLocation, true);
                    IAsyncResult myResult = req.BeginGetResponse(ResponsSetMotionDetectionOff);
                    ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }

                // The reader is created before Close. Closing the response also closes the stream
                // that the reader wraps.
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                hwndResult = _device.StateChange(WebExceptionStatus.Success);

                // This is a case-sensitive substring test over the whole body, so any occurrence
                // of NG, even inside a longer word, gives "Fail".
                if (streamReader.ReadToEnd().Contains("NG"))
                {
                    hwndResult = "Fail";
                }

                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                hwndResult = _device.StateChange(e.Status);
                _callback(_device, hwndResult, null);
                return;
            }
            _callback(_device, hwndResult, null);
        }




        /// <summary>
        /// Applies a DetectionData to one channel. The device's event attributes decide which
        /// submenu and parameters go into the URL, and ResponsSetNonDetectionArea handles the
        /// reply.
        /// </summary>
        public FunctionErrorCode SetMotionDetection(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return SetMotionDetection(device, detectionData);
        }

        private FunctionErrorCode SetMotionDetection(RemoteDevice device, DetectionData detectionData)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            // path starts as null. Using += on a null string concatenates as if it were empty, so
            // the first += simply sets the URL.
            string path = null;
            Console.WriteLine(" :: ::SetMotionDetection " + device.Network.IPAddress);
            // There are three URL shapes. Videoanalysis2 gets a full-frame ROI, a sensitivity
            // level and a duration. Videoanalysis gets a full-frame ROI and a sensitivity. When
            // neither attribute is in use, a videoanalysis request with ROIMode=Outside is sent.
            if (device.EventAttributes.Videoanalysis2.UseAttribute)
            {
                #region Known ROIMotionDection Type
                try
                {
                    // A 90 rotation swaps the axes. With ROICoordinateMaxX=1919 and MaxY=1079,
                    // this branch writes Coordinate=1079,0,1079,1919,0,1919,0,0 and the other
                    // branch writes 0,0,0,1079,1919,1079,1919,0. Read as x,y pairs, both lists are
                    // the four corners of the frame.
                    if (_device.Channel[_channelNumber].VideoSetup.Flip.Rotate != null && _device.Channel[_channelNumber].VideoSetup.Flip.Rotate.Equals("90"))
                    {
                        path += string.Format("{0}&ROI.1.Coordinate={1},0,{2},{3},0,{4},0,0&Channel={5}",
                            "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set", device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY, device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY, device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX, device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX, _channelNumber);
                    }
                    else
                    {
                        path += string.Format("{0}&ROI.1.Coordinate=0,0,0,{1},{2},{3},{4},0&Channel={5}",
                            "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set", device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY, device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX, device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY, device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX, _channelNumber);
                    }
                }
                catch
                {
                    // Any failure while reading the flip or the limits drops the ROI and sends
                    // only the channel. One example is a KeyNotFoundException when Limit has no
                    // entry for the channel because GetAttributeMotionDetection has not run.
                    path = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set&Channel=" + _channelNumber.ToString();
                }

                // SensitivityLevel and Duration are nullable, and only values that are present are
                // added. Example: level 80 appends &ROI.1.SensitivityLevel=80.
                if (detectionData.SensitivityLevel.HasValue)
                {
                    if (string.IsNullOrEmpty(path))
                    {
                        // Only reached when no base URL has been written yet, so this URL carries no Channel.
                        path += "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set&ROI.1.SensitivityLevel=" + detectionData.SensitivityLevel.ToString();
                    }
                    else
                    {
                        path += "&ROI.1.SensitivityLevel=" + detectionData.SensitivityLevel.ToString();
                    }
                }

                // Duration follows the same rule, so 5 appends &ROI.1.Duration=5.
                if (detectionData.Duration.HasValue)
                {
                    if (string.IsNullOrEmpty(path))
                    {
                        path += "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set&ROI.1.Duration=" + detectionData.Duration.ToString();
                    }
                    else
                    {
                        path += "&ROI.1.Duration=" + detectionData.Duration.ToString();
                    }
                }
                #endregion
            }
            else if (device.EventAttributes.Videoanalysis.UseAttribute)
            {
                #region Old MotionDetection
                try
                {
                    // Uses the same full-frame coordinate order as the unrotated case above, but
                    // without a rotation check.
                    path += "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&ROI.1.Coordinate=0,0,0," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY.ToString() +
                                                    "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX.ToString() +
                                                    "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY.ToString() +
                                                    "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX.ToString() +
                                                    ",0&Channel=" + _channelNumber.ToString();
                }
                catch
                {
                    // As in the videoanalysis2 branch, a failed lookup falls back to a URL that
                    // carries only the channel.
                    path = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&Channel=" + _channelNumber.ToString();
                }

                // Here Sensitivity is a string. It is added only when non-empty and is written
                // exactly as given.
                if (!string.IsNullOrEmpty(detectionData.Sensitivity))
                {
                    if (string.IsNullOrEmpty(path))
                    {
                        path += "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&Sensitivity=" + detectionData.Sensitivity;
                    }
                    else
                    {
                        path += "&Sensitivity=" + detectionData.Sensitivity;
                    }
                }
                #endregion
            }
            else
            {
                // With neither analysis attribute in use, the request sets ROIMode=Outside for the
                // channel, and DetectionType may still be added below.
                path += "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&ROIMode=Outside&Channel=" + _channelNumber.ToString();
            }

            // Enable is applied last, so it extends whichever URL was built above. When Enable is
            // null, no DetectionType is sent.
            if (detectionData.Enable.HasValue)
            {
                #region Set ON/OFF
                // A channel of -1 becomes 0, and this is stored in _channelNumber. The URL built
                // above has already used the original value.
                _channelNumber = (_channelNumber == -1) ? 0 : _channelNumber;
                // The channel's current DetectionType decides whether intelligent video stays on.
                // It is empty when MotionDetection or its DetectionType is missing.
                var supportIVA = (string.IsNullOrEmpty(device.Channel[_channelNumber].Analytics.MotionDetection?.DetectionType)) ? "" : device.Channel[_channelNumber].Analytics.MotionDetection?.DetectionType;
                // Enabling sends MDAndIV when the current type contains IntelligentVideo or
                // MDAndIV, and MotionDetection otherwise. Disabling sends IntelligentVideo in that
                // same case, so IntelligentVideo stays set, and Off otherwise.
                if (detectionData.Enable.Value)
                {
                    path += (supportIVA.Contains("IntelligentVideo") || supportIVA.Contains("MDAndIV")) ? "&DetectionType=MDAndIV" : "&DetectionType=MotionDetection";
                }
                else
                {
                    path += (supportIVA.Contains("IntelligentVideo") || supportIVA.Contains("MDAndIV")) ? "&DetectionType=IntelligentVideo" : "&DetectionType=Off";
                }
                #endregion
            }

            Console.WriteLine(device.Network.IPAddress + "::Set Detect Url::" + path);
            SunapiWebRequest req = new SunapiWebRequest(device, path, false);

            try
            {
                // The reply goes to ResponsSetNonDetectionArea, which applies the same NG check as
                // the other set handlers.
                IAsyncResult myResult = req.BeginGetResponse(ResponsSetNonDetectionArea);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }


            return result;
        }


        /// <summary>
        /// Sets the channel's motion detection area through SetNonDetectionArea, passing
        /// strSensitivity through unchanged.
        /// </summary>
        public FunctionErrorCode SetMotionNonDetectionArea(RemoteDevice device, string strSensitivity, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return SetNonDetectionArea(device, strSensitivity);
        }

        /// <summary>
        /// Stores the call context and sends the MDAndIV request built by the private SetIVAOn.
        /// </summary>
        public FunctionErrorCode SetIVAOn(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return SetIVAOn(device);
        }


        /// <summary>
        /// Always sends DetectionType=MotionDetection. The submenu and ROI form come from the
        /// device flags, and strSensitivity adds a sensitivity unless it is "True" or "False".
        /// </summary>
        private FunctionErrorCode SetNonDetectionArea(RemoteDevice device, string strSensitivity)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            string path = null;
            Console.WriteLine(" :: :: Set Detect " + device.Network.IPAddress);
            // The Videoanalysis2 attribute takes precedence over IsSupportNewVideoAnalysis. Both
            // branches build a full-frame ROI from the channel's Limit entry, which must exist;
            // otherwise the lookup throws out of this method, because this code sits outside any
            // try.
            if (device.EventAttributes.Videoanalysis2.UseAttribute)
            {
                #region Known ROIMotionDection Type
                path += "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set&DetectionType=MotionDetection&ROI.1.Coordinate=0,0,0," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY.ToString() +
                                        "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX.ToString() +
                                        "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY.ToString() +
                                        "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX.ToString() +
                                        ",0&Channel=" + _channelNumber.ToString();

                #endregion
            }
            else if (device.IsSupportNewVideoAnalysis)
            {
                #region VideoAnalysis
                path += "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&DetectionType=MotionDetection&ROI.1.Coordinate=0,0,0," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY.ToString() +
                                        "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX.ToString() +
                                        "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxY.ToString() +
                                        "," + device.Attributes.Eventsource.Limit[_channelNumber].ROICoordinateMaxX.ToString() +
                                        ",0&Channel=" + _channelNumber.ToString();
                #endregion
            }
            else
            {
                #region MotionDetection
                // Without either capability, the area is requested through ROIMode=Outside instead
                // of coordinates.
                path += "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&DetectionType=MotionDetection&ROIMode=Outside&Channel=" + _channelNumber.ToString();

                #endregion
            }


            // strSensitivity must not be null. "True" and "False" add nothing. Any other text, for
            // example "7", becomes &ROI.1.SensitivityLevel=7 on videoanalysis2 or &Sensitivity=7
            // otherwise.
            switch (strSensitivity.ToString())
            {
                case "True":
                case "False":
                    path += "";
                    break;
                default:
                    #region Set NonDetectionArea Sensitivity
                    if (device.EventAttributes.Videoanalysis2.UseAttribute)
                    {
                        path += "&ROI.1.SensitivityLevel=" + strSensitivity.ToString();
                    }
                    else
                    {
                        path += "&Sensitivity=" + strSensitivity.ToString();
                    }
                    #endregion
                    break;
            }

            Console.WriteLine(" :: :: Set Detect " + path);
            SunapiWebRequest req = new SunapiWebRequest(device, path, false);

            try
            {
                IAsyncResult myResult = req.BeginGetResponse(ResponsSetNonDetectionArea);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }


            return result;
        }

        /// <summary>
        /// Sets DetectionType=MDAndIV on the videoanalysis2 submenu for the channel, with no ROI or
        /// sensitivity, and the reply goes to ResponsSetNonDetectionArea.
        /// </summary>
        private FunctionErrorCode SetIVAOn(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;

            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set&DetectionType=MDAndIV&Channel=" + _channelNumber.ToString(), false);

            try
            {
                IAsyncResult myResult = req.BeginGetResponse(ResponsSetNonDetectionArea);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }


            return result;
        }
        /// <summary>
        /// Completion handler shared by SetMotionDetection, SetMotionNonDetectionArea and SetIVAOn.
        /// Redirects re-enter it, so each of those operations finishes here with
        /// StateChange(Success), "Fail" when the body contains NG, or a StateChange failure string.
        /// </summary>
        public void ResponsSetNonDetectionArea(IAsyncResult result)
        {
            var hwndResult = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                        HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals("")) return;

                    var req = new SunapiWebRequest(_device, strLocation, true);
                    IAsyncResult myResult = req.BeginGetResponse(ResponsSetNonDetectionArea);
                    ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                hwndResult = _device.StateChange(WebExceptionStatus.Success);

                if (streamReader.ReadToEnd().Contains("NG"))
                {
                    hwndResult = "Fail";
                }

                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                hwndResult = _device.StateChange(e.Status);
                _callback(_device, hwndResult, null);
                return;
            }
            _callback(_device, hwndResult, null);
        }



        /// <summary>
        /// Removes one ROI by index. The channel is fixed at 0 in the URL, so _channelNumber is not
        /// set and keeps the value from an earlier call.
        /// </summary>
        public FunctionErrorCode SetClearArea(RemoteDevice device, string strArea, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return SetClearArea(device, strArea);
        }


        private FunctionErrorCode SetClearArea(RemoteDevice device, string strArea)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;


            // strArea is inserted as given, so "2" gives ROIIndex=2.
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=remove&Channel=0&ROIIndex=" + strArea, false);

            try
            {
                IAsyncResult myResult = req.BeginGetResponse(ResponsClearArea);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }


            return result;
        }



        /// <summary>
        /// Handler for the single-area removal, with the same redirect handling and NG check as the
        /// other set handlers.
        /// </summary>
        public void ResponsClearArea(IAsyncResult result)
        {
            var hwndResult = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                        HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals("")) return;

                    var req = new SunapiWebRequest(_device, strLocation, true);
                    IAsyncResult myResult = req.BeginGetResponse(ResponsClearArea);
                    ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                hwndResult = _device.StateChange(WebExceptionStatus.Success);

                if (streamReader.ReadToEnd().Contains("NG"))
                {
                    hwndResult = "Fail";
                }

                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                hwndResult = _device.StateChange(e.Status);
                _callback(_device, hwndResult, null);
                return;
            }
            _callback(_device, hwndResult, null);
        }


        public FunctionErrorCode SetClearAllArea(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return SetClearAllArea(device);
        }


        /// <summary>
        /// Sends the remove action for the channel without an ROIIndex, unlike SetClearArea, which
        /// names one index on channel 0.
        /// </summary>
        private FunctionErrorCode SetClearAllArea(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;


            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=remove&Channel=" + _channelNumber.ToString(), false);

            try
            {
                IAsyncResult myResult = req.BeginGetResponse(ResponsClearAllArea);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }


            return result;
        }


        /// <summary>
        /// Handler for the remove-all request. It re-enters itself on redirects and reports "Fail"
        /// when the body contains NG.
        /// </summary>
        public void ResponsClearAllArea(IAsyncResult result)
        {
            var hwndResult = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                        HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals("")) return;

                    var req = new SunapiWebRequest(_device, strLocation, true);
                    IAsyncResult myResult = req.BeginGetResponse(ResponsClearAllArea);
                    ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                hwndResult = _device.StateChange(WebExceptionStatus.Success);

                if (streamReader.ReadToEnd().Contains("NG"))
                {
                    hwndResult = "Fail";
                }

                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                hwndResult = _device.StateChange(e.Status);
                _callback(_device, hwndResult, null);
                return;
            }
            _callback(_device, hwndResult, null);
        }



        /// <summary>
        /// Reads the Eventsource attribute block. ResponseAttribute parses it into
        /// device.Attributes.Eventsource, whose Limit entries the ROI-building set methods need.
        /// channelNumber is stored even though the request covers every channel.
        /// </summary>
        public FunctionErrorCode GetAttributeMotionDetection(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return GetAttribute(device);
        }


        private FunctionErrorCode GetAttribute(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            // The request path names only the Eventsource attribute group, so the reply holds that
            // group for all channels.
            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/attributes.cgi/attributes/Eventsource", false);

            try
            {
                IAsyncResult myResult = req.BeginGetResponse(ResponseAttribute);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }


            return result;
        }


        /// <summary>
        /// Completion handler for the attribute read. It follows the same redirect and error
        /// pattern as ResponseEventSourceVideoAnalysis, but parses with ReadDataAttribute.
        /// </summary>
        public void ResponseAttribute(IAsyncResult result)
        {
            FunctionErrorCode fecResult = FunctionErrorCode.Success;
            var strResult = "";
            try
            {
                var response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode ||
                    HttpStatusCode.Found == response.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    if (strLocation.Equals("")) return;

                    var req = new SunapiWebRequest(_device, strLocation, true);
                    IAsyncResult myResult = req.BeginGetResponse(ResponseAttribute);
                    ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }
                // The body is parsed before Close because ReadDataAttribute reads the response
                // stream.
                fecResult = ReadDataAttribute(response);

                response.Close();
            }
            catch (WebException e)
            {
                strResult = _device.StateChange(e.Status);
                _callback(_device, strResult, null);
                return;
            }

            if (fecResult.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }
            _callback(_device, strResult, null);
        }

        /// <summary>
        /// Reads the children of the XML root. Each child must have a name attribute, or the read
        /// returns Fail. Only the Limit and Support groups are rebuilt per channel, and other names
        /// are ignored.
        /// </summary>
        private FunctionErrorCode ReadDataAttribute(HttpWebResponse httpWebResponse)
        {
            try
            {
                var child = XDocument.Load(httpWebResponse.GetResponseStream()).Elements();

                foreach (var childA in child.Elements())
                {
                    var strAttributeName = childA.Attribute("name").Value;
                    if (strAttributeName.Equals("Limit"))
                    {
                        // Limit is cleared before parsing, so a failure part-way leaves only the
                        // channels read up to that point.
                        _device.Attributes.Eventsource.Limit.Clear();
                        foreach (var channelElement in childA.Elements())
                        {
                            int resultInt;
                            // Only channel elements with an integer number attribute are used. The
                            // entry is created on the first child, so a channel element with no
                            // children adds no entry.
                            if (channelElement.Name.LocalName == "channel" && int.TryParse(channelElement.Attribute("number").Value, out resultInt))
                            {
                                foreach (var channelP in channelElement.Elements())
                                {
                                    if (!_device.Attributes.Eventsource.Limit.ContainsKey(resultInt))
                                    {
                                        _device.Attributes.Eventsource.Limit.Add(resultInt, new AttributesEventsourceGroup.EventsourceLimit());
                                    }

                                    // Values go through int.Parse, so a non-integer throws and the
                                    // whole read returns Fail. For example, ROICoordinate.MaxX
                                    // with value 1919 sets ROICoordinateMaxX to 1919. Unknown
                                    // parameter names are skipped.
                                    if (channelP.Attribute("name").Value == "ROICoordinate.MinX")
                                    {
                                        _device.Attributes.Eventsource.Limit[resultInt].ROICoordinateMinX = int.Parse(channelP.Attribute("value").Value);
                                    }
                                    else if (channelP.Attribute("name").Value == "ROICoordinate.MinY")
                                    {
                                        _device.Attributes.Eventsource.Limit[resultInt].ROICoordinateMinY = int.Parse(channelP.Attribute("value").Value);
                                    }
                                    else if (channelP.Attribute("name").Value == "ROICoordinate.MaxX")
                                    {
                                        _device.Attributes.Eventsource.Limit[resultInt].ROICoordinateMaxX = int.Parse(channelP.Attribute("value").Value);
                                    }
                                    else if (channelP.Attribute("name").Value == "ROICoordinate.MaxY")
                                    {
                                        _device.Attributes.Eventsource.Limit[resultInt].ROICoordinateMaxY = int.Parse(channelP.Attribute("value").Value);
                                    }
                                    else if (channelP.Attribute("name").Value == "MaxROI")
                                    {
                                        _device.Attributes.Eventsource.Limit[resultInt].MaxROI = int.Parse(channelP.Attribute("value").Value);
                                    }
                                }
                            }
                        }
                    }
                    else if (strAttributeName.Equals("Support"))
                    {
                        // Support is cleared and rebuilt the same way as Limit, keyed by channel
                        // number.
                        _device.Attributes.Eventsource.Support.Clear();
                        foreach (var channelElement in childA.Elements())
                        {
                            int resultInt;
                            if (channelElement.Name.LocalName == "channel" && int.TryParse(channelElement.Attribute("number").Value, out resultInt))
                            {
                                foreach (var channelP in channelElement.Elements())
                                {
                                    if (!_device.Attributes.Eventsource.Support.ContainsKey(resultInt))
                                    {
                                        _device.Attributes.Eventsource.Support.Add(resultInt, new AttributesEventsourceGroup.EventsourceSupport());
                                    }

                                    if (channelP.Attribute("name").Value == "ROIType")
                                    {
                                        _device.Attributes.Eventsource.Support[resultInt].ROIType.Clear();
                                        // ROIType is a comma-separated list stored item by item
                                        // without trimming. "A,B" gives A and B, while "A, B"
                                        // keeps the leading space in " B".
                                        var code = channelP.Attribute("value").Value.ToString().Split(',');
                                        for (int i = 0; i < code.Length; i++)
                                        {
                                            _device.Attributes.Eventsource.Support[resultInt].ROIType.Add(code[i]);
                                        }
                                    }
                                    else if (channelP.Attribute("name").Value == "VA.MotionDetection")
                                    {
                                        // The comparison lowercases the value, so "True" and
                                        // "TRUE" both count. Any other value, including empty,
                                        // sets false.
                                        if (channelP.Attribute("value").Value.ToString().ToLower().Equals("true"))
                                        {
                                            _device.Attributes.Eventsource.Support[resultInt].IsSupportMotionDetection = true;
                                        }
                                        else
                                        {
                                            _device.Attributes.Eventsource.Support[resultInt].IsSupportMotionDetection = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// objectlist is sent unchanged as the ObjectTypes value, so it must already be a
        /// comma-separated list.
        /// </summary>
        public FunctionErrorCode SetObjectDection(RemoteDevice device, int channelNumber, string objectlist, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return SetObjectDection(device, objectlist);
        }

        /// <summary>
        /// Builds the object-detection request from the fields of ObjectDetectionData rather than
        /// from a ready-made list.
        /// </summary>
        public FunctionErrorCode SetObjectDection(RemoteDevice device, int channelNumber, ObjectDetectionData objectDetectionData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return SetObjectDection(device, objectDetectionData);
        }

        private FunctionErrorCode SetObjectDection(RemoteDevice device, string objectlist)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;


            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=objectdetection&action=set&Channel=" +
                _channelNumber.ToString() + "&ObjectTypes=" + objectlist, false);

            try
            {
                IAsyncResult myResult = req.BeginGetResponse(Respons);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Builds the query part first and then prefixes the objectdetection set URL. Example:
        /// channel 0, Enable true, Duration 5, types [A, B] and no details give
        /// ...&amp;Channel=0&amp;Enable=True&amp;Duration=5&amp;ObjectTypes=A,B&amp;ObjectTypeDetails=
        /// .
        /// </summary>
        private FunctionErrorCode SetObjectDection(RemoteDevice device, ObjectDetectionData objectDetectionData)
        {
            string path = null;
            FunctionErrorCode result = FunctionErrorCode.Success;



            path = "&Channel=" + _channelNumber.ToString();


            // Enable and Duration are optional. ObjectTypes and ObjectTypeDetails are always sent,
            // with an empty value when their lists are empty.
            if (objectDetectionData.Enable != null)
            {
                path += "&Enable=" + (objectDetectionData.Enable.Value ? "True" : "False");
            }

            if (objectDetectionData.Duration != null)
            {
                path += "&Duration=" + objectDetectionData.Duration;
            }

            string objectlist = "";
            // Joins the items with commas, and both lists must be non-null. The comma is skipped
            // while the text is still empty, so leading empty items vanish: ["", "A"] gives "A".
            foreach (var item in objectDetectionData.ObjectTypesList)
            {
                if (string.IsNullOrEmpty(objectlist))
                {
                    objectlist += item;
                }
                else
                {
                    objectlist += "," + item;
                }
            }

            path += "&ObjectTypes=" + objectlist;

            string objectDetailslist = "";
            foreach (var item in objectDetectionData.ObjectTypeDetailsList)
            {
                if (string.IsNullOrEmpty(objectDetailslist))
                {
                    objectDetailslist += item;
                }
                else
                {
                    objectDetailslist += "," + item;
                }
            }

            path += "&ObjectTypeDetails=" + objectDetailslist;

            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=objectdetection&action=set" + path, false);

            try
            {
                IAsyncResult myResult = req.BeginGetResponse(Respons);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Sends objectlist unchanged as ObjectTypes to the metaimagetransfer submenu for the
        /// channel, and Respons handles the reply.
        /// </summary>
        public FunctionErrorCode SetBestShot(RemoteDevice device, int channelNumber, string objectlist, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channelNumber = channelNumber;
            return SetBestShot(device, objectlist);
        }

        private FunctionErrorCode SetBestShot(RemoteDevice device, string objectlist)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;


            SunapiWebRequest req = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=metaimagetransfer&action=set&Channel=" + 
                _channelNumber.ToString() + "&ObjectTypes=" + objectlist, false);

            try
            {
                IAsyncResult myResult = req.BeginGetResponse(Respons);
                ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                result = FunctionErrorCode.LoginFail;
                return result;
            }

            return result;
        }


        /// <summary>
        /// Handler for the object-detection and best-shot requests. It follows redirects back into
        /// itself and reports "Fail" when the body contains NG.
        /// </summary>
        public void Respons(IAsyncResult result)
        {
            var hwndResult = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                        HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (strLocation.Equals("")) return;
                    var req = new SunapiWebRequest(_device, strLocation, true);
                    IAsyncResult myResult = req.BeginGetResponse(Respons);
                    ThreadPool.RegisterWaitForSingleObject(myResult.AsyncWaitHandle, Timeout, null, 25000, true);

                    return;
                }

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                hwndResult = _device.StateChange(WebExceptionStatus.Success);

                if (streamReader.ReadToEnd().Contains("NG"))
                {
                    hwndResult = "Fail";
                }

                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                hwndResult = _device.StateChange(e.Status);
                _callback(_device, hwndResult, null);
                return;
            }
            _callback(_device, hwndResult, null);
        }

        /// <summary>
        /// Wait callback registered after every request. bResult is the timedOut flag from
        /// RegisterWaitForSingleObject, so only a timeout reports anything, through the shared
        /// _device and _callback. A completed request signals the handle and arrives here with
        /// false.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }

        }
    }
}
