/*
 * Reads one kind of event configuration from a SUNAPI device and writes the parsed values onto the
 * RemoteDevice, then reports completion through a callback. GetEventSource records the device,
 * callback and event type in fields, maps the type to an eventsources.cgi submenu and starts the
 * request. ResponseGetEventSource follows redirects. ReadEventSource then splits the body into
 * lines and picks a reader by the stored type; each reader parses either key=value lines or a JSON
 * document. The readers store status strings, flags, numbers, type lists and ROI lists on the
 * device or on its channels. Attribute queries are handed to a separate SunapiEventAttribute
 * object and share no state with the rest.
 */
using IP_Installer.CommonEnum;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using IP_Installer.Common;
using System.Drawing;
namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiEventSetting : ISunapiEventSetting
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        private EventType _eventType;

        public FunctionErrorCode GetAttributeEvent(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            Attributes.SunapiEventAttribute eventAttr = new Attributes.SunapiEventAttribute();
            return eventAttr.GetAttributeEvent(device, callback);
        }
        /// <summary>
        /// _eventType must be stored before the request starts, because the response handler picks
        /// its parser from it. Each call replaces the previous device, callback and type, so
        /// results always belong to the latest call.
        /// </summary>
        public FunctionErrorCode GetEventSource(RemoteDevice device, EventType eventType, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _eventType = eventType;
            return GetEventSource(device, eventType);
        }

        private FunctionErrorCode GetEventSource(RemoteDevice device, EventType eventType)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            string arg = MakeEventQuery(eventType);
            // For example, EventType.Heatmap yields
            // /stw-cgi/eventsources.cgi?msubmenu=heatmap&action=view. A type with no mapping
            // yields an empty submenu value.
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/eventsources.cgi?msubmenu=" + arg + "&action=view", false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetEventSource)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                // LoginFail here only means that starting the request threw WebException; no
                // callback follows in that case.
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }
            return functionErrorCode;
        }

        /// <summary>
        /// Gives the submenu name for each listed EventType. It returns an empty string for any
        /// type the switch does not list.
        /// </summary>
        private static string MakeEventQuery(EventType eventType)
        {
            string result = "";
            switch(eventType)
            {
                case EventType.AlarmInput:
                    result = "alarminput";
                    break;

                case EventType.AudioDetection:
                    result = "audiodetection";
                    break;

                case EventType.AutoTracking:
                    result = "autotracking";
                    break;

                case EventType.FaceDetection:
                    result = "facedetection";
                    break;

                case EventType.NetworkDisconnect:
                    result = "networkdisconnect";
                    break;

                case EventType.Tampering:
                    result = "tamperingdetection";
                    break;

                case EventType.Timer:
                    result = "timer";
                    break;

                case EventType.VideoAnalysis:
                    result = "videoanalysis";
                    break;
                case EventType.VideoAnalysis2:
                    result = "videoanalysis2";
                    break;
                case EventType.VideoLoss:
                    result = "videoloss";
                    break;
                case EventType.Defocus:
                    result = "defocusdetection";
                    break;
                case EventType.ObjectDetection:
                    result = "objectdetection";
                    break;
                case EventType.PeopleCounting:
                    result = "peoplecount";
                    break;
                case EventType.QueueManage:
                    result = "queuemanagementsetup";
                    break;
                case EventType.Heatmap:
                    result = "heatmap";
                    break;
                case EventType.Sourceoptions:
                    result = "sourceoptions";
                    break;
                case EventType.MetaImageTransfer:
                    result = "metaimagetransfer";
                    break;
            }
            return result;
        }

        #region Get

        /// <summary>
        /// After a non-redirect response the callback gets the device's success state whatever the
        /// readers managed to parse, because the code returned by ReadEventSource is not checked. A
        /// WebException instead reports the device's state for that exception status.
        /// </summary>
        private void ResponseGetEventSource(IAsyncResult result)
        {
            string state = "";
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // A 301 or 302 is reissued to the redirect location with this same handler, so
                // parsing happens only on the final response. An empty location ends the exchange
                // without any callback.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string redirectLocation = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (redirectLocation.Equals(""))
                    {
                        return;
                    }
                    SunapiWebRequest webRequest = new SunapiWebRequest(_device, redirectLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetEventSource)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                ReadEventSource(httpWebResponse);

                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                state = _device.StateChange(ex.Status, "");
                _callback(_device, state, null);
                return;
            }


            state = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, state, null);
        }

        private FunctionErrorCode ReadEventSource(HttpWebResponse httpWebResponse)
        {
            // Any exception raised by a reader ends parsing and yields Fail. Typical causes are a
            // failed int.Parse or bool.Parse, a channel index outside the device's channel list,
            // or malformed JSON. Values assigned before the failure stay on the device.
            try
            {
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                // Splitting on CRLF turns key=value responses into one entry per line. The JSON
                // readers join the entries back together before parsing.
                string[] messages = Regex.Split(streamReader.ReadToEnd(), "\r\n");

                ReadEventSource(messages);
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        private void ReadEventSource(string[] msgs)
        {
            // Picks the reader from the type stored by GetEventSource. AutoTracking, Timer,
            // VideoLoss, Defocus and Sourceoptions have a query but no reader here, so their
            // responses change nothing on the device.
            switch (_eventType)
            {
                case EventType.AlarmInput:
                    ReadAlarmInput(msgs);
                    break;

                case EventType.AudioDetection:
                    ReadAudioDetection(msgs);
                    break;

                case EventType.FaceDetection:
                    ReadFaceDetection(msgs);
                    break;

                case EventType.NetworkDisconnect:
                    ReadNetworkDisconnect(msgs);
                    break;

                case EventType.Tampering:
                    ReadTamperingDetection(msgs);
                    break;

                case EventType.VideoAnalysis:

                    ReadVideoAnalysis(msgs);
                    break;

                case EventType.VideoAnalysis2:
                    ReadVideoAnalysis2(msgs);
                    break;

                case EventType.ObjectDetection:

                    ReadObjectDetection(msgs);
                    break;

                case EventType.PeopleCounting:
                    ReadPeopleCounting(msgs);
                    break;

                case EventType.QueueManage:
                    ReadQueueManage(msgs);
                    break;
                case EventType.Heatmap:
                    ReadHeatmap(msgs);
                    break;
                case EventType.MetaImageTransfer:
                    ReadMetaImageTransfer(msgs);
                    break;
            }
        }

        private void ReadAlarmInput(string[] msgs)
        {
            // Only alarm input 1 is read. An Enable=False line sets Off and stops the scan. A
            // State line that came earlier is overwritten by it, and one that comes later is never
            // read. Otherwise the line AlarmInput.1.State=X gives "Enable : X".
            foreach (string message in msgs)
            {
                if (message.Contains("AlarmInput.1.Enable=False"))
                {
                    _device.AlarmInputResult = "Enable : Off";
                    return;
                }
                if (message.Contains("AlarmInput.1.State="))
                {
                    _device.AlarmInputResult = "Enable : " + message.Substring("AlarmInput.1.State=".Length);
                    continue;
                }
            }
        }

        private void ReadAudioDetection(string[] msgs)
        {
            foreach (string message in msgs)
            {
                // The Enable line sets the status from its value, and the
                // threshold level is then appended on a new line.
                if (message.Contains("Channel.0.Enable="))
                {
                    // If the level line comes before the Enable line, this assignment drops the
                    // level that was already appended. For example, Enable=True followed by
                    // InputThresholdLevel=50 gives "Enable : True", a newline, then "Level : 50".
                    _device.AudioDetectionStatus = "Enable : " + message.Substring("Channel.0.Enable=".Length);
                    continue;
                }
                if (message.Contains("Channel.0.InputThresholdLevel="))
                {
                    _device.AudioDetectionStatus +=
                        Environment.NewLine + "Level : " + message.Substring("Channel.0.InputThresholdLevel=".Length);
                    continue;
                }
            }
        }

        private void ReadNetworkDisconnect(string[] msgs)
        {
            foreach (string message in msgs)
            {
                if (message.Contains("Channel.0.Enable="))
                {
                    // Stores the raw text after the prefix with no label. When several lines
                    // match, the last one wins.
                    _device.NetworkDisconnetStatus = message.Substring("Channel.0.Enable=".Length);
                }
            }
        }

        private void ReadFaceDetection(string[] msgs)
        {
            bool bEnable = false;
            bool bEnableDetectionIndoor = false;
            bool bDetectionArea1 = false;

            foreach (string message in msgs)
            {
                if (message.Contains("Channel.0.Enable="))
                {
                    // Only the exact text True counts as enabled. Any other value still records
                    // the status line, but it stops the scan, so later sensitivity and area lines
                    // are not read.
                    bEnable = message.Substring("Channel.0.Enable=".Length).Equals("True");
                    _device.FaceDetectionResult = "Enable : " + message.Substring("Channel.0.Enable=".Length);
                    if (!bEnable)
                    {
                        break;
                    }
                    continue;
                }

                if (message.Contains("Channel.0.Sensitivity="))
                {
                    _device.FaceDetectionResult +=
                        Environment.NewLine + "Sensitivity : " + message.Substring("Channel.0.Sensitivity=".Length);
                    continue;
                }

                if (message.Contains("Channel.0.DetectionAreaMode="))
                {
                    continue;
                }
                if (message.Contains("Channel.0.DetectionArea.1.Coordinate="))
                {
                    // Only the presence of the area-1 coordinate line matters here; its coordinate
                    // text is not stored.
                    bDetectionArea1 = true;
                    continue;
                }
            }

            // FaceDetectionStatus is On only when Enable was exactly True and a
            // DetectionArea.1.Coordinate line was seen before the scan ended, in either order.
            // Otherwise it is Off.
            if (bEnable && (bEnableDetectionIndoor || bDetectionArea1))
            {
                _device.FaceDetectionStatus = "On";
            }
            else
            {
                _device.FaceDetectionStatus = "Off";
            }
        }

        private void ReadTamperingDetection(string[] msgs)
        {
            // For Channel.0.SensitivityLevel=5 the groups are channel 0, name SensitivityLevel and
            // result 5. The name group is greedy, so it runs to the last = that still has a value
            // after it. A line with nothing after = does not match at all.
            Regex regex = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");
            foreach (string message in msgs)
            {
                Match m = regex.Match(message);

                if (m.Success)
                {
                    // The channel group also accepts letters, but int.Parse then throws and ends
                    // parsing in ReadEventSource. The parsed number indexes _device.Channel
                    // directly, with no bounds check in this reader.
                    int channel = int.Parse(m.Groups["channel"].Value);
                    string name = m.Groups["name"].Value;
                    string result = m.Groups["result"].Value;

                    switch (name)
                    {
                        case "Enable":
                            // bool.Parse accepts True or False in any letter case. The numeric
                            // fields need integer text, or the parse throws and ends parsing.
                            _device.Channel[channel].Analytics.TamperingDetection.Enable = bool.Parse(result);
                            break;
                        case "Sensitivity":
                            _device.Channel[channel].Analytics.TamperingDetection.Sensitivity = result;
                            break;                        
                        case "SensitivityLevel":
                            _device.Channel[channel].Analytics.TamperingDetection.SensitivityLevel = int.Parse(result);
                            break;
                        case "Duration":
                            _device.Channel[channel].Analytics.TamperingDetection.Duration = int.Parse(result);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void ReadVideoAnalysis(string[] msgs)
        {
            Regex regex = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");
            foreach (string message in msgs)
            {
                Match m = regex.Match(message);

                if (m.Success)
                {
                    int channel = int.Parse(m.Groups["channel"].Value);
                    string name = m.Groups["name"].Value;
                    string result = m.Groups["result"].Value;

                    // Unlike the other key=value readers, this one skips a line when the device
                    // has no channels or the indexed channel entry is null.
                    if (_device.Channel.Count <= 0 || _device.Channel[channel] == null)
                        continue;

                    switch (name)
                    {
                        case "DetectionType":
                            _device.Channel[channel].Analytics.MotionDetection.DetectionType = result;
                            break;
                        case "Sensitivity":
                            _device.Channel[channel].Analytics.MotionDetection.Sensitivity = result;
                            break;
                        // The greedy name group keeps dotted names intact, so
                        // Channel.0.ROI.1.Coordinate=... arrives here as ROI.1.Coordinate. Its
                        // coordinate text is stored as is, without parsing.
                        case "ROI.1.Coordinate":
                            _device.Channel[channel].Analytics.MotionDetection.Coordinate = result;
                            break;
                        default:
                            break;
                    }

                }
            }
        }
        private void ReadVideoAnalysis2(string[] msgs)
        {
            // This response is JSON, so the CRLF split is undone before parsing. A VideoAnalysis
            // value that is not an array is ignored, and so is a document without that key.
            string message = string.Join("\r\n", msgs);            
            JObject jObject = JObject.Parse(message);
            if (jObject.ContainsKey("VideoAnalysis"))
            {
                if (jObject["VideoAnalysis"].Type.ToString().Equals("Array"))
                {
                    foreach (var item in (JArray)jObject["VideoAnalysis"])
                    {
                        JObject videoAnalysis = (JObject)item;
                        // Each array entry names its own channel. DetectionType and
                        // SensitivityLevel are set only when present; an absent field keeps the
                        // value the channel already had.
                        int channel = int.Parse(videoAnalysis["Channel"].ToString());

                        if (videoAnalysis["DetectionType"] != null)
                        {
                            _device.Channel[channel].Analytics.MotionDetection.DetectionType = videoAnalysis["DetectionType"].ToString();
                        }
                        if (videoAnalysis["SensitivityLevel"] != null)
                        {
                            _device.Channel[channel].Analytics.MotionDetection.SensitivityLevel = int.Parse(videoAnalysis["SensitivityLevel"].ToString());
                        }

                        // ROIs are replaced only when the key is present: the list is cleared and
                        // rebuilt in array order. When the key is absent, the channel keeps its
                        // previous ROIs.
                        if (videoAnalysis.ContainsKey("ROIs"))
                        {
                            _device.Channel[channel].Analytics.MotionDetection.Rois.Clear();
                            foreach (var roiJI in (JArray)videoAnalysis["ROIs"])
                            {
                                JObject roiO = (JObject)roiJI;
                                ROIObject roiObj = new ROIObject();
                                if (roiO["ROI"] != null)
                                {
                                    roiObj.ROI = roiO["ROI"].ToString();
                                }
                                if (roiO["Mode"] != null)
                                {
                                    roiObj.Mode = roiO["Mode"].ToString();
                                }
                                if (roiO["SensitivityLevel"] != null)
                                {
                                    roiObj.SensitivityLevel = int.Parse(roiO["SensitivityLevel"].ToString());
                                }
                                if (roiO["ThresholdLevel"] != null)
                                {
                                    roiObj.ThresholdLevel = int.Parse(roiO["ThresholdLevel"].ToString());
                                }

                                // Coordinates is an array of objects whose x and y are integer
                                // text. For {"x":10,"y":20}, a Point(10, 20) is added, and points
                                // keep their array order.
                                var temp = (JArray)roiO["Coordinates"];
                                if (temp != null)
                                {
                                    foreach (var pointJI in temp)
                                    {
                                        JObject roiP = (JObject)pointJI;
                                        roiObj.Coordinates.Add(new Point(int.Parse(roiP["x"].ToString()), int.Parse(roiP["y"].ToString())));
                                    }
                                }

                                if (roiO["Duration"] != null)
                                {
                                    roiObj.Duration = int.Parse(roiO["Duration"].ToString());
                                }

                                _device.Channel[channel].Analytics.MotionDetection.Rois.Add(roiObj);
                            }
                        }
                    }
                }
            }
        }
        private void ReadObjectDetection(string[] msgs)
        {
            Regex regex = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");
            foreach (string message in msgs)
            {
                Match m = regex.Match(message);

                if (m.Success)
                {
                    int channel = int.Parse(m.Groups["channel"].Value);
                    string name = m.Groups["name"].Value;
                    string result = m.Groups["result"].Value;

                    switch (name)
                    {
                        case "Enable":
                            _device.Channel[channel].Analytics.ObjectDetection.Enable = bool.Parse(result);
                            break;
                        case "Sensitivity":
                            _device.Channel[channel].Analytics.ObjectDetection.Sensitivity = int.Parse(result);
                            break;
                        case "Duration":
                            _device.Channel[channel].Analytics.ObjectDetection.Duration = int.Parse(result);
                            break;
                        case "ObjectTypes":
                            _device.Channel[channel].Analytics.ObjectDetection.ObjectTypes = result;
                            _device.Channel[channel].Analytics.ObjectDetection.ObjectTypesList.Clear();
                            // Splitting on commas keeps order and empty entries. So A,B gives the
                            // list [A, B], and A,,B gives three entries with an empty middle one.
                            string[] temp = result.Split(',');
                            if(temp.Length > 0)
                            {
                                foreach(string str in temp)
                                {
                                    _device.Channel[channel].Analytics.ObjectDetection.ObjectTypesList.Add(str);
                                }
                            }
                            break;
                        case "ObjectTypeDetails":
                            _device.Channel[channel].Analytics.ObjectDetection.ObjectTypeDetails = result;
                            _device.Channel[channel].Analytics.ObjectDetection.ObjectTypeDetailsList.Clear();
                            string[] detail = result.Split(',');
                            if (detail.Length > 0)
                            {
                                foreach (string str in detail)
                                {
                                    _device.Channel[channel].Analytics.ObjectDetection.ObjectTypeDetailsList.Add(str);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if(message.Contains("Channel.0.ObjectTypes"))
                {
                    // A line such as Channel.0.ObjectTypes= has no value and so fails the regex.
                    // This branch then clears the channel 0 list to match the empty setting. Only
                    // channel 0 is handled this way.
                    _device.Channel[0].Analytics.ObjectDetection.ObjectTypesList.Clear();
                }
                else if (message.Contains("Channel.0.ObjectTypeDetails"))
                {
                    // Channel.0.ObjectTypeDetails does not contain the text ObjectTypes, so this
                    // branch and the one above never catch the same line. An empty details value
                    // clears only the channel 0 details list.
                    _device.Channel[0].Analytics.ObjectDetection.ObjectTypeDetailsList.Clear();
                }
            }
        }

        private void ReadMetaImageTransfer(string[] msgs)
        {
            Regex regex = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");
            foreach (string message in msgs)
            {
                Match m = regex.Match(message);

                if (m.Success)
                {
                    int channel = int.Parse(m.Groups["channel"].Value);
                    string name = m.Groups["name"].Value;
                    string result = m.Groups["result"].Value;

                    // Only ObjectTypes is stored for meta image transfer. The list is rebuilt from
                    // the comma-separated value in the same way as for object detection.
                    switch (name)
                    {                                         
                        case "ObjectTypes":
                            _device.Channel[channel].Analytics.MetaImageTransfer.ObjectTypes = result;
                            _device.Channel[channel].Analytics.MetaImageTransfer.ObjectTypesList.Clear();
                            string[] temp = result.Split(',');
                            if(temp.Length > 0)
                            {
                                foreach(string str in temp)
                                {
                                    _device.Channel[channel].Analytics.MetaImageTransfer.ObjectTypesList.Add(str);
                                }
                            }
                            break;
                       
                        default:
                            break;
                    }
                }
                else if (message.Contains("Channel.0.ObjectTypes"))
                {
                    // An empty Channel.0.ObjectTypes= line fails the regex, so the channel 0 list
                    // is cleared here instead.
                    _device.Channel[0].Analytics.MetaImageTransfer.ObjectTypesList.Clear();
                }
            }
        }

        private void ReadPeopleCounting(string[] msgs)
        {
            Regex regex = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");
            foreach (string message in msgs)
            {
                Match m = regex.Match(message);

                if (m.Success)
                {
                    int channel = int.Parse(m.Groups["channel"].Value);
                    string name = m.Groups["name"].Value;
                    string result = m.Groups["result"].Value;

                    switch (name)
                    {
                        case "Enable":
                            // Only the Enable flag is kept, as the channel's people counting
                            // statistic. Every other key on the channel is skipped.
                            _device.Channel[channel].Analytics.Statistics.PeopleCounting = bool.Parse(result);
                            break;
                        default:
                            break;
                    }

                }
            }
        }

        private void ReadQueueManage(string[] msgs)
        {
            string message = string.Join("\r\n", msgs);            
            // Parsed as JSON, like VideoAnalysis2. The Channel field of each entry picks the
            // target channel, and Enable, when present, becomes that channel's QueueManage flag
            // through bool.Parse of the token text.
            JObject jObject = JObject.Parse(message);
            if (jObject.ContainsKey("QueueManagementSetup"))
            {
                if (jObject["QueueManagementSetup"].Type.ToString().Equals("Array"))
                {
                    foreach (var item in (JArray)jObject["QueueManagementSetup"])
                    {
                        JObject queueManagement = (JObject)item;
                        int channel = int.Parse(queueManagement["Channel"].ToString());
                        if (queueManagement["Enable"] != null)
                        {
                            _device.Channel[channel].Analytics.Statistics.QueueManage = bool.Parse(queueManagement["Enable"].ToString());
                        }
                        
                    }
                }
            }
        }

        private void ReadHeatmap(string[] msgs)
        {
            Regex regex = new Regex(@"Channel[.](?<channel>\w+)[.](?<name>.+)[=](?<result>.+)");
            foreach (string message in msgs)
            {
                Match m = regex.Match(message);

                if (m.Success)
                {
                    int channel = int.Parse(m.Groups["channel"].Value);
                    string name = m.Groups["name"].Value;
                    string result = m.Groups["result"].Value;

                    switch (name)
                    {
                        case "Enable":
                            // Only the Enable flag is kept, as the channel's heatmap statistic.
                            // Lines for other keys are skipped.
                            _device.Channel[channel].Analytics.Statistics.Heatmap = bool.Parse(result);
                            break;
                        default:
                            break;
                    }

                }
            }
        }
        #endregion

        private void Timeout(object obj, bool bResult)
        {
            // Reports only a wait that ran out after 25000 ms without a response, using the device
            // and callback from the latest GetEventSource call.
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
