/*
 * Reads device capability XML into the shared device object that the rest of this partial class
 * holds. Four methods walk channel-numbered elements and fill per-channel dictionaries of media
 * and event-source limits and support flags. They key each entry by the channel's number
 * attribute, then trim keys above the last channel parsed. Five more methods read "view" and "set"
 * attribute groups into the event settings for each detection type. The media methods merge into
 * existing entries, while the event-source methods clear their dictionaries first. The four
 * channel parsers swallow exceptions; the five attribute readers let them reach the caller.
 */
using IP_Installer.Common.Attribute;
using IP_Installer.Device.RestAPI;
using IP_Installer.Group.Object;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// 미디어 제한 정보를 획득
        /// </summary>
        /// <param name="element"></param>
        private void GetMediaLimit(XElement element)
        {
            // Any exception, such as a missing "name" or "value" attribute or a non-numeric value
            // for int.Parse, ends the whole parse. Whatever was written before that point stays in
            // the dictionary.
            try
            {
                // Holds the number from the last TryParse call after the loop, which drives the
                // trimming step below. A failed TryParse sets it to 0.
                int channelNumber = 0;
                // Children whose local name is not "channel" are skipped, and TryParse is not
                // called for them because the && condition short-circuits.
                foreach (XElement child in element.Elements())
                {
                    // A channel element without a "number" attribute throws a
                    // NullReferenceException here, which the catch below absorbs.
                    if (child.Name.LocalName == "channel" && int.TryParse(child.Attribute("number").Value, out channelNumber))
                    {
                        // Entries already present are reused, not replaced. A repeated parse
                        // therefore overwrites only the fields named in the new XML and keeps the
                        // others.
                        if (!device.Attributes.Media.Limit.ContainsKey(channelNumber))
                        {
                            device.Attributes.Media.Limit.Add(channelNumber, new AttributesMediaGroup.MediaLimit());
                        }

                        // Each child of the channel is a name/value pair. Names that match none of
                        // the branches are ignored.
                        foreach (XElement enumElement in child.Elements())
                        {
                            // The three Max values go through int.Parse and throw on non-numeric
                            // text. MaxResolution is stored as the raw string.
                            if (enumElement.Attribute("name").Value == "MaxAudioInput")
                                device.Attributes.Media.Limit[channelNumber].MaxAudioInput = int.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "MaxAudioOutput")
                                device.Attributes.Media.Limit[channelNumber].MaxAudioOutput = int.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "MaxProfile")
                                device.Attributes.Media.Limit[channelNumber].MaxProfile = int.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "MaxResolution")
                                device.Attributes.Media.Limit[channelNumber].MaxResolution = enumElement.Attribute("value").Value;
                        }
                    }
                }

                // Drops channels that sit above the last parsed channel number, for example ones
                // left from an earlier parse of a device with more channels.
                if (device.Attributes.Media.Limit.Count > channelNumber + 1)
                {
                    // Count is read again on each pass and drops by one with each removal. With
                    // keys 0, 1 and 2 and a last channel of 0: Count 3 > 1, so i=1 removes key 1
                    // (Count 2), then i=2 ≤ 2 removes key 2 (Count 1).
                    for (int i = channelNumber + 1; i <= device.Attributes.Media.Limit.Count; i++)
                    {
                        device.Attributes.Media.Limit.Remove(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // Builds a stack trace with file information and reads the line number of the
                // first frame, but the result is discarded. The exception is not rethrown, so the
                // caller sees a normal return.
                StackTrace st = new StackTrace(ex, true);
                st.GetFrame(0).GetFileLineNumber();
            }
        }

        /// <summary>
        /// 미디어 지원 정보를 획득
        /// </summary>
        /// <param name="element"></param>
        private void GetMediaSupport(XElement element)
        {
            // Same flow as the media limit parser, but it fills the support dictionary. A failing
            // bool.Parse on one flag also stops every flag and channel after it.
            try
            {
                // After the loop, this holds the last parsed channel number (0 if the last
                // TryParse failed), which is used by the trim below.
                int channelNumber = 0;
                foreach (XElement child in element.Elements())
                {
                    if (child.Name.LocalName == "channel" && int.TryParse(child.Attribute("number").Value, out channelNumber))
                    {
                        if (!device.Attributes.Media.Support.ContainsKey(channelNumber))
                        {
                            // A new MediaSupport is created only for a channel number not yet
                            // present, so flags from earlier parses survive unless the XML names
                            // them again.
                            device.Attributes.Media.Support.Add(channelNumber, new AttributesMediaGroup.MediaSupport());
                        }

                        foreach (XElement enumElement in child.Elements())
                        {
                            // bool.Parse accepts "True" or "False" in any letter case with
                            // surrounding whitespace. Any other text throws and ends the parse
                            // through the catch.
                            if (enumElement.Attribute("name").Value == "WiseStream")
                                device.Attributes.Media.Support[channelNumber].WiseStream = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "NoRecordProfileLimitation")
                            {
                                // The list is cleared before refilling, so a repeated key replaces
                                // the earlier values instead of appending to them.
                                device.Attributes.Media.Support[channelNumber].NoRecordProfileLimitation.Clear();
                                // An empty value leaves the list empty. A value such as "a,b" adds
                                // two entries, "a" and "b", with no whitespace trimming.
                                if (enumElement.Attribute("value").Value.ToString().Length > 0)
                                {
                                    string[] strArr = enumElement.Attribute("value").Value.ToString().Split(',');
                                    for (int i = 0; i < strArr.Length; i++)
                                        device.Attributes.Media.Support[channelNumber].NoRecordProfileLimitation.Add(strArr[i]);
                                }
                            }
                            else if (enumElement.Attribute("name").Value == "DynamicGOV")
                                device.Attributes.Media.Support[channelNumber].DynamicGOV = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "DynamicFPS")
                                device.Attributes.Media.Support[channelNumber].DynamicFPS = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "Protocol.SUNAPI")
                                device.Attributes.Media.Support[channelNumber].ProtocolSUNAPI = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "ChannelAudioOutput")
                                device.Attributes.Media.Support[channelNumber].ChannelAudioOutput = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "DeviceAudioOutput")
                                device.Attributes.Media.Support[channelNumber].DeviceAudioOutput = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "MultiAudioOutput")
                                device.Attributes.Media.Support[channelNumber].MultiAudioOutput = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "AudioIn")
                                device.Attributes.Media.Support[channelNumber].AudioIn = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "VideoOut")
                                device.Attributes.Media.Support[channelNumber].VideoOut = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "ATC")
                                device.Attributes.Media.Support[channelNumber].ATC = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "Crop")
                                device.Attributes.Media.Support[channelNumber].Crop = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "VideoEncodingType")
                                device.Attributes.Media.Support[channelNumber].VideoEncodingType = enumElement.Attribute("value").Value;
                            else if (enumElement.Attribute("name").Value == "AudioEncodingType")
                                device.Attributes.Media.Support[channelNumber].AudioEncodingType = enumElement.Attribute("value").Value;
                            else if (enumElement.Attribute("name").Value == "VideoSetting")
                                device.Attributes.Media.Support[channelNumber].VideoSetting = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "ExactTimeStamp")
                                device.Attributes.Media.Support[channelNumber].ExactTimeStamp = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "Live")
                                device.Attributes.Media.Support[channelNumber].Live = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "FixedProfileCodecChange")
                                device.Attributes.Media.Support[channelNumber].FixedProfileCodecChange = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "SensorCaptureMode")
                                device.Attributes.Media.Support[channelNumber].SensorCaptureMode = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "GlobalSensorMode")
                                device.Attributes.Media.Support[channelNumber].GlobalSensorMode = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "MetadataShare")
                                device.Attributes.Media.Support[channelNumber].MetadataShare = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "ProfileAddByIndex")
                                device.Attributes.Media.Support[channelNumber].ProfileAddByIndex = bool.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "Metadata.ImageType")
                            {
                                // Follows the same clear-then-split rule as
                                // NoRecordProfileLimitation. An empty value leaves an empty list.
                                device.Attributes.Media.Support[channelNumber].MetadataImageType.Clear();
                                if (enumElement.Attribute("value").Value.ToString().Length > 0)
                                {
                                    string[] strArr = enumElement.Attribute("value").Value.ToString().Split(',');
                                    for (int i = 0; i < strArr.Length; i++)
                                        device.Attributes.Media.Support[channelNumber].MetadataImageType.Add(strArr[i]);
                                }
                            }
                            else if (enumElement.Attribute("name").Value == "H264.Profile")
                            {
                                // There is no empty check here: Split on an empty value returns
                                // one empty string, so the new list holds a single "" entry. The
                                // list is replaced with a new one, not cleared in place.
                                string[] strArr = enumElement.Attribute("value").Value.ToString().Split(',');
                                device.Attributes.Media.Support[channelNumber].H264Profile = strArr.ToList();

                            }
                            else if (enumElement.Attribute("name").Value == "H265.Profile")
                            {
                                string[] strArr = enumElement.Attribute("value").Value.ToString().Split(',');
                                device.Attributes.Media.Support[channelNumber].H265Profile = strArr.ToList();

                            }
                            else if (enumElement.Attribute("name").Value == "EventProfileSupportedCodecs")
                            {
                                // A comma-separated value becomes a fresh list, for example "a,b"
                                // gives ["a", "b"].
                                string[] strArr = enumElement.Attribute("value").Value.ToString().Split(',');
                                device.Attributes.Media.Support[channelNumber].EventProfileSupportedCodecs = strArr.ToList();
                            }
                        }
                    }
                }
                // Uses the same trimming rule as the limit parser: keys above the last parsed
                // channel are removed while i stays within the shrinking Count.
                if (device.Attributes.Media.Support.Count > channelNumber + 1)
                {
                    for (int i = channelNumber + 1; i <= device.Attributes.Media.Support.Count; i++)
                    {
                        device.Attributes.Media.Support.Remove(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // The line number is computed and dropped, so a failure here is silent and leaves
                // partly filled support entries.
                StackTrace st = new StackTrace(ex, true);
                st.GetFrame(0).GetFileLineNumber();
            }
        }

        /// <summary>
        /// 이벤트 소스 제한 정보를 획득
        /// </summary>
        /// <param name="element"></param>
        private void GetEventsourceLimit(XElement element)
        {
            // Exceptions are handled as in the media parsers: swallowed, with partial results
            // kept.
            try
            {
                int channelNumber = 0;
                // Unlike the media parsers, this one starts from an empty dictionary, so channels
                // from an earlier parse never carry over.
                device.Attributes.Eventsource.Limit.Clear();
                foreach (XElement child in element.Elements())
                {
                    if (child.Name.LocalName == "channel" && int.TryParse(child.Attribute("number").Value, out channelNumber))
                    {
                        // The entry is created inside the inner loop, so a channel element with no
                        // children gets no dictionary entry at all.
                        foreach (XElement enumElement in child.Elements())
                        {
                            if (!device.Attributes.Eventsource.Limit.ContainsKey(channelNumber))
                            {
                                device.Attributes.Eventsource.Limit.Add(channelNumber, new AttributesEventsourceGroup.EventsourceLimit());
                            }

                            // All five values are parsed with int.Parse, and a non-numeric value
                            // throws into the catch.
                            if (enumElement.Attribute("name").Value == "ROICoordinate.MinX")
                                device.Attributes.Eventsource.Limit[channelNumber].ROICoordinateMinX = int.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "ROICoordinate.MinY")
                                device.Attributes.Eventsource.Limit[channelNumber].ROICoordinateMinY = int.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "ROICoordinate.MaxX")
                                device.Attributes.Eventsource.Limit[channelNumber].ROICoordinateMaxX = int.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "ROICoordinate.MaxY")
                                device.Attributes.Eventsource.Limit[channelNumber].ROICoordinateMaxY = int.Parse(enumElement.Attribute("value").Value);
                            else if (enumElement.Attribute("name").Value == "MaxROI")
                                device.Attributes.Eventsource.Limit[channelNumber].MaxROI = int.Parse(enumElement.Attribute("value").Value);
                        }
                    }
                }
                // This trim can only remove keys added during this same call, because the
                // dictionary was cleared above.
                if (device.Attributes.Eventsource.Limit.Count > channelNumber + 1)
                {
                    for (int i = channelNumber + 1; i <= device.Attributes.Eventsource.Limit.Count; i++)
                    {
                        device.Attributes.Eventsource.Limit.Remove(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // The parse ends silently on error, keeping the limits read so far.
                StackTrace st = new StackTrace(ex, true);
                st.GetFrame(0).GetFileLineNumber();
            }
        }

        /// <summary>
        /// 이벤트 소스 지원 정보를 획득
        /// </summary>
        /// <param name="element"></param>
        private void GetEventsourceSupport(XElement element)
        {
            try
            {
                int channelNumber = 0;
                // Cleared first, so entry 0 can exist in the else branch below only if a channel 0
                // element already appeared earlier in this same document.
                device.Attributes.Eventsource.Support.Clear();
                foreach (XElement child in element.Elements())
                {
                    if (child.Name.LocalName == "channel" && int.TryParse(child.Attribute("number").Value, out channelNumber))
                    {
                        foreach (XElement enumElement in child.Elements())
                        {
                            // As with the limits, the entry is added only once the channel has at
                            // least one child.
                            if (!device.Attributes.Eventsource.Support.ContainsKey(channelNumber))
                            {
                                device.Attributes.Eventsource.Support.Add(channelNumber, new AttributesEventsourceGroup.EventsourceSupport());
                            }

                            // ROIType is cleared and refilled from a comma-split value. Here an
                            // empty value yields one empty string, because there is no length
                            // check.
                            if (enumElement.Attribute("name").Value == "ROIType")
                            {
                                device.Attributes.Eventsource.Support[channelNumber].ROIType.Clear();
                                // For example, "a,b" adds "a" and "b" in that order.
                                string[] _text = enumElement.Attribute("value").Value.ToString().Split(',');
                                for (int i = 0; i < _text.Length; i++)
                                    device.Attributes.Eventsource.Support[channelNumber].ROIType.Add(_text[i]);
                            }
                            else if (enumElement.Attribute("name").Value == "VA.MotionDetection")
                                device.Attributes.Eventsource.Support[channelNumber].IsSupportMotionDetection = enumElement.Attribute("value").Value.ToString().ToLower().Equals("true") ? true : false;
                            else if (enumElement.Attribute("name").Value == "TamperingDetection")
                                device.Attributes.Eventsource.Support[channelNumber].IsSupportTamperingDetection = enumElement.Attribute("value").Value.ToString().ToLower().Equals("true") ? true : false;
                            else if (enumElement.Attribute("name").Value == "DefocusDetection")
                                device.Attributes.Eventsource.Support[channelNumber].IsSupportDefocusDetection = enumElement.Attribute("value").Value.ToString().ToLower().Equals("true") ? true : false;
                            else if (enumElement.Attribute("name").Value == "ObjectDetection")
                                device.Attributes.Eventsource.Support[channelNumber].IsSupportObjectDetection = enumElement.Attribute("value").Value.ToString().ToLower().Equals("true") ? true : false;
                        }
                    }
                    else
                    {
                        #region arm 제품의 경우 row가 아닌 channelNumber가 달라짐으로 인해 못읽는 현상 
                        // Handles direct children of the root that are not parseable channel
                        // elements. Their values apply to channel 0 only when that entry already
                        // exists; otherwise they are ignored.
                        if (device.Attributes.Eventsource.Support.ContainsKey(0))
                        {
                            //arm 제품 처리
                            if (child.Attribute("name").Value == "VA.MotionDetection")
                            {
                                // A flag is set only if it is still null, so a value already read
                                // from the channel 0 element wins over these root-level pairs. Any
                                // value other than "true" (case-insensitive) sets false.
                                if (!device.Attributes.Eventsource.Support[0].IsSupportMotionDetection.HasValue)
                                {
                                    device.Attributes.Eventsource.Support[0].IsSupportMotionDetection = child.Attribute("value").Value.ToString().ToLower().Equals("true") ? true : false;
                                }
                                else
                                    continue;
                            }
                            // The continue above skips the rest of these checks once a matching
                            // name has already been set, so each child sets at most one flag.
                            if (child.Attribute("name").Value == "TamperingDetection")
                            {
                                if (!device.Attributes.Eventsource.Support[0].IsSupportTamperingDetection.HasValue)
                                {
                                    device.Attributes.Eventsource.Support[0].IsSupportTamperingDetection = child.Attribute("value").Value.ToString().ToLower().Equals("true") ? true : false;
                                }
                                else
                                    continue;
                            }
                            if (child.Attribute("name").Value == "DefocusDetection")
                            {
                                if (!device.Attributes.Eventsource.Support[0].IsSupportDefocusDetection.HasValue)
                                {
                                    device.Attributes.Eventsource.Support[0].IsSupportDefocusDetection = child.Attribute("value").Value.ToString().ToLower().Equals("true") ? true : false;
                                }
                                else
                                    continue;
                            }
                            if (child.Attribute("name").Value == "ObjectDetection")
                            {
                                if (!device.Attributes.Eventsource.Support[0].IsSupportObjectDetection.HasValue)
                                {
                                    device.Attributes.Eventsource.Support[0].IsSupportObjectDetection = child.Attribute("value").Value.ToString().ToLower().Equals("true") ? true : false;
                                }
                                else
                                    continue;
                            }
                        }
                        #endregion
                    }
                }
                // Trims keys above the last channel number. Note that a non-channel child never
                // calls TryParse, so it leaves channelNumber at its previous value.
                if (device.Attributes.Eventsource.Support.Count > channelNumber + 1)
                {
                    for (int i = channelNumber + 1; i <= device.Attributes.Eventsource.Support.Count; i++)
                    {
                        device.Attributes.Eventsource.Support.Remove(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is swallowed, and the support flags parsed before the failure remain.
                StackTrace st = new StackTrace(ex, true);
                st.GetFrame(0).GetFileLineNumber();
            }
        }

        /// <summary>
        /// videoanalysis(deprecated) 속성정보 획득
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetVideoanalysisAttribute(XElement rootElement)
        {
            // Child lookups below use the root's namespace, so "entry" and "int" elements in any
            // other namespace are not found.
            XNamespace ns = rootElement.Name.Namespace;
            // The flag is set before any parsing. There is no try/catch here, so an exception
            // reaches the caller with UseAttribute already true.
            device.EventAttributes.Videoanalysis.UseAttribute = true;

            // Each child must carry a "name" attribute; a missing one throws. Names other than
            // "view" and "set" are ignored.
            foreach (var element in rootElement.Elements())
            {
                // A "view" group supplies the channel list.
                if (element.Attribute("name").Value.Equals("view")) //Disabled가능 속성
                {
                    foreach (var subElement in element.Elements())
                    {
                        if (subElement.Attribute("name").Value == "Channel")
                        {
                            device.EventAttributes.Videoanalysis.AbleChannel.Clear();
                            // Elements().Descendants() searches below the children of subElement,
                            // not the children themselves, so entries must be at least two levels
                            // down.
                            foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                            {
                                device.EventAttributes.Videoanalysis.AbleChannel.Add(subElement2.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
                else if (element.Attribute("name").Value.Equals("set")) //Enabled가능 속성
                {
                    foreach (var subElement in element.Elements())
                    {
                        // Cases not listed are ignored.
                        switch (subElement.Attribute("name").Value)
                        {
                            case "Channel":
                                IEnumerable<XElement> result = subElement.Elements().Descendants(ns + "int");
                                // Falls back to channel "0" only when no channels have been
                                // collected. If "view" comes later, its Clear replaces this
                                // fallback with the listed channels.
                                if (device.EventAttributes.Videoanalysis.AbleChannel.Count == 0)
                                {
                                    device.EventAttributes.Videoanalysis.AbleChannel.Add("0");
                                }
                                break;
                            // DetectionType and Sensitivity are cleared and refilled from the
                            // entry values in document order.
                            case "DetectionType":
                                device.EventAttributes.Videoanalysis.DetectionType.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                                {
                                    device.EventAttributes.Videoanalysis.DetectionType.Add(subElement2.Attribute("value").Value.ToString());
                                }
                                break;
                            case "Sensitivity":
                                device.EventAttributes.Videoanalysis.Sensitivity.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                                {
                                    device.EventAttributes.Videoanalysis.Sensitivity.Add(subElement2.Attribute("value").Value.ToString());
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// videoanalysis2 속성정보 획득
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetVideoanalysis2Attribute(XElement rootElement)
        {
            // Same view/set layout as the older videoanalysis reader, written into the
            // Videoanalysis2 settings.
            XNamespace ns = rootElement.Name.Namespace;
            // Set before parsing, with no try/catch, so a parse failure propagates with the flag
            // already true.
            device.EventAttributes.Videoanalysis2.UseAttribute = true;

            foreach (var element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view")) //Disabled가능 속성
                {
                    foreach (var subElement in element.Elements())
                    {
                        if (subElement.Attribute("name").Value == "Channel")
                        {
                            // Replaces the channel list. There is no fallback to "0" in this
                            // reader.
                            device.EventAttributes.Videoanalysis2.AbleChannel.Clear();
                            foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                            {
                                device.EventAttributes.Videoanalysis2.AbleChannel.Add(subElement2.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
                else if (element.Attribute("name").Value.Equals("set")) //Enabled가능 속성
                {
                    foreach (var subElement in element.Elements())
                    {
                        // Only DetectionType, sensitivity level and duration are read from the
                        // "set" group.
                        switch (subElement.Attribute("name").Value)
                        {
                            case "DetectionType":
                                device.EventAttributes.Videoanalysis2.DetectionType.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                                {
                                    device.EventAttributes.Videoanalysis2.DetectionType.Add(subElement2.Attribute("value").Value.ToString());
                                }
                                break;
                            // The "#" is part of the literal name being matched, not a pattern.
                            case "ROI.#.SensitivityLevel":
                                device.EventAttributes.Videoanalysis2.SensitivityLevel.Clear();
                                // Each int element overwrites Min and Max, so the last one found
                                // wins. A missing min or max attribute throws to the caller.
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "int"))
                                {
                                    device.EventAttributes.Videoanalysis2.SensitivityLevel.Min = int.Parse(subElement2.Attribute("min").Value.ToString());
                                    device.EventAttributes.Videoanalysis2.SensitivityLevel.Max = int.Parse(subElement2.Attribute("max").Value.ToString());
                                }
                                break;
                            case "ROI.#.Duration":
                                // Marks that the device reports a duration range, even if no int
                                // element follows and Min and Max stay at their cleared values.
                                device.EventAttributes.Videoanalysis2.isDuration = true;
                                device.EventAttributes.Videoanalysis2.Duration.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "int"))
                                {
                                    device.EventAttributes.Videoanalysis2.Duration.Min = int.Parse(subElement2.Attribute("min").Value.ToString());
                                    device.EventAttributes.Videoanalysis2.Duration.Max = int.Parse(subElement2.Attribute("max").Value.ToString());
                                }
                                break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// videoanalysis2 object속성정보 획득 : 객체검출
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetObjectdetectionAttribute(XElement rootElement)
        {
            // Reads object detection settings using the same view/set layout as the other readers.
            XNamespace ns = rootElement.Name.Namespace;
            // Set before parsing; exceptions from a missing attribute or a bad int reach the
            // caller.
            device.EventAttributes.Objectdetection.UseAttribute = true;

            foreach (var element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view")) //Disabled가능 속성
                {
                    foreach (var subElement in element.Elements())
                    {
                        if (subElement.Attribute("name").Value == "Channel")
                        {
                            device.EventAttributes.Objectdetection.AbleChannel.Clear();
                            foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                            {
                                device.EventAttributes.Objectdetection.AbleChannel.Add(subElement2.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
                else if (element.Attribute("name").Value.Equals("set")) //Enabled가능 속성
                {
                    foreach (var subElement in element.Elements())
                    {
                        switch (subElement.Attribute("name").Value)
                        {
                            // ObjectTypes and ObjectTypeDetails are cleared, then filled with
                            // entry values in document order.
                            case "ObjectTypes":
                                device.EventAttributes.Objectdetection.ObjectTypes.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                                {
                                    device.EventAttributes.Objectdetection.ObjectTypes.Add(subElement2.Attribute("value").Value.ToString());
                                }
                                break;
                            case "ObjectTypeDetails":
                                device.EventAttributes.Objectdetection.ObjectTypeDetails.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                                {
                                    device.EventAttributes.Objectdetection.ObjectTypeDetails.Add(subElement2.Attribute("value").Value.ToString());
                                }
                                break;
                            // Duration follows the same rule as in videoanalysis2: the flag is set
                            // on the name alone, and the last int element's min and max win.
                            case "Duration":
                                device.EventAttributes.Objectdetection.isDuration = true;
                                device.EventAttributes.Objectdetection.Duration.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "int"))
                                {
                                    device.EventAttributes.Objectdetection.Duration.Min = int.Parse(subElement2.Attribute("min").Value.ToString());
                                    device.EventAttributes.Objectdetection.Duration.Max = int.Parse(subElement2.Attribute("max").Value.ToString());
                                }
                                break;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// tamperingdetection 속성정보 획득
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetTamperingdetectionAttribute(XElement rootElement)
        {
            // Reads tampering detection settings with the same view/set layout as the other
            // readers.
            XNamespace ns = rootElement.Name.Namespace;
            device.EventAttributes.Tamperingdetection.UseAttribute = true;

            foreach (var element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view")) //Disabled가능 속성
                {
                    foreach (var subElement in element.Elements())
                    {
                        if (subElement.Attribute("name").Value == "Channel")
                        {
                            device.EventAttributes.Tamperingdetection.AbleChannel.Clear();
                            foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                            {
                                device.EventAttributes.Tamperingdetection.AbleChannel.Add(subElement2.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
                else if (element.Attribute("name").Value.Equals("set")) //Enabled가능 속성
                {
                    foreach (var subElement in element.Elements())
                    {
                        switch (subElement.Attribute("name").Value)
                        {
                            case "Sensitivity":
                                device.EventAttributes.Tamperingdetection.Sensitivity.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "entry"))
                                {
                                    device.EventAttributes.Tamperingdetection.Sensitivity.Add(subElement2.Attribute("value").Value.ToString());
                                }
                                break;
                            case "SensitivityLevel":
                                // Set as soon as the name is present, whether or not a usable
                                // range follows.
                                device.EventAttributes.Tamperingdetection.SensitivityLevel = true;
                                // Unlike the Duration readers, each bound is optional. A missing
                                // min or max leaves the earlier value unchanged, and the last int
                                // element with that bound wins.
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "int"))
                                {
                                    if (subElement2.Attribute("min") != null)
                                        device.EventAttributes.Tamperingdetection.SensitivityLevel_Min = int.Parse(subElement2.Attribute("min").Value.ToString());
                                    if (subElement2.Attribute("max") != null)
                                        device.EventAttributes.Tamperingdetection.SensitivityLevel_Max = int.Parse(subElement2.Attribute("max").Value.ToString());
                                }
                                break;
                            // Clears the duration, then takes min and max from the last int
                            // element. Both attributes are required here.
                            case "Duration":
                                device.EventAttributes.Tamperingdetection.isDuration = true;
                                device.EventAttributes.Tamperingdetection.Duration.Clear();
                                foreach (var subElement2 in subElement.Elements().Descendants(ns + "int"))
                                {
                                    device.EventAttributes.Tamperingdetection.Duration.Min = int.Parse(subElement2.Attribute("min").Value.ToString());
                                    device.EventAttributes.Tamperingdetection.Duration.Max = int.Parse(subElement2.Attribute("max").Value.ToString());
                                }
                                break;
                            // Presence of the name alone sets the flag; any child elements are not
                            // read.
                            case "DarknessDetection":
                                device.EventAttributes.Tamperingdetection.DarknessDetection = true;
                                break;
                        }
                    }
                }
            }
        }
    }
}
