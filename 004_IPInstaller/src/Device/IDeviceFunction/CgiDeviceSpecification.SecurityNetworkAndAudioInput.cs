/*
 * Reads a device's capability descriptions into the shared device object. Most methods take an XML
 * schema root, keep only the children whose name attribute is "set" (or "add/update" for users),
 * and switch on each entry's name attribute. Each matching entry sets flags, length limits,
 * numeric ranges or value lists on the device field that the whole partial class shares. Two other
 * methods read an HttpWebResponse body, split it into CRLF-separated lines, and report Success or
 * Fail. Only the audio input reader catches its own parse errors; the other XML readers let
 * exceptions reach their caller.
 */
using IP_Installer.Common;
using IP_Installer.Device;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Exception = System.Exception;

namespace IP_Installer.Device.IDeviceFunction
{
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// Fills device.SecurityAttributes.Users from a users schema, reading only entries grouped
        /// under "add/update". Entry names not listed in the switch are ignored. Because nothing
        /// here catches exceptions, a malformed value stops the walk partway through and reaches
        /// the caller, and any values set before that point are kept.
        /// </summary>
        private void GetSecurityAttributeUsers(XElement rootElement)
        {
            // The users section is marked as used before any parsing, and nothing here sets it
            // back to false if a later entry throws.
            device.SecurityAttributes.Users.UseAttribute = true;
            // Descendant lookups are qualified with the root's namespace, so a string or int
            // element only matches when it is in that same namespace.
            XNamespace aw = rootElement.Name.Namespace;
            foreach (XElement child in rootElement.Elements())
            {
                // Every child must carry a name attribute, otherwise reading its Value throws
                // NullReferenceException.
                if (child.Attribute("name").Value.Equals("add/update"))
                {
                    foreach (XElement entry in child.Elements())
                    {
                        // Each case reads a different attribute: the length and range cases use
                        // nested typed elements, and the access flags use the entry's own request
                        // attribute.
                        switch (entry.Attribute("name").Value)
                        {
                            case "UserID":
                                device.SecurityAttributes.Users.UserID.UseAttribute = true;
                                // Clear runs before the new limit is looked up, so it takes effect
                                // even when no usable maxlen is found below.
                                device.SecurityAttributes.Users.UserID.Clear();
                                // entry.Elements().Descendants searches below the entry's children
                                // and not the children themselves, so the string element must sit
                                // at least two levels under the entry. The breaks mean only the
                                // first match is ever used.
                                foreach (XElement stringElement in entry.Elements().Descendants(aw + "string"))
                                {
                                    // A first string element without maxlen ends the search, and
                                    // Max keeps whatever Clear left.
                                    if (stringElement.Attribute("maxlen") == null)
                                    {
                                        break;
                                    }
                                    // int.Parse throws FormatException on non-digits and
                                    // OverflowException outside the int range, and either one
                                    // propagates out of this method.
                                    device.SecurityAttributes.Users.UserID.Max =
                                      int.Parse(stringElement.Attribute("maxlen").Value.ToString());
                                    break;
                                }
                                break;
                            case "Password":
                                device.SecurityAttributes.Users.Password.UseAttribute = true;
                                // Password follows the same pattern as UserID: Clear first, then
                                // take maxlen from the first nested string element only.
                                device.SecurityAttributes.Users.Password.Clear();
                                foreach (XElement stringElement in entry.Elements().Descendants(aw + "string"))
                                {
                                    if (stringElement.Attribute("maxlen") == null)
                                    {
                                        break;
                                    }
                                    device.SecurityAttributes.Users.Password.Max =
                                      int.Parse(stringElement.Attribute("maxlen").Value.ToString());
                                    break;
                                }
                                break;
                            case "IsPasswordEncrypted":
                                {
                                    // bool.Parse accepts "true" or "false" in any letter case. Any
                                    // other text throws FormatException, and a missing request
                                    // attribute throws NullReferenceException.
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsPasswordEncrypted = val;
                                    break;
                                }
                            case "IsEnable":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsEnable = val;
                                    break;
                                }
                            case "Index":
                                device.SecurityAttributes.Users.Index.UseAttribute = true;
                                device.SecurityAttributes.Users.Index.Clear();
                                // Index needs both min and max on the first nested int element;
                                // for example, min="1" max="10" gives Min 1 and Max 10, and a
                                // missing attribute throws.
                                foreach (XElement stringElement in entry.Elements().Descendants(aw + "int"))
                                {
                                    device.SecurityAttributes.Users.Index.Min =
                                        int.Parse(stringElement.Attribute("min").Value.ToString());
                                    device.SecurityAttributes.Users.Index.Max =
                                      int.Parse(stringElement.Attribute("max").Value.ToString());
                                    break;
                                }
                                break;
                            case "VideoProfileAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsVideoProfileAccess = val;
                                    break;
                                }
                            case "PTZAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsPTZAccess = val;
                                    break;
                                }
                            case "AudioInAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsAudioInAccess = val;
                                    break;
                                }
                            case "AudioOutAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsAudioOutAccess = val;
                                    break;
                                }
                            case "AlarmOutputAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsAlarmOutputAccess = val;
                                    break;
                                }
                            case "ViewerAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsViewerAccess = val;
                                    break;
                                }
                            case "AdminAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsAdminAccess = val;
                                    break;
                                }
                            case "PrivacyAreaAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsPrivacyAreaAccess = val;
                                    break;
                                }
                            case "VideoProfileSettingAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsVideoProfileSettingAccess = val;
                                    break;
                                }
                            case "ImageSettingAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsImageSettingAccess = val;
                                    break;
                                }
                            case "VideoSetupAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsVideoSetupAccess = val;
                                    break;
                                }
                            case "FocusSetupAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsFocusSetupAccess = val;
                                    break;
                                }
                            case "PlayBackAccess":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.SecurityAttributes.Users.IsPlayBackAccess = val;
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills device.NetworkAttributes.Snmp from an SNMP schema's "set" group. It records which
        /// versions are listed, the encryption flag, and min/max lengths for the communities and
        /// the user password.
        /// </summary>
        private void GetSnmpAttributeDetail(XElement rootElement)
        {
            Console.WriteLine("[GetSnmpAttributeDetail][" + device.Network.IPAddress + "]");
            XNamespace aw = rootElement.Name.Namespace;
            foreach (XElement child in rootElement.Elements())
            {
                if (child.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement entry in child.Elements())
                    {
                        switch (entry.Attribute("name").Value)
                        {
                            // The version flags are only ever set to true here. An entry's
                            // presence means the version is supported, and its absence leaves the
                            // earlier value unchanged.
                            case "Version1":
                                device.NetworkAttributes.Snmp.Version1 = true;
                                break;
                            // The schema's "Version2" entry is stored as Version2c.
                            case "Version2":
                                device.NetworkAttributes.Snmp.Version2c = true;
                                break;
                            case "Version3":
                                device.NetworkAttributes.Snmp.Version3 = true;
                                break;
                            case "IsPasswordEncrypted":
                                {
                                    // The request attribute must read "true" or "false", otherwise
                                    // bool.Parse throws and the exception leaves this method.
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.NetworkAttributes.Snmp.IsPasswordEncrypted = val;
                                    break;
                                }
                                
                            case "ReadCommunity":
                                foreach (XElement stringElement in entry.Elements().Descendants(aw + "string"))
                                {
                                    // minlen is optional and is stored even when maxlen is
                                    // missing. For example, minlen="1" maxlen="32" gives Min 1 and
                                    // Max 32, while minlen alone changes only Min.
                                    if (stringElement.Attribute("minlen") != null)
                                    {
                                        device.NetworkAttributes.Snmp.MinReadCommunity =
                                          int.Parse(stringElement.Attribute("minlen").Value.ToString());
                                    }
                                    if (stringElement.Attribute("maxlen") == null)
                                    {
                                        break;
                                    }
                                    device.NetworkAttributes.Snmp.MaxReadCommunity =
                                      int.Parse(stringElement.Attribute("maxlen").Value.ToString());
                                    break;
                                }
                                break;
                            case "WriteCommunity":
                                // WriteCommunity and UserPassword below repeat the ReadCommunity
                                // pattern, each with its own pair of min/max fields.
                                foreach (XElement stringElement in entry.Elements().Descendants(aw + "string"))
                                {
                                    if (stringElement.Attribute("minlen") != null)
                                    {
                                        device.NetworkAttributes.Snmp.MinWriteCommunity =
                                          int.Parse(stringElement.Attribute("minlen").Value.ToString());
                                    }
                                    if (stringElement.Attribute("maxlen") == null)
                                    {
                                        break;
                                    }
                                    device.NetworkAttributes.Snmp.MaxWriteCommunity =
                                      int.Parse(stringElement.Attribute("maxlen").Value.ToString());
                                    break;
                                }
                                break;
                            case "UserPassword":
                                 foreach (XElement stringElement in entry.Elements().Descendants(aw + "string"))
                                 {
                                     if (stringElement.Attribute("minlen") != null)
                                     {
                                         device.NetworkAttributes.Snmp.MinUserPassword =
                                           int.Parse(stringElement.Attribute("minlen").Value.ToString());
                                     }
                                     if (stringElement.Attribute("maxlen") == null)
                                     {
                                         break;
                                     }
                                     device.NetworkAttributes.Snmp.MaxUserPassword =
                                       int.Parse(stringElement.Attribute("maxlen").Value.ToString());
                                     break;
                                 }
                                break; 
                            // As with the version entries, the mere presence of this entry sets
                            // the flag.
                            case "ShareCommunityStringWithV1":
                                device.NetworkAttributes.Snmp.ShareCommunityStringWithV1 = true;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads an SNMP trap schema's "set" group. The Enable entry turns on trap support, and the
        /// remaining entries describe the trap destination settings.
        /// </summary>
        private void GetNetworkAttributeDetail(XElement rootElement)
        {
            Console.WriteLine("[GetNetworkAttributeDetail][" + device.Network.IPAddress + "]");
            XNamespace aw = rootElement.Name.Namespace;
            foreach (XElement child in rootElement.Elements())
            {
                if (child.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement entry in child.Elements())
                    {
                        switch (entry.Attribute("name").Value)
                        {
                            case "Enable":
                                // This sets Snmp.Trap and not a field on SnmpTrap, then logs the
                                // resulting value together with the device address.
                                device.NetworkAttributes.Snmp.Trap = true;
                                Console.WriteLine(string.Format("[GET SNMP TRAP][{0}][{1}]", device.Network.IPAddress, device.NetworkAttributes.Snmp.Trap));
                                break;
                            // Names containing "#" are compared as literal text, so the entry must
                            // be spelled exactly "Trap.#.LinkUp".
                            case "Trap.#.LinkUp":
                                device.NetworkAttributes.SnmpTrap.IsLinkUp = true;
                                break;
                            case "Trap.#.Community":
                                // Trap community lengths follow the same optional minlen /
                                // optional maxlen pattern as the SNMP communities.
                                foreach (XElement stringElement in entry.Elements().Descendants(aw + "string"))
                                {
                                    if (stringElement.Attribute("minlen") != null)
                                    {
                                        device.NetworkAttributes.SnmpTrap.MinCommunity =
                                          int.Parse(stringElement.Attribute("minlen").Value.ToString());
                                    }
                                    if (stringElement.Attribute("maxlen") == null)
                                    {
                                        break;
                                    }
                                    device.NetworkAttributes.SnmpTrap.MaxCommunity =
                                      int.Parse(stringElement.Attribute("maxlen").Value.ToString());
                                    break;
                                }
                                break;

                        }
                    }
                }
            }

        }

        /// <summary>
        /// One schema shape serves two services. The type argument picks which flag an "Enable"
        /// entry turns on, and every other entry name is ignored.
        /// </summary>
        private void GetIpConfigureAttributeDetail(string type, XElement rootElement)
        {
            foreach (XElement child in rootElement.Elements())
            {
                if (child.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement entry in child.Elements())
                    {
                        switch (entry.Attribute("name").Value)
                        {
                            case "Enable":
                                // The comparison is case-sensitive, and a type other than
                                // "bonjour" or "upnpdiscovery" sets nothing. A null type throws as
                                // soon as an Enable entry is reached.
                                if (type.Equals("bonjour"))
                                {
                                    device.NetworkAttributes.IpConfigure.IsBonjour = true;
                                }
                                else if (type.Equals("upnpdiscovery"))
                                {
                                    device.NetworkAttributes.IpConfigure.IsUPnP = true;
                                }
                                break;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Reads an RTSP schema's "set" group. ProfileSessionPolicy is a presence flag, and Port
        /// copies the entry's request value.
        /// </summary>
        private void GetRtspAttributeDetail(XElement rootElement)
        {
            XNamespace aw = rootElement.Name.Namespace;
            foreach (XElement child in rootElement.Elements())
            {
                if (child.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement entry in child.Elements())
                    {
                        switch (entry.Attribute("name").Value)
                        {
                            case "ProfileSessionPolicy":
                                device.NetworkAttributes.Rtsp.ProfileSessionPolicy = true;
                                break;
                            case "Port":
                                {
                                    // A request value other than "true" or "false" throws, and the
                                    // exception leaves this method.
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.NetworkAttributes.Rtsp.IsPort = val;
                                }
                                break;
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Reads a DNS schema's "set" group. Each of the three known entries copies its request
        /// attribute into the matching flag through bool.Parse, which throws on any other text.
        /// </summary>
        private void GetDnsAttribute(XElement rootElement)
        {
            XNamespace aw = rootElement.Name.Namespace;
            foreach (XElement child in rootElement.Elements())
            {
                if (child.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement entry in child.Elements())
                    {
                        switch (entry.Attribute("name").Value)
                        {
                            case "PrimaryDNS":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.NetworkAttributes.Dns.IsPrimaryDNS = val;
                                }
                                break;
                            case "SecondaryDNS":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.NetworkAttributes.Dns.IsSecondaryDNS = val;
                                }
                                break;
                            case "Type":
                                {
                                    bool val = bool.Parse(entry.Attribute("request").Value.ToString());
                                    device.NetworkAttributes.Dns.IsType = val;
                                }
                                break;
                        }
                    }

                }
            }

        }
    

        /// <summary>
        /// Reads the whole response body as text and hands its lines to the string-array overload.
        /// Any exception, including one thrown inside that overload, is turned into Fail.
        /// </summary>
        private FunctionErrorCode ReadVideoSourceInfo(HttpWebResponse httpWebResponse)
        {
            try
            {
                Stream s = httpWebResponse.GetResponseStream();
                StreamReader sr = new StreamReader(s);
                string data = sr.ReadToEnd();

                // The literal "\r\n" contains no regex metacharacters, so the split happens on
                // every CRLF. A body ending in CRLF yields a trailing empty string, and lines
                // ending in a bare "\n" are not split apart.
                string[] lines = Regex.Split(data, "\r\n");
                ReadVideoSourceInfo(lines);
            }
            catch (System.Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Reads each channel's profile names, codecs and H.264 bitrate-control types from a
        /// key=value response into the device's per-channel, per-profile arrays. The key prefixes
        /// are built first, the arrays are reset, and then every line is tested against every
        /// prefix.
        /// </summary>
        private FunctionErrorCode ReadVideoProfileListSunapi(HttpWebResponse httpWebResponse)
        {
            try
            {
                Stream s = httpWebResponse.GetResponseStream();
                StreamReader sr = new StreamReader(s);
                string data = sr.ReadToEnd();
                string[] lines = Regex.Split(data, "\r\n");
                // A MaxChannel of 0 is treated as 1, so channel 0 is still read before the system
                // limit is known.
                int maxChannel = device.Attributes.System.Limit.MaxChannel != 0 ? device.Attributes.System.Limit.MaxChannel : 1;
                // Ten profiles per channel are assumed. If the device arrays are smaller than
                // maxChannel by 10, the resets below throw IndexOutOfRangeException and the method
                // returns Fail.
                string[,] getPropertyName = new string[maxChannel, 10];
                string[,] getPropertyCodec = new string[maxChannel, 10];
                string[,] getPropertyBitRateControl = new string[maxChannel, 10];
                for (int ch = 0; ch < maxChannel; ch++)
                {
                    for (int pf = 0; pf < 10; pf++)
                    {
                        // Channels are numbered from 0 but profile numbers from 1, so ch 0 with pf
                        // 0 builds "Channel.0.Profile.1.Name=".
                        getPropertyName[ch, pf] = "Channel." + ch + ".Profile." + (pf + 1) + ".Name=";
                        // The reset means a profile the response does not mention ends up as an
                        // empty name and codec, with bitrate control NONE.
                        device.ProfileNameArray[ch, pf] = "";
                        getPropertyCodec[ch, pf] = "Channel." + ch + ".Profile." + (pf + 1) + ".EncodingType=";
                        device.ProfileCurrentCodecArray[ch, pf] = "";
                        getPropertyBitRateControl[ch, pf] = "Channel." + ch + ".Profile." + (pf + 1) + ".H264.BitrateControlType=";
                        device.ProfileCurrentBitrateControlArray[ch, pf] = CommonEnum.BitrateControl.NONE;
                    }
                }

                // The work grows as the number of lines times maxChannel times 10, with up to
                // three Contains checks for each pair.
                foreach (var setAttrbute in lines)
                {

                    for (int ch = 0; ch < maxChannel; ch++)
                    {
                        for (int pf = 0; pf < 10; pf++)
                        {
                            
                            // The dots and the trailing "=" keep keys apart. For example,
                            // "Profile.1.Name=" does not occur inside "Profile.10.Name=", and
                            // "Channel.0." does not occur inside "Channel.10.".
                            if (setAttrbute.Contains(getPropertyName[ch, pf]))
                            {
                             
                                // Substring drops as many leading characters as the key is long,
                                // which yields the value when the key begins the line.
                                device.ProfileNameArray[ch, pf] = setAttrbute.Substring(getPropertyName[ch, pf].Length);
                            }
                            else if (setAttrbute.Contains(getPropertyCodec[ch, pf]))
                            {
                                // Example: in "Channel.0.Profile.2.EncodingType=H264", the key for
                                // ch 0 and pf 1 is 33 characters long, so Substring(33) gives
                                // "H264".
                                device.ProfileCurrentCodecArray[ch, pf] = setAttrbute.Substring(getPropertyCodec[ch, pf].Length);
                                // Only H264, H265 and MPEG4 are rewritten into their display
                                // forms; any other codec text is kept as sent.
                                if (device.ProfileCurrentCodecArray[ch, pf] == "H264")
                                {
                                    device.ProfileCurrentCodecArray[ch, pf] = "H.264";
                                }
                                else if (device.ProfileCurrentCodecArray[ch, pf] == "H265")
                                {
                                    device.ProfileCurrentCodecArray[ch, pf] = "H.265";
                                }
                                else if (device.ProfileCurrentCodecArray[ch, pf] == "MPEG4")
                                {
                                    device.ProfileCurrentCodecArray[ch, pf] = "MPEG-4";
                                }
                            }
                            else if (setAttrbute.Contains(getPropertyBitRateControl[ch, pf]))
                            {

                                // Only the H264 bitrate-control key is matched, and its raw text
                                // is converted by DataDefine.ConvertBitrateControlEx.
                                device.ProfileCurrentBitrateControlArray[ch, pf] = IP_Installer.Common.DataDefine.ConvertBitrateControlEx(setAttrbute.Substring(getPropertyBitRateControl[ch, pf].Length));
                            }
                        }
                    }
                }


            }
            catch (System.Exception)
            {
                // Arrays already filled before the exception keep their values, so on Fail they
                // may be partly updated.
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }
        /// <summary>
        /// Audio Input
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetAudioInputInfo(XElement rootElement)
        {
            // Audio input is marked as supported before parsing, and it is cleared again if
            // parsing fails below.
            device.MediaAttributes.AudioInput.UseAttribute = true;
            // Values assigned before an exception are not rolled back; only the UseAttribute flag
            // is reset in the handler.
            try
            {
                XNamespace aw = rootElement.Name.Namespace;
                foreach (XElement child in rootElement.Elements())
                {
                    // Only children named "set" are read, and a child with no name attribute
                    // throws, which sends control to the handler.
                    if (child.Attribute("name").Value.Equals("set"))
                    {
                        foreach (XElement entry in child.Elements())
                        {
                            switch (entry.Attribute("name").Value)
                            {
                                case "Channel":
                                    // The first nested int element in the root's namespace
                                    // supplies the range.
                                    foreach (XElement intElement in entry.Elements().Descendants(aw + "int"))
                                    {
                                        // A missing min or max becomes "0" before parsing, so
                                        // min="1" alone gives Min 1 and Max 0.
                                        device.MediaAttributes.AudioInput.Channel.Min = int.Parse((intElement.Attribute("min") == null) ? "0" : intElement.Attribute("min").Value.ToString());
                                        device.MediaAttributes.AudioInput.Channel.Max = int.Parse((intElement.Attribute("max") == null) ? "0" : intElement.Attribute("max").Value.ToString());
                                        break;
                                    }
                                    break;
                                case "Source":
                                    // Source is cleared and then refilled in document order. The
                                    // first entry without a value attribute stops the loop, and
                                    // the entries added before it are kept.
                                    device.MediaAttributes.AudioInput.Source.Clear();
                                    foreach (XElement stringElement in entry.Elements().Descendants(aw + "entry"))
                                    {
                                        if (stringElement.Attribute("value") == null)
                                        {
                                            break;
                                        }
                                        device.MediaAttributes.AudioInput.Source.Add(stringElement.Attribute("value").Value.ToString());
                                    }
                                    break;
                                case "PowerOnExternalMIC":
                                    foreach (XElement stringElement in entry.Elements().Descendants(aw + "bool"))
                                    {
                                        // PowerOnExternalMIC is not cleared first, so each call
                                        // appends. The first bool element's "true" and "false"
                                        // attribute values are added in that order, and a missing
                                        // attribute throws into the handler.
                                        device.MediaAttributes.AudioInput.PowerOnExternalMIC.Add(stringElement.Attribute("true").Value.ToString());
                                        device.MediaAttributes.AudioInput.PowerOnExternalMIC.Add(stringElement.Attribute("false").Value.ToString());
                                        break;
                                    }
                                    break;
                                case "EncodingType":
                                    // EncodingType is rebuilt the same way as Source, storing the
                                    // raw attribute Value.
                                    IEnumerable<XElement> encodingTypeElements = entry.Elements().Descendants(aw + "entry");
                                    device.MediaAttributes.AudioInput.EncodingType.Clear();
                                    foreach (XElement stringElement in encodingTypeElements)
                                    {
                                        if (stringElement.Attribute("value") == null)
                                        {
                                            break;
                                        }
                                        device.MediaAttributes.AudioInput.EncodingType.Add(stringElement.Attribute("value").Value);
                                    }
                                    break;
                                case "Bitrate":
                                    // Bitrate options are kept as strings in document order, and
                                    // the list is cleared first.
                                    device.MediaAttributes.AudioInput.Bitrate.Clear();
                                    foreach (XElement stringElement in entry.Elements().Descendants(aw + "entry"))
                                    {
                                        if (stringElement.Attribute("value") == null)
                                        {
                                            break;
                                        }
                                        device.MediaAttributes.AudioInput.Bitrate.Add(stringElement.Attribute("value").Value.ToString());
                                    }
                                    break;
                                case "Gain":
                                    foreach (XElement intElement in entry.Elements().Descendants(aw + "int"))
                                    {
                                        // Gain uses the same defaulting as Channel, so a missing
                                        // min or max is stored as 0.
                                        device.MediaAttributes.AudioInput.MinGain = int.Parse((intElement.Attribute("min") == null) ? "0" : intElement.Attribute("min").Value.ToString());
                                        device.MediaAttributes.AudioInput.MaxGain = int.Parse((intElement.Attribute("max") == null) ? "0" : intElement.Attribute("max").Value.ToString());
                                        break;
                                    }
                                    break;
                                case "NoiseReduction":
                                    foreach (XElement stringElement in entry.Elements().Descendants(aw + "bool"))
                                    {
                                        // NoiseReduction, like PowerOnExternalMIC, appends both
                                        // attribute values on every call without clearing the list
                                        // first.
                                        device.MediaAttributes.AudioInput.NoiseReduction.Add(stringElement.Attribute("true").Value.ToString());
                                        device.MediaAttributes.AudioInput.NoiseReduction.Add(stringElement.Attribute("false").Value.ToString());
                                        break;
                                    }
                                    break;
                                case "NoiseReductionSensitivity":
                                    foreach (XElement intElement in entry.Elements().Descendants(aw + "int"))
                                    {
                                        // Sensitivity bounds follow the Channel rule: the first
                                        // int element is used, and a missing bound becomes 0.
                                        device.MediaAttributes.AudioInput.MinNoiseReductionSensitivity = int.Parse((intElement.Attribute("min") == null) ? "0" : intElement.Attribute("min").Value.ToString());
                                        device.MediaAttributes.AudioInput.MaxNoiseReductionSensitivity = int.Parse((intElement.Attribute("max") == null) ? "0" : intElement.Attribute("max").Value.ToString());
                                        break;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is written to the console and not rethrown, so callers see no
                // error from this method apart from the flag being false.
                device.MediaAttributes.AudioInput.UseAttribute = false;
                Console.WriteLine(e);
            }
        }
    }
}
