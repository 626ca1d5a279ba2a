/*
 * Reads capability replies given as XML trees and copies the values into the shared `device`
 * object: video encoder ranges and choices, codec and stream limits, system limits and system
 * properties. Each method walks the children of the element it is given and dispatches on their
 * "name" attribute. The video methods only look inside one named section ("add/update" or "view")
 * and search it in the root element's namespace. Integer min/max ranges become comma-separated
 * value lists through BuildRangeList. List properties are cleared before they are refilled, so a
 * second call replaces the earlier values instead of adding to them.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Diagnostics;

namespace IP_Installer.Device.IDeviceFunction
{
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// Fills device.DeviceVideoSpec from the "add/update" section of a video profile reply.
        /// Each child of that section is matched by its "name" attribute. Integer ranges are stored
        /// as comma-separated lists, enumerations as list items, and on/off capabilities as a fixed
        /// "Disable,Enable" choice. Names that no case matches are ignored. There is no try/catch,
        /// so a parse or missing-attribute error goes back to the caller, and any properties
        /// already written keep their new values.
        /// </summary>
        private void GetVideoProfile(XElement rootElement)
        {
            // The "int", "entry" and "bool" lookups below need this namespace added to their
            // names. Without it, Descendants would not match elements that live in the reply's
            // default namespace.
            var ns = rootElement.Name.Namespace;

            foreach (var rsp_ep in rootElement.Elements())
            {
                // Every direct child must have a "name" attribute, because .Value is read with no
                // null check. Children named anything other than "add/update" are skipped.
                if (rsp_ep.Attribute("name").Value.Equals("add/update"))
                {
                    foreach (var videomap_ep in rsp_ep.Elements())//videomap
                    {
                        // Each child of the section is one setting, and its "name" attribute picks
                        // the target property.
                        switch (videomap_ep.Attribute("name").Value)
                        {
                            case "CompressionLevel":
                                {
                                    // Descendants of the children are searched, so the "int"
                                    // element may be nested at any depth below this setting. Only
                                    // the first one found is used, because the loop always breaks
                                    // after one pass.
                                    var xElement = videomap_ep.Elements().Descendants(ns + "int");
                                    foreach (var element in xElement)
                                    {
                                        // If both bounds are missing, nothing is written and
                                        // Compression keeps whatever value it had before.
                                        if (element.Attribute("min") == null && element.Attribute("max") == null)
                                        {
                                            break;
                                        }
                                        var min = int.Parse(element.Attribute("min").Value.ToString());
                                        var max = int.Parse(element.Attribute("max").Value.ToString());
                                        
                                        // Turns the inclusive range into a list. For example, min
                                        // 1 and max 5 give "1,2,3,4,5".
                                        var temp = BuildRangeList(min, max);
                                        // A one-value range is stored as an empty string instead.
                                        // For example, min 3 and max 3 would give "3" but is
                                        // stored as "", so only a real choice of levels is kept.
                                        if (min == max)
                                            temp = "";

                                        device.DeviceVideoSpec.Compression = temp;
                                        break;
                                    }
                                }
                                break;
                            // The three codec names share one block and all write the same GopSize
                            // property. When more than one appears, the last one in document order
                            // sets the value.
                            case "H265.GOVLength":
                            case "H264.GOVLength":
                            case "MPEG4.GOVLength":
                                {
                                    var xElement = videomap_ep.Elements().Descendants(ns + "int");
                                    foreach (var element in xElement)
                                    {
                                        if (element.Attribute("min") == null && element.Attribute("max") == null)
                                        {
                                            break;
                                        }
                                        var min = int.Parse(element.Attribute("min").Value.ToString());
                                        var max = int.Parse(element.Attribute("max").Value.ToString());

                                        // Unlike Compression, a one-value range is kept here. For
                                        // example, min 30 and max 30 gives "30".
                                        var temp = BuildRangeList(min, max);
                                        device.DeviceVideoSpec.GopSize = temp;
                                        break;
                                    }
                                }
                                break;
                            case "H264.Profile":
                                {
                                    // Each "entry" element stands for one allowed value, held in
                                    // its "value" attribute.
                                    var entries = videomap_ep.Elements().Descendants(ns + "entry");
                                    // The list is cleared first so that the reply replaces the
                                    // earlier profiles. If this section has no entries, the list
                                    // is left empty.
                                    device.DeviceVideoSpec.H264Profile.Clear();
                                    foreach (var element in entries)
                                    {
                                        // The loop stops at the first entry that has no "value"
                                        // attribute. Entries already added stay in the list, and
                                        // later entries are not read.
                                        if (element.Attribute("value") == null)
                                        {
                                            break;
                                        }

                                        device.DeviceVideoSpec.H264Profile.Add(element.Attribute("value").Value);
                                    }
                                }
                                break;
                            case "H264.EntropyCoding":
                                {
                                    var entries = videomap_ep.Elements().Descendants(ns + "entry");
                                    device.DeviceVideoSpec.H264EntropyCoding.Clear();
                                    foreach (var element in entries)
                                    {
                                        if (element.Attribute("value") == null)
                                        {
                                            break;
                                        }

                                        device.DeviceVideoSpec.H264EntropyCoding.Add(element.Attribute("value").Value);
                                    }
                                }
                                break;
                            case "H265.Profile":
                                {
                                    // Same clear-and-fill pattern as H264.Profile, writing to the
                                    // H265 profile list.
                                    var entries = videomap_ep.Elements().Descendants(ns + "entry");
                                    device.DeviceVideoSpec.H265Profile.Clear();
                                    foreach (var element in entries)
                                    {
                                        if (element.Attribute("value") == null)
                                        {
                                            break;
                                        }

                                        device.DeviceVideoSpec.H265Profile.Add(element.Attribute("value").Value);
                                    }
                                }
                                break;
                            case "H265.EntropyCoding":
                                {
                                    var entries = videomap_ep.Elements().Descendants(ns + "entry");
                                    device.DeviceVideoSpec.H265EntropyCoding.Clear();
                                    foreach (var element in entries)
                                    {
                                        if (element.Attribute("value") == null)
                                        {
                                            break;
                                        }

                                        device.DeviceVideoSpec.H265EntropyCoding.Add(element.Attribute("value").Value);
                                    }
                                }
                                break;
                            case "ViewModeType":
                                {
                                    // ViewModeType entries are gathered the same way and fully
                                    // replace the earlier list.
                                    var entries = videomap_ep.Elements().Descendants(ns + "entry");
                                    device.DeviceVideoSpec.ViewModeType.Clear();
                                    foreach (var element in entries)
                                    {
                                        if (element.Attribute("value") == null)
                                        {
                                            break;
                                        }

                                        device.DeviceVideoSpec.ViewModeType.Add(element.Attribute("value").Value);
                                    }
                                }
                                break;
                            // The mere presence of this setting marks audio input as switchable.
                            // Its contents are not read, and the fixed "Disable,Enable" string
                            // becomes the choice list.
                            case "AudioInputEnable":
                                {
                                    device.DeviceVideoSpec.AudioIn = "Disable,Enable";
                                }
                                break;
                            // The dynamic GOV and dynamic FPS enable flags work like
                            // AudioInputEnable: presence alone yields "Disable,Enable".
                            case "H264.DynamicGOVEnable":
                                {
                                    device.DeviceVideoSpec.H264DynamicGovEnable = "Disable,Enable";
                                }
                                break;
                            case "H265.DynamicGOVEnable":
                                {
                                    device.DeviceVideoSpec.H265DynamicGovEnable = "Disable,Enable";
                                }
                                break;
                            case "H264.DynamicFPSEnable":
                                {
                                    device.DeviceVideoSpec.H264DynamicFPSEnable = "Disable,Enable";
                                }
                                break;
                            case "H265.DynamicFPSEnable":
                                {
                                    device.DeviceVideoSpec.H265DynamicFPSEnable = "Disable,Enable";
                                }
                                break;
                            // Dynamic GOV length ranges are expanded with BuildRangeList and
                            // stored without the single-value blanking used for Compression.
                            case "H264.DynamicGOVLength":
                                {
                                    var xElement = videomap_ep.Elements().Descendants(ns + "int");
                                    foreach (var element in xElement)
                                    {
                                        if (element.Attribute("min") == null && element.Attribute("max") == null)
                                        {
                                            break;
                                        }
                                        var min = int.Parse(element.Attribute("min").Value.ToString());
                                        var max = int.Parse(element.Attribute("max").Value.ToString());

                                        var temp = BuildRangeList(min, max);
                                        device.DeviceVideoSpec.H264DynamicGopSize = temp;
                                        break;
                                    }
                                }
                                break;
                            case "H265.DynamicGOVLength":
                                {
                                    var xElement = videomap_ep.Elements().Descendants(ns + "int");
                                    foreach (var element in xElement)
                                    {
                                        if (element.Attribute("min") == null && element.Attribute("max") == null)
                                        {
                                            break;
                                        }
                                        var min = int.Parse(element.Attribute("min").Value.ToString());
                                        var max = int.Parse(element.Attribute("max").Value.ToString());

                                        var temp = BuildRangeList(min, max);
                                        device.DeviceVideoSpec.H265DynamicGopSize = temp;
                                        break;
                                    }
                                }
                                break;
                            // The minimum dynamic frame rate range becomes a list in the same way.
                            // For example, min 1 and max 4 gives "1,2,3,4".
                            case "H264.MinDynamicFPS":
                                {
                                    var xElement = videomap_ep.Elements().Descendants(ns + "int");
                                    foreach (var element in xElement)
                                    {
                                        if (element.Attribute("min") == null && element.Attribute("max") == null)
                                        {
                                            break;
                                        }
                                        var min = int.Parse(element.Attribute("min").Value.ToString());
                                        var max = int.Parse(element.Attribute("max").Value.ToString());

                                        var temp = BuildRangeList(min, max);
                                        device.DeviceVideoSpec.H264DynamicFPS = temp;
                                        break;
                                    }
                                }
                                break;
                            case "H265.MinDynamicFPS":
                                {
                                    var xElement = videomap_ep.Elements().Descendants(ns + "int");
                                    foreach (var element in xElement)
                                    {
                                        if (element.Attribute("min") == null && element.Attribute("max") == null)
                                        {
                                            break;
                                        }
                                        var min = int.Parse(element.Attribute("min").Value.ToString());
                                        var max = int.Parse(element.Attribute("max").Value.ToString());

                                        var temp = BuildRangeList(min, max);
                                        device.DeviceVideoSpec.H265DynamicFPS = temp;
                                        break;
                                    }
                                }
                                break;
                            // Unlisted setting names leave DeviceVideoSpec untouched.
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds an inclusive, comma-separated list of every integer from min to max. If min is
        /// greater than max, the loop body never runs and the result is "". If min equals max, the
        /// result is a single number with no comma.
        /// </summary>
        private static string BuildRangeList(int min, int max)
        {
            var builder = new StringBuilder();
            // The counter is a long so that i++ can go past int.MaxValue without wrapping. With an
            // int counter and max equal to int.MaxValue, the loop condition would stay true
            // forever.
            for (long i = min; i <= max; i++)
            {
                // A comma goes before every value except the first, so the list never starts or
                // ends with a separator.
                if (i != min) builder.Append(',');

                builder.Append(i);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Fills device.MediaAttributes.Videocodecinfo from the "view" section of a codec reply.
        /// UseAttribute tells whether the parse finished: it is true on success and false if any
        /// exception was thrown. The exception is written to the console and not rethrown.
        /// </summary>
        private void GetVideoCodecInfo(XElement rootElement)
        {
            // Set before parsing starts, so a run that throws partway still ends with false from
            // the catch block.
            device.MediaAttributes.Videocodecinfo.UseAttribute = true;
            try
            {
                var ns = rootElement.Name.Namespace;

                foreach (var rsp_ep in rootElement.Elements())
                {
                    // Only the "view" section is read here, unlike GetVideoProfile, which reads
                    // "add/update".
                    if (rsp_ep.Attribute("name").Value.Equals("view"))
                    {
                        foreach (var videomap_ep in rsp_ep.Elements())//videomap
                        {
                            switch (videomap_ep.Attribute("name").Value)
                            {
                                case "Profile":
                                    // 한 번 실행하고 멈추기 위해 foreach 대신 break 사용
                                    foreach (var element in videomap_ep.Elements().Descendants(ns + "int"))
                                    {
                                        // A missing bound becomes 0, because the string "0" is
                                        // parsed in its place. For example, an element with only
                                        // max="10" gives MinProfile 0 and MaxProfile 10.
                                        device.MediaAttributes.Videocodecinfo.MinProfile = int.Parse(element.Attribute("min") == null ? "0" : element.Attribute("min").Value.ToString());
                                        device.MediaAttributes.Videocodecinfo.MaxProfile = int.Parse(element.Attribute("max") == null ? "0" : element.Attribute("max").Value.ToString());
                                        break;
                                    }
                                    break;
                                case "AllProfiles":
                                    // Cleared before filling. If no "bool" element follows,
                                    // AllProfiles stays empty.
                                    device.MediaAttributes.Videocodecinfo.AllProfiles.Clear();
                                    // 한 번 실행하고 멈추기 위해 foreach 대신 break 사용
                                    foreach (var element in videomap_ep.Elements().Descendants(ns + "bool"))
                                    {
                                        // From the first "bool" element found, the text of its
                                        // "true" attribute is added, then the text of its "false"
                                        // attribute, so the list holds exactly those two values in
                                        // that order. If either attribute is missing, an exception
                                        // is thrown and the catch block sets UseAttribute to
                                        // false.
                                        device.MediaAttributes.Videocodecinfo.AllProfiles.Add(element.Attribute("true").Value.ToString());
                                        device.MediaAttributes.Videocodecinfo.AllProfiles.Add(element.Attribute("false").Value.ToString());
                                        break;
                                    }
                                    break;
                                case "EncodingType":
                                    {
                                        // EncodingType entries are collected with the same rule as
                                        // the profile lists: clear first, then add values until an
                                        // entry has no "value" attribute.
                                        var entries = videomap_ep.Elements().Descendants(ns + "entry");
                                        device.MediaAttributes.Videocodecinfo.EncodingType.Clear();
                                        foreach (var element in entries)
                                        {
                                            if (element.Attribute("value") == null)
                                            {
                                                break;
                                            }

                                            device.MediaAttributes.Videocodecinfo.EncodingType.Add(element.Attribute("value").Value);
                                        }
                                    }
                                    break;
                                case "ViewMode":
                                    {
                                        // ViewMode is filled the same way as EncodingType.
                                        var entries = videomap_ep.Elements().Descendants(ns + "entry");
                                        device.MediaAttributes.Videocodecinfo.ViewMode.Clear();
                                        foreach (var element in entries)
                                        {
                                            if (element.Attribute("value") == null)
                                            {
                                                break;
                                            }

                                            device.MediaAttributes.Videocodecinfo.ViewMode.Add(element.Attribute("value").Value);
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Lists cleared earlier in this run may already hold some or all of their new
                // entries, so the flag, not the list contents, shows whether the data is complete.
                device.MediaAttributes.Videocodecinfo.UseAttribute = false;
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Reads the profile and channel number ranges from the "view" section into
        /// DeviceVideoSpec. A missing bound is stored as 0. There is no try/catch, so errors go
        /// back to the caller.
        /// </summary>
        private void GetVideoStream(XElement rootElement)
        {
            var ns = rootElement.Name.Namespace;

            foreach (var rsp_ep in rootElement.Elements())
            {
                if (rsp_ep.Attribute("name").Value.Equals("view"))
                {
                    foreach (var videomap_ep in rsp_ep.Elements())//videomap
                    {
                        switch (videomap_ep.Attribute("name").Value)
                        {
                            case "Profile":
                                // 한 번 실행하고 멈추기 위해 foreach 대신 break 사용
                                foreach (var element in videomap_ep.Elements().Descendants(ns + "int"))
                                {
                                    // For example, min="1" and max="10" give profile numbers 1 to
                                    // 10. If both bounds are absent, both values become 0.
                                    device.DeviceVideoSpec.MinProfileNumber = int.Parse(element.Attribute("min") == null ? "0" : element.Attribute("min").Value.ToString());
                                    device.DeviceVideoSpec.MaxProfileNumber = int.Parse(element.Attribute("max") == null ? "0" : element.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            // Channel bounds are read the same way as Profile, but into
                            // MinChannelNumber and MaxChannelNumber.
                            case "Channel":
                                // 한 번 실행하고 멈추기 위해 foreach 대신 break 사용
                                foreach (var element in videomap_ep.Elements().Descendants(ns + "int"))
                                {
                                    device.DeviceVideoSpec.MinChannelNumber = int.Parse(element.Attribute("min") == null ? "0" : element.Attribute("min").Value.ToString());
                                    device.DeviceVideoSpec.MaxChannelNumber = int.Parse(element.Attribute("max") == null ? "0" : element.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the integer system limits from the children of the given element into
        /// device.Attributes.System.Limit, matching each child by its "name" attribute. Each value
        /// is parsed from the "value" attribute. Names that no branch matches are ignored.
        /// </summary>
        private void GetSystemLimit(XElement element)
        {
            // Any missing attribute or bad number ends the whole loop. Limits set before the
            // failing element keep their new values, later ones are not read, and the exception
            // does not reach the caller.
            try
            {
                foreach (var el in element.Elements())
                {
                    if (el.Attribute("name").Value == "MaxChannel")
                    {
                        device.Attributes.System.Limit.MaxChannel = int.Parse(el.Attribute("value").Value);
                        // Calls device.MakeNewObject when the channel collection is empty or its
                        // size differs from the reported limit. For example, MaxChannel 4 with 1
                        // existing channel triggers it, while MaxChannel 4 with 4 channels skips
                        // it. It only runs for a "MaxChannel" element, so other limits never
                        // trigger it.
                        if (device.Channel.Count == 0 || device.Channel.Count != device.Attributes.System.Limit.MaxChannel)
                        {
                            device.MakeNewObject();
                        }
                    }
                    else if (el.Attribute("name").Value == "NICCount")
                    {
                        device.Attributes.System.Limit.NICCount = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxHDMIOut")
                    {
                        device.Attributes.System.Limit.MaxHDMIOut = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxPOS")
                    {
                        device.Attributes.System.Limit.MaxPOS = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxVGAOut")
                    {
                        device.Attributes.System.Limit.MaxVGAOut = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxHDMIIn")
                    {
                        device.Attributes.System.Limit.MaxHDMIIn = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxLiveSession")
                    {
                        device.Attributes.System.Limit.MaxLiveSession = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxSearchSession")
                    {
                        device.Attributes.System.Limit.MaxSearchSession = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "OpenSDKMaxApps")
                    {
                        device.Attributes.System.Limit.OpenSDKMaxApps = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxBackupSession")
                    {
                        device.Attributes.System.Limit.MaxBackupSession = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxAnalog")
                    {
                        device.Attributes.System.Limit.MaxAnalog = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxVGASpotCount")
                    {
                        device.Attributes.System.Limit.MaxVGASpotCount = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "MaxAnalogSpotCount")
                    {
                        device.Attributes.System.Limit.MaxAnalogSpotCount = int.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "ChannelExpansionLimit")
                    {
                        device.Attributes.System.Limit.ChannelExpansionLimit = int.Parse(el.Attribute("value").Value);
                    }
                }
            }
            catch (Exception e)
            {
                var v = new StackTrace(e, true).GetFrame(0).GetFileLineNumber();
            }

        }
        /// <summary>
        /// Copies system properties from the children of the given element into
        /// device.Attributes.System.Property. The version flags are parsed as booleans, the version
        /// and model strings are copied as text, and ModelType becomes a list. As in
        /// GetSystemLimit, the first error stops the loop, and earlier assignments stay in place.
        /// </summary>
        private void GetSystemProperty(XElement element)
        {
            try
            {
                foreach (var el in element.Elements())
                {
                    if (el.Attribute("name").Value == "MicomVersion")
                    {
                        // bool.Parse accepts "true" or "false" in any letter case, with
                        // surrounding white space. Any other text throws, which ends the loop in
                        // the catch below.
                        device.Attributes.System.Property.MicomVersion = bool.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "ISPVersion")
                    {
                        device.Attributes.System.Property.ISPVersion = bool.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "PTZBoardVersion")
                    {
                        device.Attributes.System.Property.PTZBoardVersion = bool.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "InterfaceBoardVersion")
                    {
                        device.Attributes.System.Property.InterfaceBoardVersion = bool.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "TrackingVersion")
                    {
                        device.Attributes.System.Property.TrackingVersion = bool.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "BootLoaderVersion")
                    {
                        device.Attributes.System.Property.BootLoaderVersion = bool.Parse(el.Attribute("value").Value);
                    }
                    else if (el.Attribute("name").Value == "ModelName")
                    {
                        // Text properties are stored exactly as received, with no trimming or
                        // checks.
                        device.Attributes.System.Property.ModelName = el.Attribute("value").Value;
                    }
                    else if (el.Attribute("name").Value == "ONVIFVersion")
                    {
                        device.Attributes.System.Property.ONVIFVersion = el.Attribute("value").Value;
                    }
                    else if (el.Attribute("name").Value == "SUNAPIVersion")
                    {
                        device.Attributes.System.Property.SUNAPIVersion = el.Attribute("value").Value;
                    }
                    else if (el.Attribute("name").Value == "FirmwareVersion")
                    {
                        device.Attributes.System.Property.FirmwareVersion = el.Attribute("value").Value;
                    }
                    else if (el.Attribute("name").Value == "ModelType")
                    {
                        // A comma-separated value becomes one list item per piece. For example,
                        // "A,B" gives ["A", "B"]. Spaces are not trimmed, so "A, B" keeps " B"
                        // with its leading space. A value with no comma gives a one-item list.
                        string[] ststr = el.Attribute("value").Value.ToString().Split(',');
                        device.Attributes.System.Property.ModelType = ststr.ToList();
                    }
                }

            }
            catch (Exception e)
            {
                // Same handling as in GetSystemLimit: the exception is caught here and not
                // rethrown, so the caller cannot tell that parsing stopped early.
                var v = new StackTrace(e, true).GetFrame(0).GetFileLineNumber();

            }
        }

    }

}
