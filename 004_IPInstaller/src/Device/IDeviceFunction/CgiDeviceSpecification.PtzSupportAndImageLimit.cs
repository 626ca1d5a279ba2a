/*
 * Reads a device capability XML element and copies its per-channel values into the device's
 * attribute dictionaries. GetPTZSupport fills PTZ feature flags keyed by channel number, and
 * GetImageLimit fills integer image limits in the same way. Each method walks the direct "channel"
 * children and creates a dictionary entry for any channel it has not seen. It then assigns only
 * the properties whose "name" attribute it recognizes, so properties absent from the XML keep
 * whatever the entry held before. After the walk, both methods drop entries whose keys lie above
 * the last channel number read. The two methods touch separate dictionaries and do not depend on
 * each other's call order.
 */
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.SpecificationGenerator;
using IP_Installer.Common;
using IP_Installer.IP;
using IP_Installer.Common.Attribute;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Xml.Linq;
using Telerik.WinControls.Data;

namespace IP_Installer.Device.IDeviceFunction
{
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// Turns each channel child of element into an entry of
        /// device.Attributes.PTZSupport.Support keyed by its "number" attribute. It sets one bool
        /// per child whose "name" attribute matches a known feature, and parses the "AuxCommands"
        /// list into nullable on/off properties. Unknown names are ignored. Nothing is returned;
        /// the results live only in the shared dictionary.
        /// </summary>
        private void GetPTZSupport(XElement element)
        {
            try
            {
                // Declared outside the loop so that afterwards it still holds the number of the
                // last channel element parsed, which the trimming step below uses as its bound; it
                // stays 0 when no channel element exists.
                int channel = 0;
                // Only direct children are visited, and each channel's own direct children are
                // read below; deeper nesting is not searched.
                foreach (var channeltest in element.Elements())
                {
                    // LocalName ignores any XML namespace, so a namespaced channel element matches
                    // too; sibling elements with other names are skipped silently.
                    if (channeltest.Name.LocalName == "channel")
                    {
                        // A missing "number" attribute makes Attribute return null and .Value
                        // throw, which jumps to the catch and abandons the remaining channels. A
                        // non-numeric number fails TryParse, so this channel is skipped and
                        // channel is reset to 0, which changes how much the trimming step removes.
                        if (int.TryParse(channeltest.Attribute("number").Value, out channel))
                        {
                            // An existing entry is reused rather than replaced, so a repeated
                            // channel number or a second call updates the same object and later
                            // values overwrite earlier ones.
                            if (!(device.Attributes.PTZSupport.Support.ContainsKey(channel)))
                            {
                                device.Attributes.PTZSupport.Support.Add(channel, new Common.Attribute.AttributesPTZSupportGroup.PTZSupport());
                            }

                            // Each child is expected to carry "name" and "value" attributes; a
                            // child without "name" throws on the first comparison and ends the
                            // whole parse through the catch.
                            foreach (var attr in channeltest.Elements())
                            {
                                // The chain uses ordinal, case-sensitive string equality, so
                                // "preset" would not match "Preset"; the first match wins, and at
                                // most one property is set per child.
                                if (attr.Attribute("name").Value == "Preset")
                                {
                                    // Convert.ToBoolean accepts "True" or "False" in any letter
                                    // case with surrounding whitespace; "1", "0" or other text
                                    // throws FormatException, which aborts the rest of the parse.
                                    device.Attributes.PTZSupport.Support[channel].Preset = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Swing")
                                {
                                    device.Attributes.PTZSupport.Support[channel].Swing = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Group")
                                {
                                    device.Attributes.PTZSupport.Support[channel].Group = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "DigitalZoom")
                                {
                                    device.Attributes.PTZSupport.Support[channel].DigitalZoom = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Trace")
                                {
                                    device.Attributes.PTZSupport.Support[channel].Trace = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "AutoRun")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AutoRun = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Home")
                                {
                                    device.Attributes.PTZSupport.Support[channel].Home = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Tour")
                                {
                                    device.Attributes.PTZSupport.Support[channel].Tour = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "PresetRename")
                                {
                                    device.Attributes.PTZSupport.Support[channel].PresetRename = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "PTZLimit")
                                {
                                    device.Attributes.PTZSupport.Support[channel].PTZLimit = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "AreaZoom")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AreaZoom = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Azimuth")
                                {
                                    device.Attributes.PTZSupport.Support[channel].Azimuth = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "ProfileBasedDigitalPTZ")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ProfileBasedDigitalPTZ = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "DigitalAutoTracking")
                                {
                                    device.Attributes.PTZSupport.Support[channel].DigitalAutoTracking = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "DigitalPTZ")
                                {
                                    device.Attributes.PTZSupport.Support[channel].DigitalPTZ = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "ExternalPTZ")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ExternalPTZ = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "RealPTZ")
                                {
                                    device.Attributes.PTZSupport.Support[channel].RealPTZ = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "ZoomOnly")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ZoomOnly = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "PanTiltOnly")
                                {
                                    device.Attributes.PTZSupport.Support[channel].PanTiltOnly = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "PanZeroPosition")
                                {
                                    device.Attributes.PTZSupport.Support[channel].PanZeroPosition = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "SmartZoom")
                                {
                                    device.Attributes.PTZSupport.Support[channel].SmartZoom = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "PTCorrection")
                                {
                                    device.Attributes.PTZSupport.Support[channel].PTCorrection = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "AIAutoTracking")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AIAutoTracking = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "GlobalPTZMode")
                                {
                                    device.Attributes.PTZSupport.Support[channel].GlobalPTZMode = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "PresetImageConfig")
                                {
                                    device.Attributes.PTZSupport.Support[channel].PresetImageConfig = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "PresetVideoAnalysis")
                                {
                                    device.Attributes.PTZSupport.Support[channel].PresetVideoAnalysis = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Query.Pan")
                                {
                                    // Names containing a dot, such as "Query.Pan", map to
                                    // properties named without the dot; the incoming string must
                                    // match exactly, dot included.
                                    device.Attributes.PTZSupport.Support[channel].QueryPan = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Query.Tilt")
                                {
                                    device.Attributes.PTZSupport.Support[channel].QueryTilt = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Query.Zoom")
                                {
                                    device.Attributes.PTZSupport.Support[channel].QueryZoom = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Query.Focus")
                                {
                                    device.Attributes.PTZSupport.Support[channel].QueryFocus = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Query.Iris")
                                {
                                    device.Attributes.PTZSupport.Support[channel].QueryIris = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Absolute.Pan")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AbsolutePan = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Absolute.Tilt")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AbsoluteTilt = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Absolute.Zoom")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AbsoluteZoom = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Absolute.Focus")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AbsoluteFocus = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Absolute.Iris")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AbsoluteIris = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Absolute.PanSpeed")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AbsolutePanSpeed = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Absolute.TiltSpeed")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AbsoluteTiltSpeed = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Absolute.ZoomSpeed")
                                {
                                    device.Attributes.PTZSupport.Support[channel].AbsoluteZoomSpeed = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Continuous.Pan")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ContinuousPan = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Continuous.Tilt")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ContinuousTilt = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Continuous.Zoom")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ContinuousZoom = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Continuous.Focus")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ContinuousFocus = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Continuous.Iris")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ContinuousIris = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Continuous.PanSpeed")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ContinuousPanSpeed = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Continuous.TiltSpeed")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ContinuousTiltSpeed = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "Continuous.ZoomSpeed")
                                {
                                    device.Attributes.PTZSupport.Support[channel].ContinuousZoomSpeed = Convert.ToBoolean(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "AuxCommands")
                                {
                                    // Unlike the other entries, AuxCommands packs several command
                                    // names into one value string, each tested by substring;
                                    // result collects whether auxiliary commands count as usable
                                    // and ends up in AuxCmmandUse.
                                    bool result = false;
                                    // Contains is an ordinal, case-sensitive substring test, so
                                    // the separator between names does not matter:
                                    // "HeaterOn,WiperOn" and "HeaterOn WiperOn" both match here.
                                    if (attr.Attribute("value").Value.ToString().Contains("HeaterOn"))
                                    {
                                        device.Attributes.PTZSupport.Support[channel].HeaterOn = true;
                                        // HeaterOff has not yet been set for this element, so this
                                        // reads the value it held before, from an earlier
                                        // AuxCommands element or an earlier call; null counts as
                                        // false.
                                        result = device.Attributes.PTZSupport.Support[channel].HeaterOff ?? false;
                                    }
                                    else
                                    {
                                        // An absent command becomes null rather than false, so the
                                        // property distinguishes a command that was not listed
                                        // from one explicitly off.
                                        device.Attributes.PTZSupport.Support[channel].HeaterOn = null;
                                    }

                                    if (attr.Attribute("value").Value.ToString().Contains("HeaterOff"))
                                    {
                                        device.Attributes.PTZSupport.Support[channel].HeaterOff = true;
                                        // HeaterOn was just assigned above, so this step yields
                                        // true only when both names appear. For example,
                                        // "HeaterOn,HeaterOff" gives true, while "HeaterOff" alone
                                        // leaves HeaterOn null and result false.
                                        result = device.Attributes.PTZSupport.Support[channel].HeaterOn ?? false;
                                    }
                                    else
                                    {
                                        device.Attributes.PTZSupport.Support[channel].HeaterOff = null;
                                    }

                                    if (attr.Attribute("value").Value.ToString().Contains("WiperOn"))
                                    {
                                        device.Attributes.PTZSupport.Support[channel].WiperOn = true;
                                        // Each of the remaining commands makes result true on its
                                        // own, so any one of WiperOn, FanOn, VibrationOn or
                                        // SpinningDryOn sets AuxCmmandUse whatever the heater
                                        // steps produced; for example, "HeaterOn,FanOn" ends true.
                                        result = true;
                                    }
                                    else
                                    {
                                        device.Attributes.PTZSupport.Support[channel].WiperOn = null;
                                    }

                                    if (attr.Attribute("value").Value.ToString().Contains("FanOn"))
                                    {
                                        device.Attributes.PTZSupport.Support[channel].FanOn = true;
                                        result = true;
                                    }
                                    else
                                    {
                                        device.Attributes.PTZSupport.Support[channel].FanOn = null;
                                    }

                                    if (attr.Attribute("value").Value.ToString().Contains("VibrationOn"))
                                    {
                                        device.Attributes.PTZSupport.Support[channel].VibrationOn = true;
                                        result = true;
                                    }
                                    else
                                    {
                                        device.Attributes.PTZSupport.Support[channel].VibrationOn = null;
                                    }

                                    if (attr.Attribute("value").Value.ToString().Contains("SpinningDryOn"))
                                    {
                                        device.Attributes.PTZSupport.Support[channel].SpinningDryOn = true;
                                        result = true;
                                    }
                                    else
                                    {
                                        device.Attributes.PTZSupport.Support[channel].SpinningDryOn = null;
                                    }

                                    // Assigned after all six checks so it reflects the last one
                                    // that changed result; a value naming none of the commands
                                    // stores false.
                                    device.Attributes.PTZSupport.Support[channel].AuxCmmandUse = result;
                                }

                            }
                        }
                    }
                }

                // Removes entries whose keys exceed the last channel number read, such as ones
                // left by an earlier call. Example: keys 0–4 (Count 5) with last channel 1 gives 5
                // > 2, so keys 2 to 5 are removed and 0 and 1 remain. The test compares against
                // Count, so with keys 1–4 and last channel 3 it gives 4 > 4, which is false, and
                // key 4 stays.
                if (device.Attributes.PTZSupport.Support.Count > channel + 1)
                {
                    // Count is captured before the loop because each Remove shrinks the
                    // dictionary, and the loop bound must stay the original size.
                    int count = device.Attributes.PTZSupport.Support.Count;
                    // The inclusive bound also tries the key equal to count; removing a key that
                    // is absent just returns false, so gaps among the keys cause no error.
                    for (int i = channel + 1; i <= count; i++)
                    {
                        device.Attributes.PTZSupport.Support.Remove(i);
                    }
                }
            }
            catch (Exception e)
            {
                // The catch absorbs every exception, so callers see a normal return with entries
                // filled up to the failure and the trimming step skipped. The stack trace is built
                // with file information to read the line number of the throwing frame, which is 0
                // when no debug symbols are available; the value stays in a local.
                StackTrace st = new StackTrace(e, true);
                StackFrame frame = st.GetFrame(0);
                var line = frame.GetFileLineNumber();
            }

        }

        /// <summary>
        /// Follows the same walk as GetPTZSupport but fills device.Attributes.Image.Limit with
        /// integer limits per channel for nine recognized names, such as MaxPrivacyMask and
        /// MaxIRZoneCount; unrecognized names are skipped.
        /// </summary>
        private void GetImageLimit(XElement element)
        {
            try
            {
                // Holds the last parsed channel number for the trim below; it is 0 when no channel
                // was read or the last number failed to parse.
                int channel = 0;
                foreach (var channeltest in element.Elements())
                {
                    if (channeltest.Name.LocalName == "channel")
                    {
                        // Same rules as in GetPTZSupport: a missing "number" throws into the
                        // catch, and a non-numeric one skips the channel and resets channel to 0.
                        if (int.TryParse(channeltest.Attribute("number").Value, out channel))
                        {
                            // An existing ImageLimit is reused, so limits absent from this XML
                            // keep their earlier values.
                            if (!(device.Attributes.Image.Limit.ContainsKey(channel)))
                            {
                                device.Attributes.Image.Limit.Add(channel, new Common.Attribute.AttributesImageGroup.ImageLimit());
                            }

                            // Children need "name" and "value" attributes; a missing name throws
                            // and ends the walk for all later channels.
                            foreach (var attr in channeltest.Elements())
                            {
                                if (attr.Attribute("name").Value == "MaxSmartCodecArea")
                                {
                                    // Convert.ToInt32 parses using the current culture and throws
                                    // FormatException for non-integer text such as "2.5", or
                                    // OverflowException beyond the int range; either aborts the
                                    // rest of the parse.
                                    device.Attributes.Image.Limit[channel].MaxSmartCodecArea = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "MaxPrivacyMask")
                                {
                                    device.Attributes.Image.Limit[channel].MaxPrivacyMask = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "MaxOSDTitles")
                                {
                                    device.Attributes.Image.Limit[channel].MaxOSDTitles = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "MaxOSDDates")
                                {
                                    device.Attributes.Image.Limit[channel].MaxOSDDates = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "ViewModes")
                                {
                                    // ViewModes is stored as the raw integer the device sends; no
                                    // interpretation of it happens here.
                                    device.Attributes.Image.Limit[channel].ViewModes = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "MaxIRZoneCountInCeilingMode")
                                {
                                    device.Attributes.Image.Limit[channel].MaxIRZoneCountInCeilingMode = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "MaxIRZoneCountInWallMode")
                                {
                                    device.Attributes.Image.Limit[channel].MaxIRZoneCountInWallMode = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "MaxFocusPreset")
                                {
                                    device.Attributes.Image.Limit[channel].MaxFocusPreset = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                                else if (attr.Attribute("name").Value == "MaxIRZoneCount")
                                {
                                    device.Attributes.Image.Limit[channel].MaxIRZoneCount = Convert.ToInt32(attr.Attribute("value").Value);
                                }
                            }
                        }
                    }
                }

                // Same trimming rule as GetPTZSupport. For example, keys 0–3 (Count 4) with last
                // channel 0 gives 4 > 1, so keys 1 to 4 are removed and only key 0 remains.
                if (device.Attributes.Image.Limit.Count > channel + 1)
                {
                    int count = device.Attributes.Image.Limit.Count;
                    // The bound is the count captured before any removal; Remove ignores keys that
                    // are absent.
                    for (int i = channel + 1; i <= count; i++)
                    {
                        device.Attributes.Image.Limit.Remove(i);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends parsing silently, leaving earlier channels filled and
                // skipping the trim; the line number of the throwing frame is only read into a
                // local.
                StackTrace st = new StackTrace(e, true);
                StackFrame frame = st.GetFrame(0);
                var line = frame.GetFileLineNumber();
            }
        }
    }
}
