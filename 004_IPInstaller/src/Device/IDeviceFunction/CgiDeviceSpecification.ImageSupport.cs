/*
 * Reads two XML capability descriptions of a camera and stores what they contain on the shared
 * device object. GetImageSupport walks per-channel feature flags and fills
 * device.Attributes.Image.Support, a dictionary keyed by channel number. It then drops channel
 * keys above the last channel it read. GetImageAttributeCamera reads a "view" group and a "set"
 * group and fills the option lists and min/max ranges in device.ImageAttributes. The first method
 * absorbs any exception and keeps whatever it assigned before the failure, while the second lets
 * exceptions reach its caller.
 */
using Common;
using Common.Process;
using IP_Installer.Device.IDeviceFunction.Cgi;
using IP_Installer.Device.IDeviceFunction.Cgi.CgiGlobal;
using IP_Installer.Device.IDeviceFunction.Responses.Common;
using IP_Installer.Device.IDeviceFunction.Responses.Network;
using IP_Installer.Device.IDeviceFunction.Responses.System;
using IP_Installer.Device.IDeviceFunction.SetRequest;
using IP_Installer.Device.IDeviceFunction.SetRequest.SetUser;
using IP_Installer.Properties;
using IP_Installer.Static;
using IP_Installer.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Xml.Linq;
using static IP_Installer.Common.Attribute.AttributesImageGroup;

namespace IP_Installer.Device.IDeviceFunction
{
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// Fills one ImageSupport record for each direct child named "channel" whose "number"
        /// attribute parses as an int. Each nested element is matched by its "name" attribute, and
        /// its "value" attribute is parsed into the property of the same meaning. Names not in the
        /// chain are skipped. Afterwards, keys above the last channel number read are removed from
        /// the dictionary.
        /// </summary>
        private void GetImageSupport(XElement element)
        {
            // Any exception ends the whole parse, such as a missing "name", "number" or "value"
            // attribute, or a value rejected by Boolean.Parse or Int32.Parse. Properties already
            // assigned keep their new values, later entries and channels are not read, and the
            // trimming step after the loop is skipped.
            try
            {
                // Declared outside the loop because the trimming step uses it as the highest
                // channel to keep. TryParse writes 0 when it fails, so a last "channel" element
                // with a non-numeric number leaves 0 here.
                int channel = 0;
                // Only direct children are examined. Comparing LocalName ignores the XML
                // namespace, so a namespaced "channel" element still matches.
                foreach (XElement view in element.Elements())
                {
                    // The && short-circuits, so "number" is read only on channel elements. A
                    // channel element without that attribute throws NullReferenceException, which
                    // the catch below absorbs.
                    if (view.Name.LocalName == "channel" && int.TryParse(view.Attribute("number").Value, out channel))
                    {
                        // An existing record is reused rather than replaced. Properties that this
                        // response does not mention therefore keep the values an earlier call
                        // stored for the same channel.
                        if (!device.Attributes.Image.Support.ContainsKey(channel))
                        {
                            device.Attributes.Image.Support.Add(channel, new ImageSupport());
                        }
                        // Every child of a channel is expected to have a "name" attribute; one
                        // without it throws before any name is compared. The if/else chain picks
                        // at most one property per entry.
                        foreach (XElement entry in view.Elements())
                        {
                            // Names are compared with case-sensitive ordinal equality, so "defog"
                            // would not match. Boolean.Parse accepts "true" or "false" in any
                            // letter case, with surrounding white space allowed. It throws
                            // FormatException on values such as "1" or "yes".
                            if (entry.Attribute("name").Value == "Defog")
                            {
                                // Each assignment indexes the dictionary again; the key is
                                // guaranteed present by the add above.
                                device.Attributes.Image.Support[channel].Defog = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ProfileBasedDewarpedView")
                            {
                                device.Attributes.Image.Support[channel].ProfileBasedDewarpedView = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "MultiImager")
                            {
                                device.Attributes.Image.Support[channel].MultiImager = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Gamma")
                            {
                                device.Attributes.Image.Support[channel].Gamma = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Saturation")
                            {
                                device.Attributes.Image.Support[channel].Saturation = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Sharpness")
                            {
                                device.Attributes.Image.Support[channel].Sharpness = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Brightness")
                            {
                                device.Attributes.Image.Support[channel].Brightness = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ResetFocus")
                            {
                                device.Attributes.Image.Support[channel].ResetFocus = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "SimpleFocus")
                            {
                                device.Attributes.Image.Support[channel].SimpleFocus = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "FocusAdjust")
                            {
                                device.Attributes.Image.Support[channel].FocusAdjust = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ZoomAdjust")
                            {
                                device.Attributes.Image.Support[channel].ZoomAdjust = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "IRLED")
                            {
                                device.Attributes.Image.Support[channel].IRLED = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ZoneBasedIRLED")
                            {
                                device.Attributes.Image.Support[channel].ZoneBasedIRLED = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "DIS")
                            {
                                device.Attributes.Image.Support[channel].DIS = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "P_Iris")
                            {
                                device.Attributes.Image.Support[channel].P_Iris = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "DayNight")
                            {
                                device.Attributes.Image.Support[channel].DayNight = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "FisheyeLens")
                            {
                                device.Attributes.Image.Support[channel].FisheyeLens = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "DewarpedView")
                            {
                                device.Attributes.Image.Support[channel].DewarpedView = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ThermalFeatures")
                            {
                                device.Attributes.Image.Support[channel].ThermalFeatures = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "PTRZ")
                            {
                                device.Attributes.Image.Support[channel].PTRZ = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ViewModes.QuadView.PTZ" || entry.Attribute("name").Value == "ViewModes.QuadView.#.PTZ")
                            {
                                device.Attributes.Image.Support[channel].ViewModesQuadViewPTZ = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ViewModes.QuadView.SubViews")
                            {
                                // This is the one integer field in the chain. Int32.Parse turns
                                // "4" into 4, and throws on an empty or non-integer string or on
                                // one outside the Int32 range.
                                device.Attributes.Image.Support[channel].ViewModesQuadViewSubViews = Int32.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ViewModes.DoublePanorama.PTZ")
                            {
                                device.Attributes.Image.Support[channel].ViewModesDoublePanoramaPTZ = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ViewModes.Panorama.PTZ")
                            {
                                device.Attributes.Image.Support[channel].ViewModesPanoramaPTZ = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ViewModes.Overview.PTZ")
                            {
                                device.Attributes.Image.Support[channel].ViewModesOverviewPTZ = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "NormalizedOSDRange")
                            {
                                device.Attributes.Image.Support[channel].NormalizedOSDRange = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "AutoImageAlignmentSupport")
                            {
                                device.Attributes.Image.Support[channel].AutoImageAlignmentSupport = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ImageSettings")
                            {
                                device.Attributes.Image.Support[channel].ImageSettings = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Iris")
                            {
                                device.Attributes.Image.Support[channel].Iris = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Iris_Fno")
                            {
                                device.Attributes.Image.Support[channel].Iris_Fno = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "LDC")
                            {
                                device.Attributes.Image.Support[channel].LDC = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Crop")
                            {
                                device.Attributes.Image.Support[channel].Crop = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "DynamicArea")
                            {
                                device.Attributes.Image.Support[channel].DynamicArea = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "AutoFocus")
                            {
                                device.Attributes.Image.Support[channel].AutoFocus = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "DirectionIndicator")
                            {
                                device.Attributes.Image.Support[channel].DirectionIndicator = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "OSDArrow")
                            {
                                device.Attributes.Image.Support[channel].OSDArrow = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Contrast")
                            {
                                device.Attributes.Image.Support[channel].Contrast = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "WhiteBalance")
                            {
                                device.Attributes.Image.Support[channel].WhiteBalance = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "BackLight")
                            {
                                // The value is kept as strings rather than parsed. "A,B,C" becomes
                                // three items, and an empty value becomes a list holding one empty
                                // string. Spaces after commas stay in the items because Split does
                                // not trim.
                                string[] backLights = entry.Attribute("value").Value.ToString().Split(',');
                                // A new list replaces any earlier BackLight list on this channel
                                // rather than being merged with it.
                                device.Attributes.Image.Support[channel].BackLight = backLights.ToList();
                            }
                            else if (entry.Attribute("name").Value == "DayNightSwitchThresholdAdjust")
                            {
                                device.Attributes.Image.Support[channel].DayNightSwitchThresholdAdjust = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "XCE")
                            {
                                device.Attributes.Image.Support[channel].XCE = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "FocusContinuousAdjust")
                            {
                                device.Attributes.Image.Support[channel].FocusContinuousAdjust = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ZoomContinuousAdjust")
                            {
                                device.Attributes.Image.Support[channel].ZoomContinuousAdjust = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "AntiFlicker")
                            {
                                device.Attributes.Image.Support[channel].AntiFlicker = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "AGC")
                            {
                                device.Attributes.Image.Support[channel].AGC = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ShutterControl")
                            {
                                device.Attributes.Image.Support[channel].ShutterControl = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "ThermalVariationSensitivity")
                            {
                                device.Attributes.Image.Support[channel].ThermalVariationSensitivity = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "FocusPreset")
                            {
                                device.Attributes.Image.Support[channel].FocusPreset = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "HorizontalFlip")
                            {
                                device.Attributes.Image.Support[channel].HorizontalFlip = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "VerticalFlip")
                            {
                                device.Attributes.Image.Support[channel].VerticalFlip = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "Rotate")
                            {
                                // Unlike the other flags, Rotate is not parsed as a Boolean. Any
                                // non-empty value, even "false", sets it true, and only an empty
                                // value sets it false.
                                device.Attributes.Image.Support[channel].Rotate = !String.IsNullOrEmpty(entry.Attribute("value").Value.ToString());
                            }
                            else if (entry.Attribute("name").Value == "UnifiedFlip")
                            {
                                device.Attributes.Image.Support[channel].UnifiedFlip = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "RotateAndLDCIncompatible")
                            {
                                device.Attributes.Image.Support[channel].RotateAndLDCIncompatible = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "RotateAndVideoOutIncompatible")
                            {
                                device.Attributes.Image.Support[channel].RotateAndVideoOutIncompatible = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "PrivacyIndexReorder")
                            {
                                device.Attributes.Image.Support[channel].PrivacyIndexReorder = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "SSNRMode")
                            {
                                // Split the same way as BackLight: "a,b" becomes two items, "a"
                                // and "b", replacing the earlier list for the channel.
                                string[] ssnrModes = entry.Attribute("value").Value.ToString().Split(',');
                                device.Attributes.Image.Support[channel].SsnrMode = ssnrModes.ToList();
                            }
                            else if (entry.Attribute("name").Value == "SSNR2DLevel")
                            {
                                device.Attributes.Image.Support[channel].SSNR2DLevel = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "SSNR3DLevel")
                            {
                                device.Attributes.Image.Support[channel].SSNR3DLevel = Boolean.Parse(entry.Attribute("value").Value);
                            }
                            else if (entry.Attribute("name").Value == "WDRAndDefogIncompatible")
                            {
                                device.Attributes.Image.Support[channel].WDRAndDefogIncompatible = Boolean.Parse(entry.Attribute("value").Value);
                            }
                        }
                    }
                }
                // Removes keys above the last channel number read, which can remain from an
                // earlier, larger response. Example: the dictionary holds keys 0 to 3 (Count 4)
                // and the last channel read is 1, so 4 > 2 and the loop below runs. When the last
                // channel read is 3, 4 > 4 fails and nothing is removed.
                if (device.Attributes.Image.Support.Count > channel + 1)
                {
                    // Count is read again on every pass and shrinks with each successful Remove.
                    // Tracing the example: ch=2 is removed (Count 3), ch=3 is removed (Count 2),
                    // and ch=4 exceeds 2, ending the loop with keys 0 and 1 left.
                    for (int ch = channel + 1; ch <= device.Attributes.Image.Support.Count; ch++)
                    {
                        // Dictionary.Remove returns false instead of throwing when the key is
                        // absent, so a gap in the numbering does not stop the loop.
                        device.Attributes.Image.Support.Remove(ch);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only turned into a line number of its first stack frame, and
                // the result is discarded. Nothing is logged or rethrown, and the method returns
                // normally with whatever was assigned so far.
                new System.Diagnostics.StackTrace(ex, true).GetFrame(0).GetFileLineNumber();
            }
        }
        /// <summary>
        /// Reads a capability element whose children are grouped by a "name" attribute of "view" or
        /// "set", and stores the selectable options into device.ImageAttributes. The view group
        /// supplies the channel list for the BackLight, Exposure and DayAndNight groups. The set
        /// group supplies mode lists and min/max ranges. There is no try/catch, so a missing
        /// attribute or an unparseable number reaches the caller, with earlier assignments left in
        /// place.
        /// </summary>
        private void GetImageAttributeCamera(XElement element)
        {
            // These three groups are marked as in use before anything is read. They stay marked
            // even when the element has no "view" or "set" child.
            device.ImageAttributes.BackLight.UseAttribute = true;
            device.ImageAttributes.Exposure.UseAttribute = true;
            device.ImageAttributes.DayAndNight.UseAttribute = true;
            // Option values are looked up as "entry", "int" and "bool" elements in the root's
            // namespace. When the root has no namespace, s is XNamespace.None and the names match
            // unqualified elements only.
            XNamespace s = element.Name.Namespace;
            // Every child needs a "name" attribute; one without it throws NullReferenceException.
            // Children named anything other than "view" or "set" fall through both branches
            // untouched.
            foreach (XElement item in element.Elements())
            {
                // Equals here is ordinal and case-sensitive, so "View" would be ignored.
                if (item.Attribute("name").Value.Equals("view"))
                {
                    foreach (XElement ichild in item.Elements())
                    {
                        // Only a child named "Channel" is used from the view group; its other
                        // children are skipped.
                        if (ichild.Attribute("name").Value == "Channel")
                        {
                            // The three channel lists are cleared and refilled in the same loop.
                            // After this block runs they hold the same values in the same order.
                            device.ImageAttributes.BackLight.AbleChannel.Clear();
                            device.ImageAttributes.Exposure.AbleChannel.Clear();
                            device.ImageAttributes.DayAndNight.AbleChannel.Clear();
                            // Elements().Descendants(...) searches beneath the Channel element's
                            // children, not the children themselves. An entry must be at least a
                            // grandchild, as in a Channel element holding a list element that
                            // holds the entries. Results come in document order.
                            foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                            {
                                // The same value string is added to each of the three lists. A
                                // duplicated entry in the XML gives a duplicated item in all
                                // three.
                                device.ImageAttributes.BackLight.AbleChannel.Add(ientry.Attribute("value").Value.ToString());
                                device.ImageAttributes.Exposure.AbleChannel.Add(ientry.Attribute("value").Value.ToString());
                                device.ImageAttributes.DayAndNight.AbleChannel.Add(ientry.Attribute("value").Value.ToString());
                            }
                        }
                    }
                }
                else if (item.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement ichild in item.Elements())
                    {
                        // Names are matched case-sensitively, and an unknown name matches no case
                        // and changes nothing. Most cases clear their list before adding, so a
                        // repeated name leaves only the last occurrence's values.
                        switch (ichild.Attribute("name").Value)
                        {
                            // Setting UseAttribute here repeats what the start of the method
                            // already did, so it has no further effect within this call.
                            case "CompensationMode":
                                device.ImageAttributes.BackLight.UseAttribute = true;
                                device.ImageAttributes.BackLight.ModeList.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.BackLight.ModeList.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // Same clear-then-add pattern as the other list cases: entries "0",
                            // "1", "2" give the list "0", "1", "2" in that order. An element with
                            // no entry descendants leaves the list empty.
                            case "BLCLevel":
                                device.ImageAttributes.BackLight.BlcLevel.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.BackLight.BlcLevel.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // Only the first "int" descendant is used, because the inner break
                            // leaves the foreach after one pass. Its "min" and "max" attributes
                            // are parsed as ints, for example min="0" max="100" gives 0 and 100.
                            // IsBlcLevelDetail is set true even when no int element exists, in
                            // which case the min and max fields keep their earlier values.
                            case "NormalizedBLCLevel":
                                device.ImageAttributes.BackLight.IsBlcLevelDetail = true;
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "int"))
                                {
                                    // Int32.Parse throws FormatException or OverflowException on a
                                    // bad range value, and a missing "min" attribute throws
                                    // NullReferenceException; none of these is caught in this
                                    // method.
                                    device.ImageAttributes.BackLight.MinBlcLevelDetail = Int32.Parse(ientry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.BackLight.MaxBlcLevelDetail = Int32.Parse(ientry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            // WDR level options are replaced wholesale, in document order.
                            case "WDRLevel":
                                device.ImageAttributes.BackLight.WdrLevel.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.BackLight.WdrLevel.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // WDR control mode options follow the same clear-then-add pattern.
                            case "WDRControlMode":
                                device.ImageAttributes.BackLight.WdrControlMode.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.BackLight.WdrControlMode.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // HLC level options follow the same clear-then-add pattern.
                            case "HLCLevel":
                                device.ImageAttributes.BackLight.HlcLevel.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.BackLight.HlcLevel.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // Uses the same first-int-only pattern as NormalizedBLCLevel, but sets
                            // no flag. With no int element, the HLC min and max keep their earlier
                            // values.
                            case "NormalizedHLCLevel":
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "int"))
                                {

                                    device.ImageAttributes.BackLight.MinHlcLevelDetail = Int32.Parse(ientry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.BackLight.MaxHlcLevelDetail = Int32.Parse(ientry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            // Mask tone range from the first int descendant; the min and max are
                            // not cleared beforehand, so they persist when no int is found.
                            case "HLCMaskTone":
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "int"))
                                {

                                    device.ImageAttributes.BackLight.MinHlcMaskTone = Int32.Parse(ientry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.BackLight.MaxHlcMaskTone = Int32.Parse(ientry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;

                            // The long auto shutter options fill MaximumShutterSpeed, and the
                            // short ones in the next case fill MinimumShutterSpeed.
                            case "AutoLongShutterSpeed":
                                device.ImageAttributes.Exposure.MaximumShutterSpeed.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.Exposure.MaximumShutterSpeed.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            case "AutoShortShutterSpeed":
                                device.ImageAttributes.Exposure.MinimumShutterSpeed.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.Exposure.MinimumShutterSpeed.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // The anti-flicker mode options are stored in the Exposure group's
                            // AntiFlcker list.
                            case "AFLKMode":
                                device.ImageAttributes.Exposure.AntiFlcker.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.Exposure.AntiFlcker.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // The list is cleared, then the first "bool" descendant's "true" and
                            // "false" attribute values are added in that order, giving exactly two
                            // items. A missing attribute makes .Value throw. Without any bool
                            // element the list stays empty.
                            case "SSNREnable":
                                device.ImageAttributes.Exposure.SsnrEnable.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "bool"))
                                {
                                    device.ImageAttributes.Exposure.SsnrEnable.Add(
                                        ientry.Attribute("true").Value.ToString());
                                    device.ImageAttributes.Exposure.SsnrEnable.Add(
                                        ientry.Attribute("false").Value.ToString());
                                    break;
                                }
                                break;
                            // The level group is marked in use and its own Clear is called before
                            // Min and Max are set from the first int descendant. With no int
                            // element, only the Clear and the flag take effect.
                            case "SSNRLevel":
                                device.ImageAttributes.Exposure.SsnrLevel.UseAttribute = true;
                                device.ImageAttributes.Exposure.SsnrLevel.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "int"))
                                {
                                    device.ImageAttributes.Exposure.SsnrLevel.Min = Int32.Parse(
                                        ientry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.Exposure.SsnrLevel.Max = Int32.Parse(
                                        ientry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            // Iris mode options are rebuilt from the entry values in document
                            // order.
                            case "IrisMode":
                                device.ImageAttributes.Exposure.Iris.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.Exposure.Iris.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // F-number options are kept as the raw value strings, not converted to
                            // numbers.
                            case "IrisFno":
                                device.ImageAttributes.Exposure.IrisFNo.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.Exposure.IrisFNo.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // Gain control mode options follow the same clear-then-add pattern.
                            case "AGCMode":
                                device.ImageAttributes.Exposure.Agc.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.Exposure.Agc.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // Day/night options land in the DayAndNight group, whose UseAttribute
                            // was set at the start of the method.
                            case "DayNightMode":
                                device.ImageAttributes.DayAndNight.Mode.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.DayAndNight.Mode.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // The switching-time options are stored in DwellTime, and the
                            // switching-mode options in the next case are stored in Duration.
                            case "DayNightSwitchingTime":
                                device.ImageAttributes.DayAndNight.DwellTime.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.DayAndNight.DwellTime.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            case "DayNightSwitchingMode":
                                device.ImageAttributes.DayAndNight.Duration.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.DayAndNight.Duration.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // Alarm input options for day/night switching are rebuilt in document
                            // order.
                            case "DayNightAlarmIn":
                                device.ImageAttributes.DayAndNight.AlarmIn.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.DayAndNight.AlarmIn.Add(
                                        ientry.Attribute("value").Value);
                                }
                                break;
                            // ThermalColorPalette is not among the groups flagged with
                            // UseAttribute at the start, so this case only fills its palette list.
                            case "ThermalColorPalette":
                                device.ImageAttributes.ThermalColorPalette.PaletteType.Clear();
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "entry"))
                                {
                                    device.ImageAttributes.ThermalColorPalette.PaletteType.Add(
                                        ientry.Attribute("value").Value.ToString());
                                }
                                break;
                            // Shares its name with the ThermalVariationSensitivity flag read by
                            // GetImageSupport. Here the first int descendant's min and max become
                            // the sensitivity range.
                            case "ThermalVariationSensitivity":
                                foreach (XElement ientry in ichild.Elements().Descendants(s + "int"))
                                {
                                    device.ImageAttributes.ThermalColorPalette.MinthermalVariationSensitivity = Int32.Parse(
                                        ientry.Attribute("min").Value.ToString());
                                    device.ImageAttributes.ThermalColorPalette.MaxthermalVariationSensitivity = Int32.Parse(
                                        ientry.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                        }
                    }
                }
            }
        }
    }
}
