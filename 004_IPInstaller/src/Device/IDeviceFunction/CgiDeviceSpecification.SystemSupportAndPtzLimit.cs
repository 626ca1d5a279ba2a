/*
 * Reads capability XML returned by a device's CGI interface and copies it into the shared device
 * attribute model. GetSystemSupport walks channel elements to record per-channel auxiliary
 * commands, and reads named elements as boolean support flags. GetPTZLimit fills per-channel PTZ
 * numeric limits, and GetPowerMode and GetUsbConfig read the set section of their responses. All
 * four write into the device field rather than returning values. GetSystemSupport and GetPTZLimit
 * both work on the same PTZSupport.Limit dictionary keyed by channel number. Each method catches
 * its own exceptions, so a malformed element ends that method's parsing while everything written
 * before it stays in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// Expects each child to be either a channel element with a number attribute or a flat
        /// element with name and value attributes. Channel children update AuxCommands for that
        /// channel, and named children each set one System.Support boolean. Children are handled in
        /// document order, and any exception ends the loop, so later children are not applied.
        /// </summary>
        private void GetSystemSupport(XElement element)
        {
            try
            {
                // TryParse writes this even when it fails, setting it to 0, but in that case the
                // channel branch is skipped.
                int channel = 0;
                foreach (XElement item in element.Elements())
                {
                    // Only elements whose local name is channel and whose number parses as an
                    // integer enter this branch. A channel element without a number attribute
                    // throws from Value, which ends the whole method through the catch.
                    if (item.Name.LocalName == "channel"
                        && System.Int32.TryParse(item.Attribute("number").Value, out channel))
                    {
                        // The AuxCommands entry for a channel is created once and then reused, so
                        // later calls overwrite its flags rather than replacing the object.
                        if (!device.Attributes.System.Support.AuxCommands.ContainsKey(channel))
                        {
                            device.Attributes.System.Support.AuxCommands.Add(channel, new IP_Installer.Common.Attribute.AttributesSystemGroup.AuxCommands());
                        }

                        foreach (XElement element2 in item.Elements())
                        {
                            // Every child of a channel must have a name attribute or the lookup
                            // throws. Only the child named AuxCommands is read; the others are
                            // ignored.
                            if (element2.Attribute("name").Value == "AuxCommands")
                            {

                                string AuxCommands_value = element2.Attribute("value").Value.ToString();

                                // An empty value leaves the channel's existing flags and
                                // UseAttribute untouched.
                                if (!String.IsNullOrEmpty(AuxCommands_value))
                                {
                                    // result decides UseAttribute. Commands are found by substring
                                    // match, and a command that is absent is set to null rather
                                    // than false. For a new entry, HeaterOn,HeaterOff gives true,
                                    // because the HeaterOff step reads HeaterOn, which was just
                                    // set to true. HeaterOff alone gives false, because HeaterOn
                                    // was just nulled. HeaterOn alone takes HeaterOff as it stood
                                    // before this call, which is false on a new entry.
                                    bool result = false;

                                    if (AuxCommands_value.Contains("HeaterOn"))
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].HeaterOn = true;
                                        // HeaterOff has not been updated yet at this point, so
                                        // this reads the value left by an earlier call, or null on
                                        // a fresh entry.
                                        result = ((device.Attributes.System.Support.AuxCommands[channel].HeaterOff == null) ? false : (bool)device.Attributes.System.Support.AuxCommands[channel].HeaterOff);
                                    }
                                    else
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].HeaterOn = null;
                                    }

                                    if (AuxCommands_value.Contains("HeaterOff"))
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].HeaterOff = true;
                                        // HeaterOn has already been set or nulled above, so this
                                        // reads its current value and overwrites whatever the
                                        // HeaterOn step put in result.
                                        result = (device.Attributes.System.Support.AuxCommands[channel].HeaterOn == null) ? false : (bool)device.Attributes.System.Support.AuxCommands[channel].HeaterOn;
                                    }
                                    else
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].HeaterOff = null;
                                    }

                                    if (AuxCommands_value.Contains("WiperOn"))
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].WiperOn = true;
                                        // Wiper, fan, vibration and spinning-dry each set result
                                        // to true, and nothing after them resets it. The heater
                                        // logic above therefore only decides UseAttribute when
                                        // none of these four is listed.
                                        result = true;
                                    }
                                    else
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].WiperOn = null;
                                    }

                                    if (AuxCommands_value.Contains("FanOn"))
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].FanOn = true;
                                        result = true;
                                    }
                                    else
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].FanOn = null;
                                    }

                                    if (AuxCommands_value.Contains("VibrationOn"))
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].VibrationOn = true;
                                        result = true;
                                    }
                                    else
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].VibrationOn = null;
                                    }

                                    if (AuxCommands_value.Contains("SpinningDryOn"))
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].SpinningDryOn = true;
                                        result = true;
                                    }
                                    else
                                    {
                                        device.Attributes.System.Support.AuxCommands[channel].SpinningDryOn = null;
                                    }
                                    device.Attributes.System.Support.AuxCommands[channel].UseAttribute = result;
                                }
                            }
                        }
                        // This touches PTZSupport.Limit, the dictionary GetPTZLimit fills, and
                        // runs once per parsed channel element using that element's number.
                        // Removal only starts when the dictionary holds more than channel+1
                        // entries.
                        if(device.Attributes.PTZSupport.Limit.Count > channel+1)
                        {
                            for(int i = channel + 1; i <= device.Attributes.PTZSupport.Limit.Count; i++)
                            {
                                device.Attributes.PTZSupport.Limit.Remove(i);
                            }
                        }
                        
                    }

                    // Named flags are matched in a single else-if chain, so each element sets at
                    // most one property, and unknown names are ignored. Elements without a name
                    // attribute, including channel elements that lack one, pass through without
                    // effect.
                    if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "GlobalConfiguration")
                    {
                        // Boolean.Parse accepts only true or false, ignoring case and surrounding
                        // whitespace. Any other text, or a missing value attribute, throws and
                        // skips every remaining child.
                        device.Attributes.System.Support.GlobalConfiguration = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "RS422")
                    {
                        device.Attributes.System.Support.RS422 = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "ConfigRestore")
                    {
                        device.Attributes.System.Support.ConfigRestore = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "ConfigBackup")
                    {
                        device.Attributes.System.Support.ConfigBackup = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "FWUpdate")
                    {
                        device.Attributes.System.Support.FWUpdate = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "Shutdown")
                    {
                        device.Attributes.System.Support.Shutdown = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "Restart")
                    {
                        device.Attributes.System.Support.Restart = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "GPS")
                    {
                        device.Attributes.System.Support.GPS = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "AutoBackup")
                    {
                        device.Attributes.System.Support.AutoBackup = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "DigitalSignage")
                    {
                        device.Attributes.System.Support.DigitalSignage = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "OpenSDK")
                    {
                        device.Attributes.System.Support.OpenSDK = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "FreeStyleSplitMode")
                    {
                        device.Attributes.System.Support.FreeStyleSplitMode = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "SDCardEncryption")
                    {
                        device.Attributes.System.Support.SDCardEncryption = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "FullDuplex")
                    {
                        device.Attributes.System.Support.FullDuplex = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "OneOpenAppPerChannel")
                    {
                        device.Attributes.System.Support.OneOpenAppPerChannel = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "SupportChannelExpansionFeature")
                    {
                        device.Attributes.System.Support.SupportChannelExpansionFeature = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "LogServer")
                    {
                        device.Attributes.System.Support.LogServer = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "AIFeatures")
                    {
                        device.Attributes.System.Support.AIFeatures = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "AIEngine")
                    {
                        device.Attributes.System.Support.AIEngine = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "Stratocast")
                    {
                        device.Attributes.System.Support.Stratocast = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "HybridThermal")
                    {
                        device.Attributes.System.Support.HybridThermal = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "ManufacturerChange")
                    {
                        device.Attributes.System.Support.ManufacturerChange = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "VirtualCropChannel")
                    {
                        device.Attributes.System.Support.VirtualCropChannel = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "MultiLanguageEventSchema")
                    {
                        device.Attributes.System.Support.MultiLanguageEventSchema = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "LiveEventDisplay")
                    {
                        device.Attributes.System.Support.LiveEventDisplay = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                    else if (item.Attribute("name") != null
                        && item.Attribute("name").Value == "PowerMode")
                    {
                        // This is only the support flag; the list of available modes is filled
                        // separately by GetPowerMode into SystemAttributes.
                        device.Attributes.System.Support.PowerMode = System.Boolean.Parse(item.Attribute("value").Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed without rethrowing, so flags assigned before the
                // failing element keep their new values.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
                System.Diagnostics.StackFrame frames = st.GetFrame(0);
                var lineNumber = frames.GetFileLineNumber();
            }
        }

        /// <summary>
        /// Looks for direct children named set, and within them entries named Mode, collecting the
        /// value of each entry element found under Mode's children in document order. ns is taken
        /// from the root, so the entry name matches when the response uses a default namespace.
        /// </summary>
        private void GetPowerMode(XElement rootElement)
        {
            XNamespace ns = rootElement.Name.Namespace;

            try
            {
                foreach (XElement element in rootElement.Elements())
                {
                    // Every direct child must carry a name attribute; a child without one throws
                    // and ends the method through the catch.
                    if (element.Attribute("name").Value.Equals("set"))
                    {
                        foreach (XElement entry in element.Elements())
                        {
                            if (entry.Attribute("name").Value.Equals("Mode"))
                            {
                                // Descendants is taken from Mode's child elements rather than from
                                // Mode itself. Entry elements that sit directly under Mode are
                                // therefore not collected; only those nested one level or more
                                // below its children are.
                                var modeList = entry.Elements().Descendants(ns + "entry");
                                // The list is cleared before it is filled, so a repeated call
                                // replaces the list instead of appending to it. A second Mode
                                // entry in the same response replaces the first one's list.
                                device.SystemAttributes.PowerMode.ModeList.Clear();

                                foreach (var mode in modeList)
                                {
                                    // Each collected entry needs a value attribute. A missing one
                                    // throws after the clear, leaving the list only partly filled.
                                    device.SystemAttributes.PowerMode.ModeList.Add(mode.Attribute("value").Value);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Marks USB configuration as usable when an Enable entry under a set element has a request
        /// attribute that parses to true.
        /// </summary>
        private void GetUsbConfig(XElement rootElement)
        {
            XNamespace ns = rootElement.Name.Namespace;

            try
            {
                foreach (XElement element in rootElement.Elements())
                {
                    if (element.Attribute("name").Value.Equals("set"))
                    {
                        foreach (XElement entry in element.Elements())
                        {
                            if (entry.Attribute("name").Value == "Enable")
                            {
                                // Only a true request sets the flag; false leaves UseAttribute as
                                // it was, so this method never clears it. A request that is
                                // neither true nor false throws, and the exception is caught and
                                // logged.
                                if(Boolean.Parse(entry.Attribute("request").Value.ToString()))
                                    device.SystemAttributes.UsbConfig.UseAttribute = true;
                            }        
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine($"[{nameof(GetUsbConfig)}]" + ex);
            }
        }

        /// <summary>
        /// Builds one PTZLImit per channel element from name/value children, parsing six named
        /// limits as integers. Entries are created the first time a channel is seen, unknown names
        /// are ignored, and a limit absent from the response keeps its earlier value.
        /// </summary>
        private void GetPTZLimit(XElement element)
        {
            try
            {
                // After the loop this holds the number from the last channel element tried. It is
                // 0 if that number failed to parse or if no channel element was found, and the
                // removal step below is based on it.
                int channel = 0;
                foreach (XElement item in element.Elements())
                {
                    if (item.Name.LocalName == "channel"
                        && System.Int32.TryParse(item.Attribute("number").Value, out channel))
                    {
                        if (!device.Attributes.PTZSupport.Limit.ContainsKey(channel))
                        {
                            device.Attributes.PTZSupport.Limit.Add(channel, new IP_Installer.Common.Attribute.AttributesPTZSupportGroup.PTZLImit());
                        }

                        foreach (XElement element2 in item.Elements())
                        {
                            // Each child needs a name attribute. Int32.Parse throws on a
                            // non-integer or out-of-range value, which ends the method with later
                            // channels unparsed.
                            if (element2.Attribute("name").Value == "MaxPreset")
                            {
                                device.Attributes.PTZSupport.Limit[channel].MaxPreset = System.Int32.Parse(element2.Attribute("value").Value);
                            }
                            else if (element2.Attribute("name").Value == "MaxGroupCount")
                            {
                                device.Attributes.PTZSupport.Limit[channel].MaxGroupCount = System.Int32.Parse(element2.Attribute("value").Value);
                            }
                            else if (element2.Attribute("name").Value == "MaxTourCount")
                            {
                                device.Attributes.PTZSupport.Limit[channel].MaxTourCount = System.Int32.Parse(element2.Attribute("value").Value);
                            }
                            else if (element2.Attribute("name").Value == "MaxTraceCount")
                            {
                                device.Attributes.PTZSupport.Limit[channel].MaxTraceCount = System.Int32.Parse(element2.Attribute("value").Value);
                            }
                            else if (element2.Attribute("name").Value == "MaxPresetCountPerGroup")
                            {
                                device.Attributes.PTZSupport.Limit[channel].MaxPresetCountPerGroup = System.Int32.Parse(element2.Attribute("value").Value);
                            }
                            else if (element2.Attribute("name").Value == "MaxGroupCountPerTour")
                            {
                                device.Attributes.PTZSupport.Limit[channel].MaxGroupCountPerTour = System.Int32.Parse(element2.Attribute("value").Value);
                            }
                        }
                    }
                }
                // Removal only begins when the dictionary holds more than channel+1 entries. For
                // example, with 1 as the last channel and 4 entries, 4 > 2, so the loop starts at
                // key 2.
                if (device.Attributes.PTZSupport.Limit.Count > channel + 1)
                {
                    for (int i = channel + 1; i <= device.Attributes.PTZSupport.Limit.Count; i++)
                    {
                        device.Attributes.PTZSupport.Limit.Remove(i);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in GetSystemSupport, the exception is swallowed, so limits parsed before the
                // failure are kept.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);
                System.Diagnostics.StackFrame frames = st.GetFrame(0);
                var lineNumber = frames.GetFileLineNumber();
            }
           
        }
    }
}
