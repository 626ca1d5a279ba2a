/*
 * Reads an NVR configuration XML file into camera and recording-schedule objects, then writes
 * edited values back into a copy of that XML. ParsingXml walks the root's device, recording and
 * live sections, filling cameraList, recordList and layout. ModifyXml reloads a file of the same
 * shape, overwrites matching attributes from those lists, and saves the result as nvrconfig2.xml
 * in the working directory. Entries are matched to XML elements only by their position, so
 * ParsingXml must first fill the lists from a file with the same element order. The two dayData
 * overloads convert schedule strings of colon-separated integers to and from int arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Linq;

namespace IP_Installer.UI.Main_Button_Function.NVR_Setup
{
    /// <summary>
    /// Holds the state that ParsingXml fills and ModifyXml reads. Nothing in the class clears or
    /// resizes the lists; ParsingXml only appends to them.
    /// </summary>
    public class NvrInfo
    {
        /// <summary>
        /// Holds one entry per element two levels below ipcamera, in document order. ModifyXml and
        /// the recording setup pass look entries up by that position, not by id. A second
        /// ParsingXml call appends after the first batch, so positional lookups keep reading the
        /// first file's cameras.
        /// </summary>
        public List<cameraConfig> cameraList = new List<cameraConfig>();
        /// <summary>
        /// Holds one entry per child of recording/schedule, in document order. ModifyXml's schedule
        /// pass reads entry i for child i.
        /// </summary>
        public List<recordConfig> recordList = new List<recordConfig>();
       
        /// <summary>
        /// Holds the last type value found under live/layout. ModifyXml writes this single value
        /// into every matching element. It stays null until ParsingXml finds one.
        /// </summary>
        public string layout { get; set; }
        /// <summary>
        /// Fills the lists and layout from the file. There is no try block, so load errors,
        /// Int32.Parse failures on ids or schedule values, and camera indexes past the end of
        /// cameraList all propagate to the caller. Element names are compared case-insensitively.
        /// Attribute names and day element names must match exactly as written.
        /// </summary>
        public void ParsingXml(string filename)
        {
            // Loads the whole document into memory. This throws if the file is missing or is not
            // well-formed XML.
            XDocument xDoc = XDocument.Load(filename);
            // Elements() on the document yields only the root element. The loop below therefore
            // visits the root's children, whatever the root is named.
            IEnumerable<XElement> xnvr = xDoc.Elements();
            foreach (var item1 in xnvr.Elements())
            {
                // Sections are told apart by their lowercase name. The system, permission, event
                // and network branches match but read nothing.
                if (item1.Name.ToString().ToLower().Equals("system"))
                {

                }
                else if (item1.Name.ToString().ToLower().Equals("permission"))
                {

                }
                else if (item1.Name.ToString().ToLower().Equals("device"))
                {
                    // Among the device children only ipcamera is read; hdd, remotedevice, monitor
                    // and epos are matched and skipped.
                    foreach (var item2 in item1.Elements())
                    {
                        if (item2.Name.ToString().ToLower().Equals("ipcamera"))
                        {
                            // Steps two levels down: the grandchildren of ipcamera are the camera
                            // slots, whatever element groups them. Each grandchild yields exactly
                            // one cameraConfig.
                            foreach (var item3 in item2.Elements().Elements())
                            {
                                // Creates a new object per slot. A slot with no child elements is
                                // still added, with id 0 and every string left null, which keeps
                                // later positions lined up with ModifyXml.
                                cameraConfig cameraconf = new cameraConfig();
                                // Only slots with children are read. cam_model is defaulted to
                                // empty only inside this branch.
                                if (item3.HasElements)
                                {
                                    // id and name are taken only when the element is named camera
                                    // (in any case) and has attributes. An element with another
                                    // name still gets its setup and live children read, but keeps
                                    // id 0 and a null name.
                                    if (item3.Name.ToString().ToLower().Equals("camera") && item3.HasAttributes)
                                    {
                                        //-----------camera---blcok--------------//
                                        foreach (var item4 in item3.Attributes())
                                        {
                                            switch (item4.Name.ToString())
                                            {
                                                case "id":
                                                    // A non-numeric id makes Int32.Parse throw, which
                                                    // aborts the whole parse.
                                                    cameraconf.id = Int32.Parse(item4.Value);
                                                    break;
                                                case "name":
                                                    cameraconf.name = item4.Value;
                                                    break;
                                            }
                                        }
                                    }

                                    // Presets an empty string so that ModifyXml's check on
                                    // cam_model sees "" rather than null when the setup element
                                    // has no cam_model attribute.
                                    cameraconf.cam_model = "";

                                    // Each child of the slot is matched by its lowercase name.
                                    // setup and live are read only when they carry attributes. net
                                    // is recognised but left unread.
                                    foreach (var item5 in item3.Elements())
                                    {
                                        if (item5.Name.ToString().ToLower().Equals("setup") && item5.HasAttributes)
                                        {

                                            foreach (var item in item5.Attributes())
                                            {
                                                // Attribute names must match case exactly. Unknown
                                                // names are skipped, including camuse and camadddel,
                                                // which ModifyXml derives from ipaddr instead of
                                                // reading.
                                                switch (item.Name.ToString())
                                                {
                                                    case "protocol":
                                                        cameraconf.protocol = item.Value;
                                                        break;
                                                    case "ipaddr":
                                                        cameraconf.ipaddr = item.Value;
                                                        break;
                                                    case "deviceport":
                                                        cameraconf.deviceport = item.Value;
                                                        break;
                                                    case "httpport":
                                                        cameraconf.httpport = item.Value;
                                                        break;
                                                    case "userid":
                                                        cameraconf.userid = item.Value;
                                                        break;
                                                    case "password":
                                                        cameraconf.password = item.Value;
                                                        break;
                                                    // model is stored here, but ModifyXml replaces the
                                                    // file's model with a fixed string rather than this
                                                    // value.
                                                    case "model":
                                                        cameraconf.model = item.Value;
                                                        break;
                                                    case "cam_model":
                                                        cameraconf.cam_model = item.Value;
                                                        break;
                                                    case "mac":
                                                        cameraconf.mac = item.Value;
                                                        break;
                                                    case "sunapi":
                                                        cameraconf.supportsunapi = item.Value;
                                                        break;
                                                    // multichindex is stored as multich. ModifyXml never
                                                    // writes it back.
                                                    case "multichindex":
                                                        cameraconf.multich = item.Value;
                                                        break;
                                                }

                                            }
                                        }//endofsetup
                                        else if (item5.Name.ToString().ToLower().Equals("live") && item5.HasAttributes)
                                        {
                                            //---live-profile--//
                                            foreach (var item6 in item5.Attributes())
                                            {
                                                // The live element supplies the profile name and
                                                // key. ModifyXml later copies them into both live
                                                // and net.
                                                switch (item6.Name.ToString())
                                                {
                                                    case "profile":
                                                        // If this holds Auto Make, ModifyXml blanks the live
                                                        // and net profile attributes and sets
                                                        // create_live_profile to 1.
                                                        cameraconf.liveprofilename = item6.Value;
                                                        break;
                                                    case "key":
                                                        cameraconf.liveprofilekey = item6.Value;
                                                        break;
                                                }
                                            }
                                        }//endoflive
                                        else if (item5.Name.ToString().ToLower().Equals("net"))
                                        {
                                        }
                                    }

                                }

                                // The entry is added whether or not the slot had children, so
                                // cameraList's count equals the number of ipcamera grandchildren.
                                cameraList.Add(cameraconf);
                            }
                        }
                        else if (item2.Name.ToString().ToLower().Equals("hdd"))
                        {

                        }
                        else if (item2.Name.ToString().ToLower().Equals("remotedevice"))
                        {
                        }
                        else if (item2.Name.ToString().ToLower().Equals("monitor"))
                        {
                        }
                        else if (item2.Name.ToString().ToLower().Equals("epos"))
                        {
                        }
                    }

                }
                else if (item1.Name.ToString().ToLower().Equals("recording"))
                {
                    //schedules down here
                    foreach (var item2 in item1.Elements())
                    {
                        // Of the recording children, schedule yields recordList entries. Setup
                        // yields the per-camera record profile.
                        if (item2.Name.ToString().ToLower().Equals("schedule"))
                        {
                            foreach (var item3 in item2.Elements())
                            {
                                // A new record starts with eight 24-slot arrays of zeros. A day
                                // element missing from the XML leaves that default in place.
                                recordConfig record = new recordConfig();
                                if (item3.HasElements)
                                {
                                    foreach (var item4 in item3.Elements())
                                    {
                                        // Day element names must be lowercase exactly as written.
                                        // The value comes from the day element's first attribute,
                                        // whatever that attribute is called, so each day element
                                        // needs at least one attribute.
                                        switch (item4.Name.ToString())
                                        {
                                            case "sunday":
                                                {
                                                    // dayData turns "0:1:1" into {0,1,1}. The parsed
                                                    // array replaces the default, so its length follows
                                                    // the string and is not forced to 24.
                                                    record.Sunday = dayData(item4.FirstAttribute.Value);
                                                    break;
                                                }
                                            case "monday":
                                                {
                                                    record.Monday = dayData(item4.FirstAttribute.Value);
                                                    break;
                                                }
                                            case "tuesday":
                                                {
                                                    record.Tuesday = dayData(item4.FirstAttribute.Value);
                                                    break;
                                                }
                                            case "wednesday":
                                                {
                                                    record.Wednesday = dayData(item4.FirstAttribute.Value);
                                                    break;
                                                }
                                            case "thursday":
                                                {
                                                    record.Thursday = dayData(item4.FirstAttribute.Value);
                                                    break;
                                                }
                                            case "friday":
                                                {
                                                    record.Friday = dayData(item4.FirstAttribute.Value);
                                                    break;
                                                }
                                            case "saturday":
                                                {
                                                    record.Saturday = dayData(item4.FirstAttribute.Value);
                                                    break;
                                                }
                                            case "holiday":
                                                {
                                                    record.Holiday = dayData(item4.FirstAttribute.Value);
                                                    break;
                                                }
                                        }
                                    }
                                }
                                // id, preevent and postevent are read after the days. Each goes to
                                // its own property, so the order does not matter.
                                if (item3.HasAttributes)
                                {
                                    foreach (var item4 in item3.Attributes())
                                    {
                                        switch (item4.Name.ToString())
                                        {
                                            case "id":
                                                {
                                                    // A non-numeric id throws and ends the parse.
                                                    record.id = Int32.Parse(item4.Value);
                                                    break;
                                                }
                                            case "preevent":
                                                {
                                                    record.preevent = item4.Value;
                                                    break;
                                                }
                                            case "postevent":
                                                {
                                                    record.postevent = item4.Value;
                                                    break;
                                                }
                                        }
                                    }
                                }
                                // The record is added even with no children or attributes, keeping
                                // positions lined up with ModifyXml's schedule loop.
                                recordList.Add(record);
                            }
                        }//endofschedule
                        else if (item2.Name.ToString().ToLower().Equals("setup"))
                        {
                            //---record-profilename recprofileKey
                            var result = item2.Elements().Select(((value, i) => new { i, value }));

                            foreach (var value in result)
                            {
                                foreach (var item6 in value.value.Attributes())
                                {
                                    switch (item6.Name.ToString())
                                    {
                                        case "profile":
                                            // Profile and key land on the camera at the same
                                            // position, not on a camera found by id.
                                            cameraList[value.i].recprofilename = item6.Value;
                                            break;
                                        case "key":
                                            cameraList[value.i].recprofilekey = item6.Value;
                                            break;
                                    }
                                }
                            }
                        }


                    }

                }
                else if (item1.Name.ToString().ToLower().Equals("event"))
                {

                }
                else if (item1.Name.ToString().ToLower().Equals("network"))
                {

                }
                else if (item1.Name.ToString().ToLower().Equals("live"))
                {
                    // Within live, only the layout child is read. camlist is matched and skipped.
                    foreach (var item2 in item1.Elements())
                    {
                        if (item2.Name.ToString().ToLower().Equals("layout"))
                        {

                            // Looks three levels below layout. Every element there with attributes
                            // overwrites layout, so the last one in document order wins. Each such
                            // element must carry a type attribute.
                            foreach (var item3 in item2.Elements().Elements().Elements())
                            {
                                if (item3.HasAttributes)
                                {
                                    layout = item3.Attribute("type").Value.ToString();
                                }
                            }

                        }
                        else if (item2.Name.ToString().ToLower().Equals("camlist"))
                        {

                        }
                    }

                }
            }

        }

        /// <summary>
        /// Reloads the file instead of reusing anything from ParsingXml, then overwrites attribute
        /// values in place. Attributes already present are changed, and cam_model on setup is added
        /// when missing. Any exception, including an index past the end of cameraList or
        /// recordList, is caught at the bottom. An error while editing leaves the output file
        /// unwritten.
        /// </summary>
        public void ModifyXml(string filename)
        {
            try
            {
                XDocument xDoc = XDocument.Load(filename);
                IEnumerable<XElement> xnvr = xDoc.Elements();
                foreach (var item1 in xnvr.Elements())
                {
                    if (item1.Name.ToString().ToLower().Equals("system"))
                    {

                    }
                    else if (item1.Name.ToString().ToLower().Equals("permission"))
                    {

                    }
                    else if (item1.Name.ToString().ToLower().Equals("device"))
                    {
                        foreach (var item2 in item1.Elements())
                        {
                            if (item2.Name.ToString().ToLower().Equals("ipcamera"))
                            {
                                // Indexes the ipcamera grandchildren the same way ParsingXml did,
                                // so element i is updated from cameraList[i]. A file with more
                                // such elements than cameraList has entries throws, which ends the
                                // save.
                                var result = item2.Elements().Elements().Select(((value, i) => new { i, value }));
                                foreach (var value in result)
                                {
                                    // Slots without children are skipped here but still use up an
                                    // index. This matches ParsingXml, which added an entry for
                                    // them too.
                                    if (value.value.HasElements)
                                    {
                                        foreach (var item4 in value.value.Elements())
                                        {
                                            if (item4.Name.ToString().ToLower().Equals("setup") && item4.HasAttributes)
                                            {
                                                foreach (var item5 in item4.Attributes())
                                                {
                                                    // Only attributes present in the file are updated.
                                                    // mac and multichindex are left as the file had
                                                    // them.
                                                    switch (item5.Name.ToString())
                                                    {
                                                        case "model":
                                                            // An empty ipaddr marks an unused slot. Such a slot
                                                            // is saved as UNKNOWN, unused, protocol NONE and
                                                            // address 0.0.0.0. An occupied slot is always saved
                                                            // with this fixed model string. A missing ipaddr
                                                            // counts as empty.
                                                            item5.Value = string.IsNullOrEmpty(cameraList[value.i].ipaddr) ? "UNKNOWN" : "SNP-3370TH";
                                                            break;
                                                        case "camuse":
                                                            item5.Value = string.IsNullOrEmpty(cameraList[value.i].ipaddr) ? "0" : "1";
                                                            break;
                                                        case "camadddel":
                                                            item5.Value = string.IsNullOrEmpty(cameraList[value.i].ipaddr) ? "0" : "1";
                                                            break;
                                                        case "protocol":
                                                            item5.Value = string.IsNullOrEmpty(cameraList[value.i].ipaddr) ? "NONE" : cameraList[value.i].protocol;
                                                            break;
                                                        case "ipaddr":
                                                            item5.Value = cameraList[value.i].ipaddr.Equals("") ? "0.0.0.0" : cameraList[value.i].ipaddr;
                                                            break;
                                                        case "deviceport":
                                                            // Ports, credentials and sunapi are copied whether
                                                            // or not the slot has an address. An unused slot
                                                            // therefore gets whatever values its cameraList
                                                            // entry holds.
                                                            item5.Value = cameraList[value.i].deviceport;
                                                            break;
                                                        case "httpport":
                                                            item5.Value = cameraList[value.i].httpport;
                                                            break;
                                                        case "userid":
                                                            item5.Value = cameraList[value.i].userid;
                                                            break;
                                                        case "password":
                                                            item5.Value = cameraList[value.i].password;
                                                            break;
                                                        case "sunapi":
                                                            item5.Value = cameraList[value.i].supportsunapi;
                                                            break;
                                                        case "cam_model":
                                                            item5.Value = cameraList[value.i].cam_model;
                                                            break;
                                                    }
                                                    // Runs once per setup attribute, after the switch. A
                                                    // non-empty cam_model overwrites that attribute, or
                                                    // adds it to setup when the file lacks one. An empty
                                                    // cam_model is written only through the case above,
                                                    // which blanks an existing attribute.
                                                    if (!cameraList[value.i].cam_model.Equals(""))
                                                    {
                                                        item4.SetAttributeValue("cam_model", cameraList[value.i].cam_model);
                                                    }
                                                }
                                            }
                                            else if (item4.Name.ToString().ToLower().Equals("rtsp") && item4.HasAttributes)
                                            {
                                                //---rtsp----//
                                                foreach (var item5 in item4.Attributes())
                                                {
                                                    switch (item5.Name.ToString())
                                                    {
                                                        // Keeps the rtsp credentials in step with the userid
                                                        // and password written to setup.
                                                        case "userid":
                                                            item5.Value = cameraList[value.i].userid;
                                                            break;
                                                        case "password":
                                                            item5.Value = cameraList[value.i].password;
                                                            break;
                                                    }
                                                }
                                            }
                                            else if (item4.Name.ToString().ToLower().Equals("onvif") && item4.HasAttributes)
                                            {
                                                // Keeps the onvif credentials equal to the same
                                                // userid and password.
                                                foreach (var item5 in item4.Attributes())
                                                {
                                                    switch (item5.Name.ToString())
                                                    {
                                                        case "userid":
                                                            item5.Value = cameraList[value.i].userid;
                                                            break;
                                                        case "password":
                                                            item5.Value = cameraList[value.i].password;
                                                            break;
                                                    }
                                                }
                                            }
                                            else if (item4.Name.ToString().ToLower().Equals("live") && item4.HasAttributes)
                                            {
                                                //---live-profile--//
                                                foreach (var item5 in item4.Attributes())
                                                {
                                                    // When the live profile is Auto Make, both profile
                                                    // and key are blanked. continue moves to the next
                                                    // attribute, which here has the same effect as
                                                    // break.
                                                    switch (item5.Name.ToString())
                                                    {
                                                        case "profile":
                                                            if (cameraList[value.i].liveprofilename.Equals("Auto Make"))
                                                            {
                                                                item5.Value = "";
                                                                continue;
                                                            }
                                                            item5.Value = cameraList[value.i].liveprofilename;
                                                            break;
                                                        case "key":
                                                            if (cameraList[value.i].liveprofilename.Equals("Auto Make"))
                                                            {
                                                                item5.Value = "";
                                                                continue;
                                                            }
                                                            item5.Value = cameraList[value.i].liveprofilekey;
                                                            break;
                                                    }
                                                }
                                            }
                                            else if (item4.Name.ToString().ToLower().Equals("net") && item4.HasAttributes)
                                            {
                                                // net receives the same live profile name and key as
                                                // the live element, under the same Auto Make rule.
                                                foreach (var item5 in item4.Attributes())
                                                {
                                                    switch (item5.Name.ToString())
                                                    {
                                                        case "profile":
                                                            if (cameraList[value.i].liveprofilename.Equals("Auto Make"))
                                                            {
                                                                item5.Value = "";
                                                                continue;
                                                            }
                                                            item5.Value = cameraList[value.i].liveprofilename;
                                                            break;
                                                        case "key":
                                                            if (cameraList[value.i].liveprofilename.Equals("Auto Make"))
                                                            {
                                                                item5.Value = "";
                                                                continue;
                                                            }
                                                            item5.Value = cameraList[value.i].liveprofilekey;
                                                            break;
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    // Slot-level attributes are touched only for slots with an
                                    // address. An unused slot keeps its old name and
                                    // create_live_profile.
                                    if (value.value.HasAttributes && !string.IsNullOrEmpty(cameraList[value.i].ipaddr))
                                    {
                                        foreach (var item5 in value.value.Attributes())
                                        {
                                            switch (item5.Name.ToString())
                                            {
                                                case "name":
                                                    item5.Value = cameraList[value.i].name;
                                                    break;
                                                case "create_live_profile":
                                                    // This is 1 exactly when the live profile is Auto
                                                    // Make, the same case in which the live and net
                                                    // profile attributes are blanked.
                                                    if (cameraList[value.i].liveprofilename.Equals("Auto Make"))
                                                    {
                                                        item5.Value = "1";
                                                    }
                                                    else
                                                    {
                                                        item5.Value = "0";
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (item2.Name.ToString().ToLower().Equals("hdd"))
                            {

                            }
                            else if (item2.Name.ToString().ToLower().Equals("remotedevice"))
                            {
                            }
                            else if (item2.Name.ToString().ToLower().Equals("monitor"))
                            {
                            }
                            else if (item2.Name.ToString().ToLower().Equals("epos"))
                            {
                            }
                        }

                    }
                    else if (item1.Name.ToString().ToLower().Equals("recording"))
                    {
                        //schedules down here
                        foreach (var item2 in item1.Elements())
                        {

                            if (item2.Name.ToString().ToLower().Equals("schedule"))
                            {
                                // Child i of schedule is rewritten from recordList[i]. A file with
                                // more schedule entries than recordList throws, which ends the
                                // save.
                                var result = item2.Elements().Select(((value, i) => new { i, value }));

                                foreach (var value in result)
                                {
                                    // Entries without children are skipped but still use up an
                                    // index, matching ParsingXml.
                                    if (value.value.HasElements)
                                    {
                                        foreach (var item4 in value.value.Elements())
                                        {
                                            // Only the first attribute of each day element is
                                            // rewritten, mirroring how ParsingXml read it. For
                                            // example, a Monday of {0,0,1} is written as "0:0:1".
                                            switch (item4.Name.ToString())
                                            {
                                                case "sunday":
                                                    {
                                                        item4.FirstAttribute.Value = dayData(recordList[value.i].Sunday);
                                                        break;
                                                    }
                                                case "monday":
                                                    {
                                                        item4.FirstAttribute.Value = dayData(recordList[value.i].Monday);
                                                        break;
                                                    }
                                                case "tuesday":
                                                    {
                                                        item4.FirstAttribute.Value = dayData(recordList[value.i].Tuesday);
                                                        break;
                                                    }
                                                case "wednesday":
                                                    {
                                                        item4.FirstAttribute.Value = dayData(recordList[value.i].Wednesday);
                                                        break;
                                                    }
                                                case "thursday":
                                                    {
                                                        item4.FirstAttribute.Value = dayData(recordList[value.i].Thursday);
                                                        break;
                                                    }
                                                case "friday":
                                                    {
                                                        item4.FirstAttribute.Value = dayData(recordList[value.i].Friday);
                                                        break;
                                                    }
                                                case "saturday":
                                                    {
                                                        item4.FirstAttribute.Value = dayData(recordList[value.i].Saturday);
                                                        break;
                                                    }
                                                case "holiday":
                                                    {
                                                        item4.FirstAttribute.Value = dayData(recordList[value.i].Holiday);
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                }

                            }
                            else if (item2.Name.ToString().ToLower().Equals("setup"))
                            {
                                // Child i of recording/setup takes its profile and key from
                                // cameraList[i], as in ParsingXml.
                                var result = item2.Elements().Select(((value, i) => new { i, value }));
                                foreach (var value in result)
                                {
                                    foreach (var item3 in value.value.Attributes())
                                    {
                                        switch (item3.Name.ToString())
                                        {
                                            case "profile":
                                                item3.Value = cameraList[value.i].recprofilename;
                                                break;
                                            case "key":
                                                item3.Value = cameraList[value.i].recprofilekey;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (item1.Name.ToString().ToLower().Equals("event"))
                    {

                    }
                    else if (item1.Name.ToString().ToLower().Equals("network"))
                    {

                    }
                    else if (item1.Name.ToString().ToLower().Equals("live"))
                    {
                        foreach (var item2 in item1.Elements())
                        {
                            if (item2.Name.ToString().ToLower().Equals("layout"))
                            {

                                // Writes the single stored layout into every attributed element
                                // three levels below layout. Elements that held different types
                                // before all end up with the same value.
                                foreach (var item3 in item2.Elements().Elements().Elements())
                                {
                                    if (item3.HasAttributes)
                                    {
                                        item3.Attribute("type").Value = layout;
                                    }
                                }

                            }
                            else if (item2.Name.ToString().ToLower().Equals("camlist"))
                            {

                            }
                        }

                    }

                }
                // Saves to a fixed nvrconfig2.xml in the current working directory, not to the
                // file that was loaded. UTF8Encoding(false) leaves out the byte-order mark, and
                // elements are indented by four spaces.
                using (XmlTextWriter writer = new XmlTextWriter("nvrconfig2.xml", new UTF8Encoding(false)))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 4;
                    xDoc.Save(writer);
                }
                // A second pass reads the saved file back and inserts a space before every ?> on
                // every line. For example, encoding="utf-8"?> becomes encoding="utf-8" ?>. The
                // replace is purely textual, so a ?> inside an attribute value or text changes
                // too.
                string[] lines = System.IO.File.ReadAllLines("nvrconfig2.xml");
                lines = lines.Select(x => x.Replace("?>", " ?>")).ToArray();
                // Overwrites the same file with the patched lines. This StreamWriter constructor
                // writes UTF-8 without a byte-order mark. WriteLine ends each line with
                // Environment.NewLine, so line endings follow the platform.
                using (StreamWriter outputFile = new StreamWriter("nvrconfig2.xml", false))
                {
                    foreach (string line in lines)
                        outputFile.WriteLine(line);
                }
            }
            catch (Exception e)
            {
                // Every failure above shows the same generic message. The exception's own message
                // goes only to the console.
                System.Windows.Forms.MessageBox.Show("Save Fail ");
                Console.WriteLine("xml Modify Error" + e.Message);
            }
        }
        /// <summary>
        /// Splits on colons and parses each part: "0:1:1" gives {0,1,1}. Any empty or non-numeric
        /// part throws FormatException, and so does an empty string or "0::1".
        /// </summary>
        public int[] dayData(String value)
        {
            return value.Split(':').Select(s => Int32.Parse(s)).ToArray();
        }
        /// <summary>
        /// Appends each value followed by a colon, then drops the trailing colon: {0,1,1} gives
        /// "0:1:1:" and then "0:1:1". An empty array leaves v empty and Substring(0, -1) throws, so
        /// the array needs at least one element.
        /// </summary>
        public String dayData(int[] value)
        {
            String v = "";
            foreach (var cvalue in value)
            {
                v += cvalue.ToString() + ":";
            }
            return v.Substring(0, v.Length - 1);
        }
    }

    #region Local_class
    /// <summary>
    /// Holds one camera slot. id defaults to 0 and every string stays null until ParsingXml sets
    /// it.
    /// </summary>
    public class cameraConfig
    {
        public int id { get; set; }
        public string name { get; set; }
        //---setup--//
        public string cam_model { get; set; }
        /// <summary>
        /// Read from setup's model attribute; ModifyXml writes a fixed string instead of this
        /// value.
        /// </summary>
        public string model { get; set; }
        public string protocol { get; set; }
        /// <summary>
        /// Whether this is empty decides if ModifyXml treats the slot as used, which sets its
        /// flags, protocol and address.
        /// </summary>
        public string ipaddr { get; set; }
        /// <summary>
        /// Read from setup but never written back.
        /// </summary>
        public string mac { get; set; }
        public string deviceport { get; set; }
        public string httpport { get; set; }
        public string userid { get; set; }
        public string password { get; set; }
        //---record-profile
        public string recprofilekey { get; set; }
        /// <summary>
        /// Filled by position from recording/setup, not from the camera element itself.
        /// </summary>
        public string recprofilename { get; set; }
        //---live-profile
        public string liveprofilekey { get; set; }
        /// <summary>
        /// The value Auto Make has special meaning in ModifyXml for the live, net and
        /// create_live_profile attributes.
        /// </summary>
        public string liveprofilename { get; set; }
        //---sunapi--//
        public string supportsunapi { get; set; }
        //---multich--//
        public string multich { get; set; }
    }
    /// <summary>
    /// Holds one schedule entry: an id, pre- and post-event values as read, and one int array per
    /// weekday plus holiday. Each array starts as 24 zeros. The setters accept an array of any
    /// length, and the getters return the stored array itself, so changes made through it alter the
    /// record directly.
    /// </summary>
    public class recordConfig
    {
        /// <summary>
        /// Parsed from the schedule entry's id attribute; ModifyXml does not write it back.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// preevent and postevent are read as strings. ModifyXml's schedule pass does not write
        /// them back.
        /// </summary>
        public string preevent { get; set; }
        public string postevent { get; set; }

        private int[] sunday = new int[24];
        private int[] monday = new int[24];
        private int[] tuesday = new int[24];
        private int[] wednesday = new int[24];
        private int[] thursday = new int[24];
        private int[] friday = new int[24];
        private int[] saturday = new int[24];
        private int[] holiday = new int[24];

        public int[] Sunday
        {
            get { return sunday; }
            set { sunday = value; }
        }

        public int[] Monday
        {
            get { return monday; }
            set { monday = value; }
        }
        public int[] Tuesday
        {
            get { return tuesday; }
            set { tuesday = value; }
        }
        public int[] Wednesday
        {
            get { return wednesday; }
            set { wednesday = value; }
        }
        public int[] Thursday
        {
            get { return thursday; }
            set { thursday = value; }
        }
        public int[] Friday
        {
            get { return friday; }
            set { friday = value; }
        }
        public int[] Saturday
        {
            get { return saturday; }
            set { saturday = value; }
        }
        public int[] Holiday
        {
            get { return holiday; }
            set { holiday = value; }
        }
    }
    #endregion
}
