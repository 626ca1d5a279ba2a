/*
 * These methods read an XML capability description and copy what it lists into the shared `device`
 * object's attribute models for defocus detection, event source options, metaimage transfer, host
 * communication and security. Each one walks the root's direct children, picks the ones whose
 * "name" attribute is "view", "set", "install" or a limit name, and then matches grandchildren by
 * their own "name". Values come from "entry" elements (gathered into lists) or from "int"/"string"
 * elements (read as min, max or maxlen). Most lists are cleared just before they are refilled, so
 * calling a method again replaces those lists rather than appending to them. Most lookups read the
 * "name" attribute without a null check, so an element that lacks it throws a
 * NullReferenceException.
 */
using System;
using System.Xml.Linq;
using IP_Installer.IP_Address;
using IP_Installer.src;
using IP_Installer.Cgi;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using IP_Installer.Common.Resource;
using IP_Installer.Common.Attribute;
using IP_Installer.Common.Options;

namespace IP_Installer.Device.IDeviceFunction
{
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        #region Defocusdetection

        /// <summary>
        /// attribute:defocusdetection set 속성사용
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetDefocusdetectionAttribute(XElement rootElement)
        {
            #region Variable
            // Holds the root's namespace so that the Descendants lookups for "entry" and "int"
            // match elements under a default namespace; a bare local name would find none of them
            // in that case.
            XNamespace xmlns;
            #endregion

            xmlns = rootElement.Name.Namespace;

            // The flag is set before any parsing, so it stays true even when the document has no
            // matching "view" or "set" section.
            device.EventAttributes.Defocusdetection.UseAttribute = true;
            
            #region view
            
            // The root is scanned twice, first for "view" and then for "set". Both passes write
            // Sensitivity_Min and Sensitivity_Max, so when both sections carry them the values
            // from "set" win because that pass runs second.
            foreach (XElement element in rootElement.Elements())
            {
                // Every direct child of the root must carry a "name" attribute; one without it
                // makes Attribute("name") return null and throws here.
                if (element.Attribute("name").Value.Equals("view"))
                {
                    foreach (XElement child in element.Elements())
                    {
                        switch (child.Attribute("name").Value)
                        {
                            //Channel
                            case "Channel":

                                // Clearing first keeps a repeated call from piling up duplicate
                                // channel values.
                                device.EventAttributes.Defocusdetection.AbleChannel.Clear();

                                // child.Elements().Descendants searches below each direct child of
                                // this element, so an entry nested as child > list > entry is
                                // found, while an entry placed directly under child is not.
                                var TempChannelEntry = child.Elements().Descendants(xmlns + "entry");
                                
                                foreach (XElement entry in TempChannelEntry)
                                {
                                    device.EventAttributes.Defocusdetection.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;

                            //Sensitivity
                            case "Sensitivity":

                                // Each "int" element that has a min or max attribute overwrites
                                // the stored value, so the last one in document order wins. A
                                // missing attribute leaves the earlier value untouched, and
                                // non-numeric text makes Int32.Parse throw a FormatException.
                                var TempSensitivityin1 = child.Elements().Descendants(xmlns + "int");

                                foreach (XElement _int in TempSensitivityin1)
                                {
                                    if (_int.Attribute("min") != null)
                                    {
                                        device.EventAttributes.Defocusdetection.Sensitivity_Min = Int32.Parse(_int.Attribute("min").Value.ToString());
                                    }
                                    if (_int.Attribute("max") != null)
                                    {
                                        device.EventAttributes.Defocusdetection.Sensitivity_Max = Int32.Parse(_int.Attribute("max").Value.ToString());
                                    }
                                }


                                break;
                        }
                    }
                }
            }

            #endregion

            #region set
            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement child in element.Elements())
                    {
                        switch (child.Attribute("name").Value)
                        {
                            //Sensitivity
                            case "Sensitivity":

                                var TempSensitivityin2 = child.Elements().Descendants(xmlns + "int");

                                foreach (XElement _int in TempSensitivityin2)
                                {
                                    if (_int.Attribute("min") != null)
                                    {
                                        device.EventAttributes.Defocusdetection.Sensitivity_Min = Int32.Parse(_int.Attribute("min").Value.ToString());
                                    }
                                    if (_int.Attribute("max") != null)
                                    {
                                        device.EventAttributes.Defocusdetection.Sensitivity_Max = Int32.Parse(_int.Attribute("max").Value.ToString());
                                    }
                                }

                                break;

                            //Duration
                            case "Duration":

                                // isDuration is set and Duration is reset as soon as the Duration
                                // item appears, even if no "int" element follows to supply a
                                // range.
                                device.EventAttributes.Defocusdetection.isDuration = true;
                                device.EventAttributes.Defocusdetection.Duration.Clear();

                                var TempDurationin = child.Elements().Descendants(xmlns + "int");

                                foreach (XElement _int in TempDurationin)
                                {
                                    // Unlike the sensitivity reads, both min and max are required
                                    // here; an "int" element missing either one throws when .Value
                                    // is read on the null attribute.
                                    device.EventAttributes.Defocusdetection.Duration.Min = Int32.Parse(_int.Attribute("min").Value.ToString());
                                    device.EventAttributes.Defocusdetection.Duration.Max = Int32.Parse(_int.Attribute("max").Value.ToString());
                                }
                            
                                break;

                            //AutoSimpleFocus
                            case "AutoSimpleFocus":

                                // Only the presence of the AutoSimpleFocus item matters; its
                                // content is never read.
                                device.EventAttributes.Defocusdetection.AutoSimpleFocus = true;

                                break;
                        }
                    }
                }
            }
            #endregion
        }
        #endregion
        #region SourceOption Support

        /// <summary>
        /// Fills the four SourceOption lists from the "view" section only; "set" sections and any
        /// other item names are ignored.
        /// </summary>
        private void GetSourceOptionsAttribute(XElement rootElement)
        {
            #region Variable
            XNamespace xmlns;
            #endregion

            // UseAttribute is turned on before parsing, so it is true even when no "view" section
            // is present.
            device.EventAttributes.SourceOption.UseAttribute = true;

            xmlns = rootElement.Name.Namespace;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {
                    foreach (XElement child in element.Elements())
                    {
                        switch (child.Attribute("name").Value)
                        {
                            //EventSource
                            case "EventSource":

                                // EventSource, EventAction, ObjectTypes and ObjectTypeDetails all
                                // follow the same pattern: clear the list, then add the "value" of
                                // every nested "entry" in document order, keeping duplicates.
                                device.EventAttributes.SourceOption.EventSource.Clear();

                                var TempEventSourceEntry = child.Elements().Descendants(xmlns + "entry");

                                foreach (XElement entry in TempEventSourceEntry)
                                {
                                    device.EventAttributes.SourceOption.EventSource.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;

                            //EventAction
                            case "EventAction":

                                device.EventAttributes.SourceOption.EventAction.Clear();

                                var TempEventActionEntry = child.Elements().Descendants(xmlns + "entry");

                                foreach (XElement entry in TempEventActionEntry)
                                {
                                    device.EventAttributes.SourceOption.EventAction.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;

                            //ObjectTypes
                            case "ObjectTypes":

                                device.EventAttributes.SourceOption.ObjectTypes.Clear();

                                var TempObjectTypesEntry = child.Elements().Descendants(xmlns + "entry");

                                foreach (XElement entry in TempObjectTypesEntry)
                                {
                                    device.EventAttributes.SourceOption.ObjectTypes.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;

                            //ObjectTypeDetails
                            case "ObjectTypeDetails":

                                device.EventAttributes.SourceOption.ObjectTypeDetails.Clear();

                                var TempObjectTypeDetailsEntry = child.Elements().Descendants(xmlns + "entry");

                                foreach (XElement entry in TempObjectTypeDetailsEntry)
                                {
                                    device.EventAttributes.SourceOption.ObjectTypeDetails.Add(entry.Attribute("value").Value.ToString());
                                }

                                break;

                               
                            // Item names not listed above are skipped without error.
                            default:
                                break;
                        }
                    }
                }
            }
        }
        #endregion
        #region Metaimage

        /// <summary>
        /// Reads both "view" and "set" in a single pass with if/else-if. Since both branches clear
        /// and rebuild AbleChannel, the list ends up reflecting whichever section comes later in
        /// the document.
        /// </summary>
        private void GetMetaimageAttribute(XElement rootElement)
        {
            #region Variable
            XNamespace xmlns;
            #endregion

            device.EventAttributes.MetaimageTransfer.UseAttribute = true;

            xmlns = rootElement.Name.Namespace;

            #region view
            
            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("view"))
                {
                    foreach (XElement child in element.Elements())
                    {
                        // In the "view" section only the Channel item is read, and its channels
                        // come as explicit entry values.
                        if (child.Attribute("name").Value == "Channel")
                        {
                            device.EventAttributes.MetaimageTransfer.AbleChannel.Clear();
                            var TempChannelEntry = child.Elements().Descendants(xmlns + "entry");
                            foreach (XElement entry in TempChannelEntry)
                            {
                                device.EventAttributes.MetaimageTransfer.AbleChannel.Add(entry.Attribute("value").Value.ToString());
                            }         
                        }
                    }
                }
                #endregion

                #region set
                
                else if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement child in element.Elements())
                    {
                        switch (child.Attribute("name").Value)
                        {
                            //Channel
                            case "Channel":
                                // Both bounds start at zero so that a Channel item without any
                                // "int" element falls into the single-"0" case below.
                                int Channel_min = 0;
                                int Channel_max = 0;
                            
                                device.EventAttributes.MetaimageTransfer.AbleChannel.Clear();
                            
                                var TempChannelint = child.Elements().Descendants(xmlns + "int");
                            
                                // Only the first "int" element counts; the break after reading it
                                // ignores the rest. Both min and max must be present, or the
                                // attribute read throws.
                                foreach (XElement _int in TempChannelint)
                                {
                                    Channel_min = Int32.Parse(_int.Attribute("min").Value.ToString());
                                    Channel_max = Int32.Parse(_int.Attribute("max").Value.ToString());
                                    break;
                                }
                            
                                // A range of 0..0, or a missing "int", gives just "0". Otherwise
                                // every channel from min to max is added as text, so min 1 and max
                                // 4 gives "1", "2", "3", "4". If min is greater than max the loop
                                // never runs and the list stays empty.
                                if (Channel_max == 0 && Channel_min == 0)
                                {
                                    device.EventAttributes.MetaimageTransfer.AbleChannel.Add("0");
                                }
                                else
                                    for (int Channel_compare = Channel_min; Channel_compare <= Channel_max; Channel_compare++)
                                    {
                                        device.EventAttributes.MetaimageTransfer.AbleChannel.Add(Channel_compare.ToString());
                                    }

                                break;

                            //ObjectTypes 
                            case "ObjectTypes":

                                // ObjectTypes is read from the "set" section here, unlike
                                // SourceOption, which reads its ObjectTypes from "view".
                                device.EventAttributes.MetaimageTransfer.ObjectTypes.Clear();

                                var TempObjectTypesEntry = child.Elements().Descendants(xmlns + "entry");

                                foreach (XElement entry in TempObjectTypesEntry)
                                {
                                    device.EventAttributes.MetaimageTransfer.ObjectTypes.Add(entry.Attribute("value").Value.ToString());
                                }
                                break;
                        }
                    }
                }
            }
            #endregion
        }
        #endregion


        #region HostCommunicationInfo

        /// <summary>
        /// Unlike the other readers, this one enables Hostcommunication only when a Mode item is
        /// actually found under "set"; otherwise UseAttribute and the Mode list are left as they
        /// were.
        /// </summary>
        private void GetHostcommunication(XElement rootElement)
        {
            #region Value
            XNamespace xmlns;
            #endregion

            xmlns = rootElement.Name.Namespace;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement child in element.Elements())
                    {
                        if (child.Attribute("name").Value == "Mode")
                        {
                            device.AccessControlAttributes.Hostcommunication.UseAttribute = true;
                            device.AccessControlAttributes.Hostcommunication.Mode.Clear();

                            var TempRuleModeEntry = child.Elements().Descendants(xmlns + "entry");

                            foreach (XElement entry in TempRuleModeEntry)
                            {
                                // Mode values are stored exactly as the entry text, with no
                                // parsing or de-duplication.
                                device.AccessControlAttributes.Hostcommunication.Mode.Add(entry.Attribute("value").Value);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Security

        /// <summary>
        /// Security 1.9 version 802.1x only
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetSecurityAttributeDetail802Dot1x(XElement rootElement)
        {
            XNamespace xmlns;

            // This method handles the "set" and "install" sections and the security limit elements
            // at the root in one pass, so it also writes the same limit fields that
            // GetSecurityAttribute writes.
            xmlns = rootElement.Name.Namespace;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement child in element.Elements())
                    {
                        switch (child.Attribute("name").Value)
                        {
                            case "Enable":
                                // bool.Parse accepts "true" or "false" in any letter case and
                                // throws on anything else. UseAttribute follows the requested
                                // value, so "false" turns the 802.1x attribute off.
                                bool request = bool.Parse(child.Attribute("request").Value.ToString());
                                device.SecurityAttributes.Attribute802Dot1x.UseAttribute = request;
                                break;

                            case "EAPOLVersion":
                                var TempEAPOLVersionEntry = child.Elements().Descendants(xmlns + "entry");

                                device.SecurityAttributes.Attribute802Dot1x.EAPOLVersion.Clear();

                                // The loop stops at the first entry with no "value" attribute, so
                                // any entries after it are dropped, not skipped.
                                foreach (XElement entry in TempEAPOLVersionEntry)
                                {
                                    if (entry.Attribute("value") == null)
                                        break;
                                    device.SecurityAttributes.Attribute802Dot1x.EAPOLVersion.Add(entry.Attribute("value").Value);
                                }
                                break;

                            case "EAPOLType":
                                var TempEAPOLTypeEntry = child.Elements().Descendants(xmlns + "entry");

                                device.SecurityAttributes.Attribute802Dot1x.EAPOLType.Clear();

                                foreach (XElement entry in TempEAPOLTypeEntry)
                                {
                                    if (entry.Attribute("value") == null)
                                        break;
                                    device.SecurityAttributes.Attribute802Dot1x.EAPOLType.Add(entry.Attribute("value").Value);
                                }
                                break;

                            case "EAPOLId":
                                // Only the first "string" element is used, because both branches
                                // break. An empty maxlen stores null, and "32" stores 32. A string
                                // element with no maxlen attribute at all throws when .Value is
                                // read.
                                var TempEAPOLIdentityString = child.Elements().Descendants(xmlns + "string");

                                foreach (XElement entry in TempEAPOLIdentityString)
                                {
                                    string maxLen = entry.Attribute("maxlen").Value;

                                    if (string.IsNullOrEmpty(maxLen))
                                    {
                                        device.SecurityAttributes.Attribute802Dot1x.EAPOLId_MaxLength = null;
                                        break;
                                    }

                                    device.SecurityAttributes.Attribute802Dot1x.EAPOLId_MaxLength = int.Parse(maxLen);
                                    break;
                                }

                                break;

                            case "EAPOLPassword":
                                var TempEAPOLPasswordString = child.Elements().Descendants(xmlns + "string");

                                // Same rule as EAPOLId: the first "string" element decides, an
                                // empty maxlen gives null, and a numeric maxlen gives its integer
                                // value.
                                foreach (XElement entry in TempEAPOLPasswordString)
                                {
                                    string maxLen = entry.Attribute("maxlen").Value;

                                    if (string.IsNullOrEmpty(maxLen))
                                    {
                                        device.SecurityAttributes.Attribute802Dot1x.EAPOLPassword_MaxLength = null;
                                        break;
                                    }

                                    device.SecurityAttributes.Attribute802Dot1x.EAPOLPassword_MaxLength = int.Parse(maxLen);
                                    break;
                                }

                                break;

                            case "IsEAPOLPasswordEncrypted":
                                // This flag and the two certificate flags below take the "request"
                                // attribute through bool.Parse, so they need that attribute to be
                                // present and to read true or false.
                                bool isEAPOLPasswordEncrypted = bool.Parse(child.Attribute("request").Value.ToString());
                                device.SecurityAttributes.Attribute802Dot1x.IsEAPOLPasswordEncrypted = isEAPOLPasswordEncrypted;
                                break;

                            case "CACertificateInUse":
                                bool CACertificateInUse = bool.Parse(child.Attribute("request").Value.ToString());
                                device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse = CACertificateInUse;
                                break;

                            case "ClientCertificateInUse":
                                bool ClientCertificateInUse = bool.Parse(child.Attribute("request").Value.ToString());
                                device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse = ClientCertificateInUse;
                                break;
                        }
                    }
                }
                else if (element.Attribute("name").Value.Equals("install"))
                {
                    // Only an exact, case-sensitive "true" sets IsRequiredCertificateName. Any
                    // other value leaves the flag as it was; this code never clears it.
                    foreach (XElement child in element.Elements())
                    {
                        if (child.Attribute("name").Value == "CertificateName")
                        {
                            if (child.Attribute("request").Value == "true")
                            {
                                device.IsRequiredCertificateName = true;
                            }
                        }
                    }
                }

                else if (element.Attribute("name").Value.Equals("MaxUser"))
                {
                    // These limit elements are direct children of the root and keep the number in
                    // their own "value" attribute; int.Parse throws on empty or non-numeric text.
                    device.Attributes.Security.Limit.MaxUser
                        = int.Parse(element.Attribute("value").Value);
                }
                else if (element.Attribute("name").Value.Equals("MaxCertificates"))
                {
                    device.Attributes.Security.Limit.MaxCertificates
                        = int.Parse(element.Attribute("value").Value);
                }
                else if (element.Attribute("name").Value.Equals("MaxSelfSignedCertificates"))
                {
                    device.Attributes.Security.Limit.MaxSelfSignedCertificates
                        = int.Parse(element.Attribute("value").Value);
                }
                else if (element.Attribute("name").Value.Equals("MaxCACertificates"))
                {
                    device.Attributes.Security.Limit.MaxCACertificates
                        = int.Parse(element.Attribute("value").Value);
                }
            }
        }

        /// <summary>
        /// Security SSL policy list
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetSecurityAttributeDetailSsl(XElement rootElement)
        {
            XNamespace xmlns;

            xmlns = rootElement.Name.Namespace;

            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("set"))
                {
                    foreach (XElement child in element.Elements())
                    {
                        if (child.Attribute("name").Value == "Policy")
                        {
                            // The policy list is rebuilt from scratch each time a Policy item
                            // appears under "set", keeping entry order.
                            device.Security.SSL.PolicyList.Clear();

                            foreach (XElement entry in child.Elements().Descendants(xmlns + "entry"))
                            {
                                device.Security.SSL.PolicyList.Add(entry.Attribute("value").Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Security Attribute (Max User, Certificate)
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetSecurityAttribute(XElement rootElement)
        {
            // Reads the same four limits as the 802.1x reader, from direct children of the root;
            // elements with other names are ignored.
            foreach (XElement element in rootElement.Elements())
            {
                if (element.Attribute("name").Value.Equals("MaxUser"))
                {
                    device.Attributes.Security.Limit.MaxUser
                        = int.Parse(element.Attribute("value").Value);
                }
                else if (element.Attribute("name").Value.Equals("MaxCertificates"))
                {
                    device.Attributes.Security.Limit.MaxCertificates
                        = int.Parse(element.Attribute("value").Value);
                }
                else if (element.Attribute("name").Value.Equals("MaxSelfSignedCertificates"))
                {
                    device.Attributes.Security.Limit.MaxSelfSignedCertificates
                        = int.Parse(element.Attribute("value").Value);
                }
                else if (element.Attribute("name").Value.Equals("MaxCACertificates"))
                {
                    device.Attributes.Security.Limit.MaxCACertificates
                        = int.Parse(element.Attribute("value").Value);
                }
            }
        }

        /// <summary>
        /// Setting Attribute (NewPasswordPolicy)
        /// </summary>
        /// <param name="rootElement"></param>
        private void GetSecurityAttributeSupport(XElement rootElement)
        {
            foreach (XElement element in rootElement.Elements())
            {
                // Only this method checks for a missing "name" attribute, so elements without one
                // are skipped here instead of throwing.
                if (element.Attribute("name") != null)
                {
                    if (element.Attribute("name").Value.Equals("NewPasswordPolicy"))
                    {
                        // The value must read true or false in any letter case, or bool.Parse
                        // throws. When no NewPasswordPolicy element exists, the setting is left
                        // unchanged.
                        device.Attributes.Security.Support.NewPasswordPolicy
                            = bool.Parse(element.Attribute("value").Value);
                    }
                }
            }
        }
        #endregion // End of Security
    }
}
