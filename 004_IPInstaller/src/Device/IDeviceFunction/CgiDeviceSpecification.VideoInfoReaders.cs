/*
 * Turns device capability replies into values on the shared device object. XML descriptions fill
 * the audio output and WiseStream settings. Plain-text "key:value" or "key=value" replies fill
 * codec, resolution, frame rate, bitrate, compression and sensor capture limits. HTTP text replies
 * are read in full, split on CRLF and handed to one line parser, and the device's SUNAPI flag
 * chooses which one. The SUNAPI parser carries state from line to line, so the order of lines in a
 * reply decides which channel and codec each value belongs to. Video profile queries run as an
 * asynchronous chain: each response is parsed, redirects are re-requested with a 25-second wait,
 * and the next profile number is asked for until the chain ends through the callback.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using IP_Installer.Common;
using static IP_Installer.Common.Attribute.AttributesMediaGroup;
using IP_Installer.Common.VideoSetup;

namespace IP_Installer.Device.IDeviceFunction
{
    // 장비 스펙정보 획득 함수 모음 class
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// Only children of elements whose "name" attribute is "set" are examined, and of those
        /// only Channel, Enable and Gain are used. An element with no "name" attribute throws
        /// NullReferenceException, which lands in the catch below. Values written before the throw
        /// are not rolled back.
        /// </summary>
        private void GetAudioOutputInfo(XElement rootElement)
        {
            // The feature is marked as used before parsing, and is cleared again if parsing
            // fails partway through.
            device.MediaAttributes.AudioOutput.UseAttribute = true;
            try
            {
                // Descendant lookups must carry the root's namespace, because "int" and "bool"
                // elements in a namespaced document do not match a bare local name.
                var ns = rootElement.Name.Namespace;
                foreach (var element in rootElement.Elements())
                {
                    // Set section
                    if (element.Attribute("name").Value.Equals("set"))
                    {
                        foreach (var setElement in element.Elements())
                        {
                            switch (setElement.Attribute("name").Value)
                            {
                                case "Channel":
                                    // Only the first "int" descendant is used, since the inner
                                    // break ends the loop after one pass. A missing min or max
                                    // becomes "0", so an element carrying only max="8" gives a
                                    // channel range of 0 to 8.
                                    foreach (var item in setElement.Elements().Descendants(ns + "int"))
                                    {
                                        device.MediaAttributes.AudioOutput.Channel.Min =
                                            int.Parse(item.Attribute("min") == null ? "0" : item.Attribute("min").Value.ToString());
                                        device.MediaAttributes.AudioOutput.Channel.Max =
                                            int.Parse(item.Attribute("max") == null ? "0" : item.Attribute("max").Value.ToString());
                                        break;
                                    }
                                    break;
                                case "Enable":
                                    // Enable 정보는 고정값
                                    device.MediaAttributes.AudioOutput.Enable.Clear();
                                    // The list is emptied before refilling so repeated reads do
                                    // not stack entries. The first "bool" element adds two items:
                                    // the text of its "true" attribute, then the text of its
                                    // "false" attribute. If either attribute is missing, the code
                                    // throws into the catch.
                                    foreach (var item in setElement.Elements().Descendants(ns + "bool"))
                                    {
                                        device.MediaAttributes.AudioOutput.Enable.Add(item.Attribute("true").Value.ToString());
                                        device.MediaAttributes.AudioOutput.Enable.Add(item.Attribute("false").Value.ToString());
                                        break;
                                    }
                                    break;
                                case "Gain":
                                    // Gain follows the same first-element rule as Channel: min and
                                    // max go to MinGain and MaxGain, with 0 for a missing
                                    // attribute. Non-numeric text makes int.Parse throw into the
                                    // catch.
                                    foreach (var item in setElement.Elements().Descendants(ns + "int"))
                                    {
                                        device.MediaAttributes.AudioOutput.MinGain =
                                            int.Parse(item.Attribute("min") == null ? "0" : item.Attribute("min").Value.ToString());
                                        device.MediaAttributes.AudioOutput.MaxGain =
                                            int.Parse(item.Attribute("max") == null ? "0" : item.Attribute("max").Value.ToString());
                                        break;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // On any parse failure the audio output feature is switched off.
                device.MediaAttributes.AudioOutput.UseAttribute = false;
                // Only the exception text is printed and nothing is returned, so the cleared
                // UseAttribute flag is the caller's only sign of failure.
                Console.WriteLine(e);
            }

        }

        /// <summary>
        /// Unlike the audio reader, this method has no try block. A missing "name", "value" or
        /// "request" attribute, or a request value that is not a boolean, throws out to the caller.
        /// In that case the flag stays true and any list already rebuilt keeps its new contents.
        /// </summary>
        private void GetWiseStreamInfo(XElement rootElement)
        {
            device.MediaAttributes.WiseStream.UseAttribute = true;

            XNamespace ns = rootElement.Name.Namespace;

            foreach (var element in rootElement.Elements())
            {
                // Set section
                if (element.Attribute("name").Value.Equals("view"))
                {
                    foreach (var setElement in element.Elements())
                    {
                        // The "view" section holds the selectable channels; its Channel element
                        // lists them as "entry" descendants.
                        if (setElement.Attribute("name").Value == "Channel")
                        {                            
                            // The list is cleared, then refilled with every entry's "value" in
                            // document order. For example, entries "0" and "2" give a list of
                            // "0","2" that replaces whatever was there.
                            device.MediaAttributes.WiseStream.AbleChannel.Clear();
                            foreach (var item in setElement.Elements().Descendants(ns + "entry"))
                            {
                                device.MediaAttributes.WiseStream.AbleChannel.Add(item.Attribute("value").Value.ToString());
                            }
                            
                        }
                    }
                }
                // This test is separate from the "view" test rather than an else branch, but an
                // element has one name, so at most one branch acts on it.
                if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (var setElement in element.Elements())
                    {
                        switch (setElement.Attribute("name").Value)
                        {
                            case "Mode":
                                // Mode is rebuilt the same way as the channel list, from every
                                // "entry" value.
                                device.MediaAttributes.WiseStream.Mode.Clear();
                                foreach (var item in setElement.Elements().Descendants(ns + "entry"))
                                {
                                    device.MediaAttributes.WiseStream.Mode.Add(item.Attribute("value").Value.ToString());
                                }
                                break;
                            case "AISupportEnable":
                                // bool.Parse accepts "true" or "false" in any letter case, with
                                // surrounding whitespace. Any other text throws to the caller.
                                var value = bool.Parse(setElement.Attribute("request").Value.ToString());
                                device.MediaAttributes.WiseStream.AISupportEnable = value;
                                break;
                            default:
                                break;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// device.SupportSunapi picks between the SUNAPI "=" parser and the older ":" parser. Any
        /// exception from reading or parsing, including an int.Parse failure deep inside the SUNAPI
        /// parser, is logged with the device address and returned as Fail. Values already stored
        /// before the failure stay on the device.
        /// </summary>
        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                string strResult = sr.ReadToEnd();

                // The C# literal holds real CR and LF characters, which a regex matches literally.
                // A reply that uses bare LF line ends reaches the parser as a single long line.
                string[] lines = Regex.Split(strResult, "\r\n");

                if (device.SupportSunapi == true)
                {
                    ReadVideoCodecInfoSunapi_YCM(lines);
                }
                else
                {
                    ReadVideoCodecInfo(lines);
                }
            }
            catch (Exception)
            {
                Console.WriteLine("[CodecInfo][" + device.Network.IPAddress + "][Fail]");
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Parses "Name:value" lines. Each test finds its key with Contains but cuts the value at
        /// the key's length, so the key is expected at the very start of the line. Every field
        /// except TargetBitrate is overwritten, so the last matching line wins.
        /// </summary>
        [SuppressMessage("ReSharper", "StringIndexOfIsCultureSpecific.1")]
        private void ReadVideoCodecInfo(string[] msgs)
        {
            foreach (string msg in msgs)
            {
                bool result;
                if (msg.Contains("Video.Resolution:"))
                {
                    device.DeviceVideoSpec.Resolution = msg.Substring("Video.Resolution:".Length);
                }
                if (msg.Contains("Video.TargetBitrate:"))
                {
                    // TargetBitrate is appended to with a trailing comma, not replaced, and
                    // nothing here clears it first. Starting from empty, the lines
                    // "Video.TargetBitrate:2048" and "Video.TargetBitrate:1024" give "2048,1024,".
                    device.DeviceVideoSpec.TargetBitrate += msg.Substring("Video.TargetBitrate:".Length) + ",";
                }
                if (msg.Contains("Video.Compression:"))
                {
                    device.DeviceVideoSpec.Compression = msg.Substring("Video.Compression:".Length);
                }
                if (msg.Contains("Video.Framerate:"))
                {
                    device.DeviceVideoSpec.Framerate = msg.Substring("Video.Framerate:".Length);
                }
                if (msg.Contains("Video.GOP:"))
                {
                    device.DeviceVideoSpec.GopSize = msg.Substring("Video.GOP:".Length);
                }
                if (msg.Contains("Video.Format:"))
                {
                    device.DeviceVideoSpec.DeviceFormat = msg.Substring("Video.Format:".Length);
                }
                if (msg.Contains("Video.1.VideoOutput:"))
                {
                    // The three boolean settings change only when bool.TryParse succeeds, so text
                    // such as "yes" leaves the earlier value in place. The shared result variable
                    // is read only right after its own TryParse.
                    if (bool.TryParse(msg.Substring("Video.1.VideoOutput:".Length), out result))
                        device.DeviceVideoSpec.VideoOutput = result;
                }
                if (msg.Contains("Video.1.Flip.IndividuallyConfigurable:"))
                {
                    if (bool.TryParse(msg.Substring("Video.1.Flip.IndividuallyConfigurable:".Length), out result))
                        device.DeviceVideoSpec.VideoFlipIndividuallyConfigurable = result;
                }
                if (msg.Contains("Video.1.Mirror.IndividuallyConfigurable:"))
                {
                    if (bool.TryParse(msg.Substring("Video.1.Mirror.IndividuallyConfigurable:".Length), out result))
                        device.DeviceVideoSpec.VideoMirrorIndividuallyConfigurable = result;
                }
            }
        }

        /// <summary>
        /// Reads sensor capture size and frame rate for channel 0 only. An existing
        /// SensorCaptureData on the device is reused, so a size line and a frame rate line, in
        /// either order, fill the same object. If none exists, a new one is created and stored
        /// back.
        /// </summary>
        [SuppressMessage("ReSharper", "StringIndexOfIsCultureSpecific.1")]
        private void ReadVideoSourceInfo(string[] msgs)
        {
            foreach (string msg in msgs)
            {
                // Because of the else-if, a line containing the size key is never tested for the
                // frame rate key.
                if (msg.Contains("Channel.0.SensorCaptureSize="))
                {
                    SensorCaptureData captureData = (device.SensorCaptureData is SensorCaptureData) ? (device.SensorCaptureData as SensorCaptureData) : new SensorCaptureData();
                    captureData.CurrentMode = msg.Substring("Channel.0.SensorCaptureSize=".Length);
                    device.SensorCaptureData = captureData;
                }
                else if (msg.Contains("Channel.0.SensorCaptureFrameRate="))
                {
                    SensorCaptureData captureData = (device.SensorCaptureData is SensorCaptureData) ? (device.SensorCaptureData as SensorCaptureData) : new SensorCaptureData();
                    captureData.SensorCaptureFrameRate = msg.Substring("Channel.0.SensorCaptureFrameRate=".Length);
                    device.SensorCaptureData = captureData;
                }
            }
        }

        // Sunapi Video Codec Info
        private void ReadVideoCodecInfoSunapi_YCM(string[] msgs)
        {
            // Walks the reply once, testing patterns in a fixed order: channel encoding type, view
            // mode, digital PTZ support, compression level, and finally per-resolution attributes.
            // The first pattern that matches handles the line, and lines matching none are
            // ignored. Results go into per-channel dictionaries under
            // device.Attributes.Media.Support, indexed by the current channel number.
            Console.WriteLine("[ReadVideoCodecInfoSunapi_YCM][" + device.Network.IPAddress + "]");

            // Channel starts at 0 and codec starts empty. Before the first EncodingType line,
            // compression lines go to channel 0 under an empty codec key, while PTZ and resolution
            // lines are dropped because they need a non-empty codec. A previous channel of -1
            // makes the first EncodingType line always clear its channel.
            int iCurrentChannel = 0;
            int iPrevChannel = -1;
            string encodingType = "";
            string viewMode = "";

            // Attribute names are matched by substring further down, which is why the order of
            // those tests matters.
            string key_width = "Width";
            string key_height = "Height";
            string key_maxfps = "MaxFPS";
            string key_minfps = "MinFPS";
            string key_defaultfps = "DefaultFPS";
            string key_maxcbrtargetbitrate = "MaxCBRTargetBitrate";
            string key_mincbrtargetbitrate = "MinCBRTargetBitrate";
            string key_defaultcbrtargetbitrate = "DefaultCBRTargetBitrate";
            string key_maxvbrtargetbitrate = "MaxVBRTargetBitrate";
            string key_minvbrtargetbitrate = "MinVBRTargetBitrate";
            string key_defaultvbrtargetbitrate = "DefaultVBRTargetBitrate";
            string key_limitedmaxfps = "FrameLockMaxFPS";

            string key_istruncated = "IsTruncated";

            // From "Channel.1.EncodingType=H265" this takes channel "1" and codec "H265". The
            // pattern is unanchored, so leading text is tolerated.
            Regex patternChannel = new Regex("Channel[.](?<channel>\\w+)[.]EncodingType=(?<EncodingType>\\w+)");
            Regex patternViewMode = new Regex("Channel[.](?<channel>\\w+)[.]ViewMode=(?<ViewMode>\\w+)");
            // This pattern is anchored and case-insensitive. It accepts
            // "Channel.<n>.<Key>=<digits>", "<codec>.<Key>=<digits>" or
            // "<codec>.Compression.<Key>=<digits>". Its Channel and Codec groups are never read:
            // values always go to the current channel and codec.
            Regex patternChannelCompressionLevel = new Regex(@"^(?:Channel\.(?<Channel>\d+)|(?<Codec>[^.]+)(?:\.Compression)?)\.(?<Key>DefaultCompressionLevel|MinCompressionLevel|MaxCompressionLevel)=(?<Value>\d+)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);

            // This matches "<codec>.<filter>.<W>X<H>.<attribute>=<digits>" with an upper-case X.
            // Because it is unanchored, a leading "Channel.0." is skipped. For example,
            // "Channel.0.H264.General.1920X1080.MaxFPS=30" yields H264, General, 1920X1080, MaxFPS
            // and 30.
            Regex patternGeneralMessage = new Regex(@"(\w+)\.(\w+)\.(\d+X\d+)\.(\w+)=(\d+)");

            // The Codec group is not used. The value may be any non-empty text and is handed to
            // Converter.StringToBool.
            Regex patternIsDigitalPTZSupported = new Regex(@"^(?<Codec>\w+)\.(?<key>IsDigitalPTZSupported)=(?<Value>.+)$");

            // The per-line scratch values reset on every pass. Channel, codec and view mode carry
            // over from earlier lines.
            foreach (string line in msgs)
            {
                Match match;
                string filterType = "";
                string resolution = "";
                string key = "";
                string value = "";
                string channelGroupKey = "";

                match = patternChannel.Match(line);
                if (match.Success)
                {
                    // The channel group allows letters, so non-numeric channel text makes
                    // int.Parse throw out of this method.
                    iCurrentChannel = int.Parse(match.Result("${channel}"));
                    encodingType = match.Result("${EncodingType}");

                    // Lists are cleared only when the channel differs from the previous
                    // EncodingType line. "Channel.0.EncodingType=H264" followed by
                    // "Channel.0.EncodingType=H265" keeps both codecs' entries, but going back to
                    // channel 0 after channel 1 clears channel 0 again.
                    if (iCurrentChannel != iPrevChannel)
                    {
                        device.Attributes.Media.Support[iCurrentChannel].GeneralList.Clear();
                        device.Attributes.Media.Support[iCurrentChannel].RecordList.Clear();
                        device.Attributes.Media.Support[iCurrentChannel].EventList.Clear();
                        device.Attributes.Media.Support[iCurrentChannel].DPTZList.Clear();
                        device.Attributes.Media.Support[iCurrentChannel].CompressionList.Clear();
                        device.Attributes.Media.Support[iCurrentChannel].VoipPossibleType.Clear();
                        device.Attributes.Media.Support[iCurrentChannel].VOIPList.Clear();
                        device.Attributes.Media.Support[iCurrentChannel].DigitalPTZSupportedList.Clear();
                    }
                    iPrevChannel = iCurrentChannel;
                }
                else
                {
                    match = patternViewMode.Match(line);
                    if (match.Success)
                    {
                        // The view mode is the text between the first and second '=', e.g.
                        // "Overview" from "Channel.0.ViewMode=Overview". It is not reset on a
                        // codec or channel change, so it applies to every later line until the
                        // next ViewMode line.
                        viewMode = line.Split(new[] { '=' })[1];
                    }
                    else
                    {
                        match = patternIsDigitalPTZSupported.Match(line);
                        if (match.Success)
                        {
                            if (!String.IsNullOrEmpty(match.Groups["Value"].Value))
                            {
                                bool value2 = Converter.StringToBool(match.Groups["Value"].Value);
                                string channelGroupKey2 = encodingType + "." + viewMode;
                                // The value is stored under "<codec>.<viewmode>", e.g.
                                // "H264.Overview", only when both parts are known. The first value
                                // for a key is kept and later ones are dropped.
                                if (!device.Attributes.Media.Support[iCurrentChannel].DigitalPTZSupportedList.ContainsKey(channelGroupKey2) && !String.IsNullOrEmpty(encodingType) && !String.IsNullOrEmpty(viewMode))
                                    device.Attributes.Media.Support[iCurrentChannel].DigitalPTZSupportedList.Add(channelGroupKey2, value2);
                            }
                        }
                        else
                        {
                            match = patternChannelCompressionLevel.Match(line);
                            if (match.Success)
                            {
                                key = match.Groups["Key"].Value;

                                // The entry is created the first time a codec is seen, then one
                                // level is filled per line. After "Channel.0.EncodingType=H264",
                                // the line "H264.MaxCompressionLevel=20" sets MaxCompressionLevel
                                // to 20 on channel 0's H264 entry.
                                if (!device.Attributes.Media.Support[iCurrentChannel].CompressionList.ContainsKey(encodingType))
                                    device.Attributes.Media.Support[iCurrentChannel].CompressionList.Add(encodingType, new Compression());

                                Compression data = device.Attributes.Media.Support[iCurrentChannel].CompressionList[encodingType];
                                if (key.Contains("MaxCompressionLevel"))
                                    data.MaxCompressionLevel = int.Parse(match.Groups["Value"].Value);
                                else if (key.Contains("MinCompressionLevel"))
                                    data.MinCompressionLevel = int.Parse(match.Groups["Value"].Value);
                                else if (key.Contains("DefaultCompressionLevel"))
                                    data.DefaultCompressionLevel = int.Parse(match.Groups["Value"].Value);
                            }
                            else
                            {
                                // In Overview mode, or with no view mode, lines are matched as they
                                // are and keyed by codec and resolution. In any other mode, the "viewmode." text is
                                // removed first and the key also carries the view mode, for
                                // example "H264.Dewarp.1920x1080".
                                if (viewMode.Equals("Overview") || String.IsNullOrEmpty(viewMode))
                                {
                                    match = patternGeneralMessage.Match(line);
                                    if (match.Success)
                                    {
                                        // A line whose codec differs from the current encoding
                                        // type leaves resolution empty, and the check below then
                                        // skips it.
                                        if (encodingType.Equals(match.Groups[1].Value))
                                        {
                                            filterType = match.Groups[2].Value;
                                            resolution = match.Groups[3].Value.ToLower();
                                            key = match.Groups[4].Value;
                                            value = match.Groups[5].Value;
                                            channelGroupKey = encodingType + "." + resolution;
                                        }
                                    }
                                }
                                else
                                {
                                    // Channel.X.ViewModeOverview.EncodingType.General.NxM.Attribute=value
                                    string sSubLine = line.Replace(viewMode + ".", "");
                                    // The Replace above removes every "<viewmode>." anywhere in
                                    // the line, not only a leading one, before the general pattern
                                    // is tried.
                                    match = patternGeneralMessage.Match(sSubLine);
                                    if (match.Success)
                                    {
                                        if (encodingType.Equals(match.Groups[1].Value))
                                        {
                                            filterType = match.Groups[2].Value;
                                            resolution = match.Groups[3].Value.ToLower();
                                            key = match.Groups[4].Value;
                                            value = match.Groups[5].Value;
                                            channelGroupKey = encodingType + "." + viewMode + "." + resolution;
                                        }
                                    }
                                }
                                // All three values are set only when the general pattern matched
                                // with the current codec. Every other line that reached this point
                                // stops here.
                                if (!String.IsNullOrEmpty(resolution) && !String.IsNullOrEmpty(key) && !String.IsNullOrEmpty(channelGroupKey))
                                {
                                    // Filter names are compared case-insensitively. "Email" lines
                                    // feed EventList, and any filter name not handled by one of
                                    // these branches is ignored.
                                    if (filterType.ToLower().Equals("General".ToLower()))
                                    {
                                        if (!device.Attributes.Media.Support[iCurrentChannel].GeneralList.ContainsKey(channelGroupKey))
                                            device.Attributes.Media.Support[iCurrentChannel].GeneralList.Add(channelGroupKey, new General());

                                        // An entry is created on the first attribute for its key
                                        // and then filled one attribute per line. Values are
                                        // digits only, but one beyond int range makes int.Parse
                                        // throw OverflowException out of this method. IsTruncated
                                        // is kept as raw text.
                                        General data = device.Attributes.Media.Support[iCurrentChannel].GeneralList[channelGroupKey];
                                        // These are substring tests checked in order, so the more
                                        // specific names must come before any name they contain.
                                        // The MaxFPS test excludes FrameLockMaxFPS, which is
                                        // handled by its own test further down.
                                        if (key.Contains(key_width))
                                            data.Width = int.Parse(value);
                                        else if (key.Contains(key_height))
                                            data.Height = int.Parse(value);
                                        else if (key.Contains(key_maxfps) && !key.Contains(key_limitedmaxfps))
                                            data.MaxFPS = int.Parse(value);
                                        else if (key.Contains(key_minfps))
                                            data.MinFPS = int.Parse(value);
                                        else if (key.Contains(key_defaultfps))
                                            data.DefaultFPS = int.Parse(value);
                                        else if (key.Contains(key_maxcbrtargetbitrate))
                                            data.MaxCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_mincbrtargetbitrate))
                                            data.MinCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_defaultcbrtargetbitrate))
                                            data.DefaultCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_maxvbrtargetbitrate))
                                            data.MaxVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_minvbrtargetbitrate))
                                            data.MinVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_defaultvbrtargetbitrate))
                                            data.DefaultVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_limitedmaxfps))
                                            data.FrameLockMaxFPS = int.Parse(value);
                                        else if (key.Contains(key_istruncated))
                                            data.IsTruncated = value;
                                    }
                                    else if (filterType.ToLower().Equals("Record".ToLower()))
                                    {
                                        // Record entries follow the General rules except that
                                        // Width, Height and IsTruncated are not kept; those keys
                                        // are ignored here.
                                        if (!device.Attributes.Media.Support[iCurrentChannel].RecordList.ContainsKey(channelGroupKey))
                                            device.Attributes.Media.Support[iCurrentChannel].RecordList.Add(channelGroupKey, new Record());

                                        Record data = device.Attributes.Media.Support[iCurrentChannel].RecordList[channelGroupKey];
                                        if (key.Contains(key_maxfps) && !key.Contains(key_limitedmaxfps))
                                            data.MaxFPS = int.Parse(value);
                                        else if (key.Contains(key_minfps))
                                            data.MinFPS = int.Parse(value);
                                        else if (key.Contains(key_defaultfps))
                                            data.DefaultFPS = int.Parse(value);
                                        else if (key.Contains(key_maxcbrtargetbitrate))
                                            data.MaxCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_mincbrtargetbitrate))
                                            data.MinCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_defaultcbrtargetbitrate))
                                            data.DefaultCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_maxvbrtargetbitrate))
                                            data.MaxVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_minvbrtargetbitrate))
                                            data.MinVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_defaultvbrtargetbitrate))
                                            data.DefaultVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_limitedmaxfps))
                                            data.FrameLockMaxFPS = int.Parse(value);
                                    }
                                    else if (filterType.ToLower().Equals("Email".ToLower()))
                                    {
                                        // Event entries, fed by Email lines, keep only the three
                                        // frame-rate values.
                                        if (!device.Attributes.Media.Support[iCurrentChannel].EventList.ContainsKey(channelGroupKey))
                                            device.Attributes.Media.Support[iCurrentChannel].EventList.Add(channelGroupKey, new Event());

                                        Event data = device.Attributes.Media.Support[iCurrentChannel].EventList[channelGroupKey];
                                        if (key.Contains(key_maxfps))
                                            data.MaxFPS = int.Parse(value);
                                        else if (key.Contains(key_minfps))
                                            data.MinFPS = int.Parse(value);
                                        else if (key.Contains(key_defaultfps))
                                            data.DefaultFPS = int.Parse(value);
                                    }
                                    else if (filterType.ToLower().Equals("DigitalPTZ".ToLower()))
                                    {
                                        // DPTZ entries keep only the maximum frame rate and the
                                        // three CBR bitrate values.
                                        if (!device.Attributes.Media.Support[iCurrentChannel].DPTZList.ContainsKey(channelGroupKey))
                                            device.Attributes.Media.Support[iCurrentChannel].DPTZList.Add(channelGroupKey, new DPTZ());

                                        DPTZ data = device.Attributes.Media.Support[iCurrentChannel].DPTZList[channelGroupKey];
                                        if (key.Contains(key_maxfps))
                                            data.MaxFPS = int.Parse(value);
                                        else if (key.Contains(key_maxcbrtargetbitrate))
                                            data.MaxCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_mincbrtargetbitrate))
                                            data.MinCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_defaultcbrtargetbitrate))
                                            data.DefaultCBRTargetBitrate = int.Parse(value);
                                    }
                                    else if (filterType.ToLower().Equals("VoIP".ToLower()))
                                    {
                                        if (!device.Attributes.Media.Support[iCurrentChannel].VOIPList.ContainsKey(channelGroupKey))
                                            device.Attributes.Media.Support[iCurrentChannel].VOIPList.Add(channelGroupKey, new VOIP());

                                        // Besides the per-resolution entry, each codec is recorded
                                        // once in VoipPossibleType. That list therefore holds
                                        // every codec that has VoIP lines on this channel.
                                        if (!device.Attributes.Media.Support[iCurrentChannel].VoipPossibleType.Contains(encodingType))
                                            device.Attributes.Media.Support[iCurrentChannel].VoipPossibleType.Add(encodingType);

                                        VOIP data = device.Attributes.Media.Support[iCurrentChannel].VOIPList[channelGroupKey];
                                        if (key.Contains(key_maxfps))
                                            data.MaxFPS = int.Parse(value);
                                        else if (key.Contains(key_defaultfps))
                                            data.DefaultFPS = int.Parse(value);
                                        else if (key.Contains(key_maxcbrtargetbitrate))
                                            data.MaxCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_mincbrtargetbitrate))
                                            data.MinCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_defaultcbrtargetbitrate))
                                            data.DefaultCBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_maxvbrtargetbitrate))
                                            data.MaxVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_minvbrtargetbitrate))
                                            data.MinVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_defaultvbrtargetbitrate))
                                            data.DefaultVBRTargetBitrate = int.Parse(value);
                                        else if (key.Contains(key_width))
                                            data.Width = int.Parse(value);
                                        else if (key.Contains(key_height))
                                            data.Height = int.Parse(value);
                                    }
                                }

                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Builds a new codec table for channel 0 only and, at the end, replaces
        /// device.CodecInfoList with it, discarding the earlier table. A codec's General lines are
        /// read only after its "Channel.0.EncodingType=" line has registered it. All values are
        /// stored as strings.
        /// </summary>
        private void ReadVideoCodecInfoSunapi(string[] msgs)
        {
            Dictionary<string, CodecInfoData> codecInfoList = new Dictionary<string, CodecInfoData>();

            string checkString1 = ".General.";

            foreach (string msg in msgs)
            {
                // The text after "=" becomes the codec key; a repeated codec is registered only
                // once.
                if (msg.Contains("Channel.0.EncodingType="))
                {
                    string key = msg.Substring("Channel.0.EncodingType=".Length);
                    if (!codecInfoList.ContainsKey(key))
                    {
                        CodecInfoData codecInfo = new CodecInfoData();
                        codecInfoList.Add(key, codecInfo);
                    }
                }

                // Each line is tested against every codec known so far, including one registered
                // by this same line.
                foreach (string codec in codecInfoList.Keys)
                {
                    string checkString2 = codec + checkString1;

                    if (msg.Contains(checkString2))
                    {
                        // The cut assumes "<codec>.General." starts the line. For
                        // "H264.General.1920X1080.Width=1920", the tokens are "1920X1080" and
                        // "Width=1920". The resolution key becomes "1920x1080", while the prefixes
                        // below keep the original case.
                        string[] tokens = msg.Substring(checkString2.Length).Split('.');
                        if (tokens.Length > 0)
                        {
                            string resolutionKey = tokens[0].ToLower();

                            if (!codecInfoList[codec].ResolutionInfoList.ContainsKey(resolutionKey))
                            {
                                ResolutionInfoData data = new ResolutionInfoData();
                                codecInfoList[codec].ResolutionInfoList.Add(resolutionKey, data);
                            }

                            // Full prefixes such as "H264.General.1920X1080.Width=" make the value
                            // the rest of the line, here "1920". A General line whose attribute is
                            // not listed still creates an empty resolution entry.
                            string checkString3 = checkString2 + tokens[0] + ".";
                            string checkWidth = checkString3 + "Width=";
                            string checkHeight = checkString3 + "Height=";
                            // Because the prefix includes the resolution and the '=', a
                            // FrameLockMaxFPS line does not contain it and leaves MaxFps unset.
                            string checkMaxFps = checkString3 + "MaxFPS=";
                            string checkMaxCbrBitrate = checkString3 + "MaxCBRTargetBitrate=";
                            string checkMinCbrBitrate = checkString3 + "MinCBRTargetBitrate=";
                            string checkDefaultCbrBitrate = checkString3 + "DefaultCBRTargetBitrate=";
                            string checkMaxVbrBitrate = checkString3 + "MaxVBRTargetBitrate=";
                            string checkMinVbrBitrate = checkString3 + "MinVBRTargetBitrate=";
                            string checkDefaultVbrBitrate = checkString3 + "DefaultVBRTargetBitrate=";

                            if (msg.Contains(checkWidth))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].Width = msg.Substring(checkWidth.Length);
                            }
                            if (msg.Contains(checkHeight))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].Height = msg.Substring(checkHeight.Length);
                            }
                            if (msg.Contains(checkMaxFps))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].MaxFps = msg.Substring(checkMaxFps.Length);
                            }
                            if (msg.Contains(checkMaxCbrBitrate))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].MaxCbrBitrate = msg.Substring(checkMaxCbrBitrate.Length);
                            }
                            if (msg.Contains(checkMinCbrBitrate))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].MinCbrBitrate = msg.Substring(checkMinCbrBitrate.Length);
                            }
                            if (msg.Contains(checkDefaultCbrBitrate))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].DefaultCbrBitrate = msg.Substring(checkDefaultCbrBitrate.Length);
                            }
                            if (msg.Contains(checkMaxVbrBitrate))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].MaxVbrBitrate = msg.Substring(checkMaxVbrBitrate.Length);
                            }
                            if (msg.Contains(checkMinVbrBitrate))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].MinVbrBitrate = msg.Substring(checkMinVbrBitrate.Length);
                            }
                            if (msg.Contains(checkDefaultVbrBitrate))
                            {
                                codecInfoList[codec].ResolutionInfoList[resolutionKey].DefaultVbrBitrate = msg.Substring(checkDefaultVbrBitrate.Length);
                            }
                        }
                    }
                }
            }
            // The assignment comes after the loop, so an exception partway through leaves the
            // device's previous table untouched.
            device.CodecInfoList = codecInfoList;
        }

        /// <summary>
        /// Keeps the whole reply body, unsplit, in device.CommandResult. A failure returns Fail
        /// without logging, and CommandResult keeps its previous value.
        /// </summary>
        private FunctionErrorCode ReadDataStream2(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                device.CommandResult = sr.ReadToEnd();
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Wait callback for ThreadPool.RegisterWaitForSingleObject. bResult is true only when the
        /// wait expired before the response handle was signalled; then the device is reported as
        /// not connected. A normal completion passes false and nothing happens.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult == true)
            {
                callback(device, "Timeout NotConnect", null);
            }
        }

        /// <summary>
        /// Asynchronous callback for a profile request; the request travels in AsyncState. Profiles
        /// are fetched one request at a time. If currentProfileNumber starts at 1 and
        /// MaxProfileNumber is 3, responses 1 and 2 each request the next one, and response 3 goes
        /// to the callback.
        /// </summary>
        public void ResponseVideoProfileInfo(IAsyncResult result)
        {
            string strState = "";
            HttpWebResponse response;

            try
            {
                HttpWebRequest request = result.AsyncState as HttpWebRequest;
                response = request.EndGetResponse(result) as HttpWebResponse;


                // For a 301 or 302 status, the same profile is re-requested at the redirect
                // location. Its response comes back into this method with currentProfileNumber
                // unchanged, so the chain carries on from there.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    string url = DataDefine.GetRedirectLocation(response);
                    response.Close();
                    // An empty location ends the chain here with no callback.
                    if (url.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest sunapiWebRequest = new SunapiWebRequest(device, url, true);
                    // Waits up to 25000 ms, once; if the response is not signalled in time,
                    // Timeout reports the device.
                    RegisteredWaitHandle rHandle = ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(ResponseVideoProfileInfo).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }
                else if (!response.StatusDescription.ToLower().Equals("ok"))
                {
                    // Any status description other than "OK", in any letter case, ends the chain
                    // here with no callback.
                    response.Close();
                    return;
                }

                // The FunctionErrorCode is not checked, so a parse failure still counts as success
                // and the chain goes on.
                ReadVideoProfileInfo(response);
                response.Close();
            }
            catch (WebException webEx)
            {
                // Only WebException is caught. Its status becomes state text tagged "
                // ProfileInfo", is passed to the callback, and the chain stops. Other exception
                // types leave this callback uncaught.
                strState = device.StateChange(webEx.Status, " ProfileInfo");
                callback(device, strState, null);
                return;
            }
            strState = device.StateChange(WebExceptionStatus.Success, " ProfileInfo");


            // With userProfile set, the chain stops after one profile. Otherwise it reports only
            // when the current number equals MaxProfileNumber.
            if (userProfile || currentProfileNumber == device.DeviceVideoSpec.MaxProfileNumber)
            {
                callback(device, strState, null);
            }
            else
            {
                // The number is raised before the next request, so that request's response is
                // compared against the new value.
                currentProfileNumber++;
                GetVideoProfileInfoSunapi(currentProfileNumber);
            }

        }

        /// <summary>
        /// Reads the body and splits it on CRLF as ReadDataStream does, then hands the lines to
        /// ReadVideoProfileInfoSunapi. Any exception is turned into Fail without logging.
        /// </summary>
        private FunctionErrorCode ReadVideoProfileInfo(HttpWebResponse httpWebResponse)
        {
            try
            {
                StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                string strResult = sr.ReadToEnd();

                string[] lines = Regex.Split(strResult, "\r\n");
                ReadVideoProfileInfoSunapi(lines);
            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

    }

}
