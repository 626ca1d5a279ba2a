/*
 * Exports an NVR configuration XML file to an Excel workbook through Office interop. MakeExcel
 * starts Excel, adds a workbook, writes row labels into column A, fills data cells from the XML,
 * then saves and shuts Excel down. Each parsing method reads one branch of the XML with XPath,
 * builds a multi-line text per item and writes it into a fixed row, one column per item starting
 * at column B. The Excel application, workbook and worksheet live in fields shared by every step,
 * so MakeFile must run before any cell is written and QuitExcel releases them at the end. Each
 * parsing stage adds a success or failure flag to errorCode, which is logged when an exception
 * reaches MakeExcel.
 */
using IP_Installer.Common;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

namespace IP_Installer.UI.NVRcofigToExcel
{
    /// <summary>
    /// State is kept in fields across the steps of one MakeExcel call; the parsing methods build
    /// their cell text in the public string fields and write it straight into workSheet.
    /// </summary>
    class ConvertExcel
    {
        /// <summary>
        /// Created by RunExcel; released and set to null by QuitExcel.
        /// </summary>
        private Excel.Application excelApplication;
        /// <summary>
        /// Workbook and its first sheet, set by MakeFile; every parsing method writes into
        /// workSheet, so it must be non-null before ParsingXml runs.
        /// </summary>
        private Excel.Workbook workBook;
        private Excel.Worksheet workSheet;

        /// <summary>
        /// Filled by nodeSystemParsing and read back by ParsingXml for the DST cell; properties
        /// that were never set stay null and print as empty text.
        /// </summary>
        DstInfo dst;
        /// <summary>
        /// Filled by nodeSystemParsing and written by ParsingXml to rows 3 to 5 of column B.
        /// </summary>
        DateTimeInfo datatime;
        /// <summary>
        /// Scratch text for cells. Most of these are reset at the start of each loop item, but
        /// ipfilteringInfo and hddInfo are only appended to and never reset.
        /// </summary>
        public string ethernetInfo;
        public string ipfilteringInfo;
        public string cameraInfo;
        public string scheduleInfo;
        public string remoteInfo;
        public string hddInfo;
        public string eventSensors;
        public string eventMotion;
        public string userlist;
        public string hddcheckInfo;
        /// <summary>
        /// Each stage adds its own power of two: system 2 on success or 1 on failure, permission
        /// 32/16, device 512/256, recording 8192/4096, event 131072/65536, network 2097152/1048576.
        /// A full run ends at 2236962; if device parsing throws after system and permission
        /// succeeded, the logged value is 2+32+256 = 290. The constructor is the only place it is
        /// set to zero, so a second export on the same instance adds to the earlier total.
        /// </summary>
        public int errorCode;
        
    
        public ConvertExcel()
        {
            dst = new DstInfo();
            datatime = new DateTimeInfo();
            errorCode = 0;
        }


        /// <summary>
        /// Runs the steps in a fixed order and returns false when Excel cannot start or when any
        /// step throws. fileName is the workbook target and xmlfilename the source configuration.
        /// Exceptions caught inside MakeFile, MakeTitle and CloseExcel are only logged there, so
        /// they do not by themselves make this method return false.
        /// </summary>
        public bool MakeExcel(string fileName, string xmlfilename)
        {
            try
            {
                   // RunExcel has already shown a message box on failure, so nothing is logged
                   // here.
                   if(!RunExcel())return false;
                        MakeFile();
                        MakeTitle();
                        // Must follow MakeFile and MakeTitle because it writes into workSheet
                        // below the labels.
                        ParsingXml(xmlfilename);
                        SaveData();
                       // CloseExcel saves and then always quits Excel in its finally block.
                       CloseExcel(fileName);              
              
            }
            catch (Exception e)
            {
                SystemExceptionHandler.Instance.CurrentLog(e.ToString()+"ErrorCode: "+errorCode);
                // Closes the workbook without saving and quits Excel, so nothing is written to
                // fileName on this path.
                QuitExcel();
                return false;
            }
           
            return true;
        }

        /// <summary>
        ///  Excel 어플리케이션을 실행한다
        /// </summary>
        private bool RunExcel()
        {
            try
            {
                // Starts a new Excel instance through COM; when that throws, the user sees the
                // error text and the method returns false.
                excelApplication = new Microsoft.Office.Interop.Excel.ApplicationClass();
            }
            catch (Exception err)
            {
                MessageBox.Show("Excel Execution Error :" + err.ToString(), MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        ///  XmlNode Parsing
        /// </summary>
        private void ParsingXml(string filename)
        {
            XmlDocument xmlDoc = new XmlDocument();
            FileInfo oFileInfo = new FileInfo(filename);
            // When the file does not exist the node parsers are skipped, but the date, time and
            // DST cells below are still written from whatever dst and datatime hold.
            if (oFileInfo.Exists)
            {
                // Load throws on malformed XML, and that exception goes up to MakeExcel.
                xmlDoc.Load(filename);
                // System parsing must run before the cell writes below, since those cells come
                // from the dst and datatime it fills.
                nodeSystemParsing(xmlDoc);
                nodePermissionParsing(xmlDoc);
                nodeDeviceParsing(xmlDoc);
                nodeRecordingParsing(xmlDoc);
                nodeNetworkParsing(xmlDoc);
                nodeEventParsing(xmlDoc);
            }
           

            // Rows 3 to 6 of column B line up with the labels MakeTitle writes there.
            workSheet.Cells[3, 2] = datatime.DateFormat;
            workSheet.Cells[4, 2] = datatime.TimeZone;
            workSheet.Cells[5, 2] = datatime.TimeSync;
            // Example: onoff "1", start month 3, week 2, wday 0, hour 2, min 0 gives "Use: 1",
            // then a line "[Start] Month:3,Week:2,Day:0,Hour:2,Min:0" and a matching "[End]" line,
            // all in one cell.
            workSheet.Cells[6, 2] = dst.Onoff + "\n [Start] Month:" + dst.StartMonth + ",Week:" + dst.StartWeek + ",Day:" + dst.StartDay + ",Hour:" + dst.StartHour + ",Min:" + dst.StartMin + "\n [End] Month:" + dst.EndMonth + ",Week:" + dst.EndWeek + ",Day:" + dst.EndDay + ",Hour:" + dst.EndHour + ",Min:" + dst.EndMin;
           
         }
        
            /// <summary>
            /// Reads every datetime node; each child that is present overwrites the stored values,
            /// so with several datetime nodes the last one wins and absent children leave earlier
            /// values untouched. GetAttribute on an element returns an empty string for a missing
            /// attribute, so a dst start element without a month gives an empty field instead of
            /// throwing.
            /// </summary>
            private void nodeSystemParsing(XmlDocument node)
        {
               try
            {
                 foreach (XmlNode n in node.SelectNodes("/configuration/system/datetime"))
                 { 
                     if (n["date"] != null && n["date"].Attributes["format"] != null)
                     { 
                         datatime.DateFormat =  n["date"].Attributes["format"].Value; 
                     }
                     if (n["timezone"] != null)
                     {  
                         // Only the hour attribute of the time zone is kept.
                         datatime.TimeZone =  n["timezone"].GetAttribute("hour");
                     }
                     if (n["timesync"] != null)
                     { 
                         datatime.TimeSync = "Use: " + n["timesync"].GetAttribute("onoff");
                         datatime.TimeSync += ", Url: " + n["timesync"].GetAttribute("url");
                     }
                     if (n["dst"] != null)
                     {
                         dst.Onoff = "Use: " + n["dst"].GetAttribute("onoff");
                         if (n["dst"]["start"] != null)
                         { 
                             dst.StartMonth = n["dst"]["start"].GetAttribute("month");
                             dst.StartWeek = n["dst"]["start"].GetAttribute("week");
                             dst.StartDay = n["dst"]["start"].GetAttribute("wday");
                             dst.StartHour = n["dst"]["start"].GetAttribute("hour");
                             dst.StartMin = n["dst"]["start"].GetAttribute("min");
                         }
                         if (n["dst"]["end"] != null)
                         { 
                             dst.EndMonth = n["dst"]["end"].GetAttribute("month");
                             dst.EndWeek = n["dst"]["end"].GetAttribute("week");
                             dst.EndDay = n["dst"]["end"].GetAttribute("wday");
                             dst.EndHour = n["dst"]["end"].GetAttribute("hour");
                             dst.EndMin = n["dst"]["end"].GetAttribute("min");
                         }
                         
                     } 
                 }
               // Success flag for this stage; when anything above throws, the failure flag 1 is
               // added instead and the exception is rethrown so MakeExcel stops the export.
               errorCode +=2;
            }
            catch (Exception)
            {
                errorCode +=1;
                throw;
            }
        }
        /// <summary>
        /// Writes one cell per user group into row 15, column B for the first group, C for the
        /// second and so on. Each cell lists the group name and then one line per permission child
        /// that is present, where an onoff of "0" prints OFF and any other value prints ON. A
        /// missing element or attribute leaves its line out instead of throwing.
        /// </summary>
        private void nodePermissionParsing(XmlDocument doc)
        {
            try
            {
                XmlNodeList nodeGroup = doc.SelectNodes("/configuration/permission/usergroup/group");

                for (int i = 0; i < nodeGroup.Count; ++i)
                {
                   // Reset for each group so a cell holds only its own group; a null string
                   // concatenated with text gives just the text.
                   userlist = null;
                    if (nodeGroup[i] != null)
                    {
                        if (nodeGroup[i].Attributes != null)
                        {
                            if (nodeGroup[i].Attributes["name"] != null && nodeGroup[i].Attributes["name"].Value != null)
                            { 
                                // Numbering follows the position in the node list, starting at 1.
                                userlist = userlist + "[User " + (i + 1) + "  Name: " + nodeGroup[i].Attributes["name"].Value+" ]\n";
                            }
                        }
                        if (nodeGroup[i]["live"] != null && nodeGroup[i]["live"].Attributes != null && nodeGroup[i]["live"].Attributes["onoff"] != null && nodeGroup[i]["live"].Attributes["onoff"].Value != null)
                        { 
                           userlist = userlist + "Live: " + (nodeGroup[i]["live"].Attributes["onoff"].Value.Equals("0")? "OFF" : "ON") + "\n";
                        }
                        if (nodeGroup[i]["search"] != null && nodeGroup[i]["search"].Attributes != null && nodeGroup[i]["search"].Attributes["onoff"] != null && nodeGroup[i]["search"].Attributes["onoff"].Value != null)
                        { 
                            userlist = userlist + "Search: " + (nodeGroup[i]["search"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }
                        if (nodeGroup[i]["backup"] != null && nodeGroup[i]["backup"].Attributes != null && nodeGroup[i]["backup"].Attributes["onoff"] != null && nodeGroup[i]["backup"].Attributes["onoff"].Value != null)
                        { 
                            userlist = userlist + "Backup: " + (nodeGroup[i]["backup"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }
                        if (nodeGroup[i]["menu"] != null && nodeGroup[i]["menu"].Attributes != null && nodeGroup[i]["menu"].Attributes["onoff"] != null && nodeGroup[i]["menu"].Attributes["onoff"].Value != null)
                        { 
                            userlist = userlist + "Menu: " + (nodeGroup[i]["menu"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }
                        if (nodeGroup[i]["recordlock"] != null && nodeGroup[i]["recordlock"].Attributes != null && nodeGroup[i]["recordlock"].Attributes["onoff"] != null && nodeGroup[i]["recordlock"].Attributes["onoff"].Value != null)
                        { 
                            userlist = userlist + "Recordlock: " + (nodeGroup[i]["recordlock"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }
                        if (nodeGroup[i]["ptz"] != null && nodeGroup[i]["ptz"].Attributes != null && nodeGroup[i]["ptz"].Attributes["onoff"] != null && nodeGroup[i]["ptz"].Attributes["onoff"].Value != null)
                        { 
                            userlist = userlist + "Ptz: " + (nodeGroup[i]["ptz"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }
                        if (nodeGroup[i]["remotealarm"] != null && nodeGroup[i]["remotealarm"].Attributes != null && nodeGroup[i]["remotealarm"].Attributes["onoff"] != null && nodeGroup[i]["remotealarm"].Attributes["onoff"].Value != null)
                        { 
                            userlist = userlist + "Remotealarm: " + (nodeGroup[i]["remotealarm"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }
                        if (nodeGroup[i]["shutdown"] != null && nodeGroup[i]["shutdown"].Attributes != null && nodeGroup[i]["shutdown"].Attributes["onoff"] != null && nodeGroup[i]["shutdown"].Attributes["onoff"].Value != null)
                        { 
                            userlist = userlist + "Shutdown: " + (nodeGroup[i]["shutdown"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }
                        if (nodeGroup[i]["record"] != null && nodeGroup[i]["record"].Attributes != null && nodeGroup[i]["record"].Attributes["onoff"] != null && nodeGroup[i]["record"].Attributes["onoff"].Value != null)
                        { 
                            userlist = userlist + "Record: " + (nodeGroup[i]["record"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }                            

                    }
                    // Written for every group, even one with no name and no recognised children.
                    workSheet.Cells[15, 2 + i] = userlist;
                    
                }
                errorCode += 32;
            }
            catch (Exception)
            {
                errorCode += 16;
                throw;
            }
            
        }
        /// <summary>
        /// Fills three areas: one camera cell per camera in row 9, the HDD alarm summary in row 13
        /// and the remote-control setting in row 7. Cameras under device and ipcamera entries under
        /// recording setup are paired purely by position, so the i-th camera takes the i-th setup
        /// entry.
        /// </summary>
        private void nodeDeviceParsing(XmlDocument doc)
        {
            try
            {
                XmlNodeList cameraList = doc.SelectNodes("/configuration/device/ipcamera/camera/camera");
                XmlNodeList cameraSetupList = doc.SelectNodes("/configuration/recording/setup/ipcamera");

                for (int i = 0; i <= cameraList.Count - 1; ++i)
                {
                    cameraInfo = null;
                    cameraInfo = cameraInfo + "[Camera " + (i + 1) + "]\n";
                    if (cameraList[i] != null)
                    {

                        // The name/model line and the IP/port line each need both of their
                        // attributes; if either is absent the whole line is dropped.
                        if (cameraList[i] != null && cameraList[i].Attributes != null  && cameraList[i]["setup"] != null && cameraList[i]["setup"].Attributes != null)
                        {
                            if (cameraList[i].Attributes["name"]!=null && cameraList[i].Attributes["name"].Value!=null && cameraList[i]["setup"].Attributes["model"] != null && cameraList[i]["setup"].Attributes["model"].Value != null)
                            { 
                                cameraInfo = cameraInfo + "Nmae:" + cameraList[i].Attributes["name"].Value + ", Model:" + cameraList[i]["setup"].Attributes["model"].Value + "\n";
                            }
                            if (cameraList[i]["setup"].Attributes["ipaddr"] != null && cameraList[i]["setup"].Attributes["ipaddr"].Value != null && cameraList[i]["setup"].Attributes["deviceport"] != null && cameraList[i]["setup"].Attributes["deviceport"].Value != null)
                            { 
                               cameraInfo = cameraInfo + "IP:" + cameraList[i]["setup"].Attributes["ipaddr"].Value + ", Port:" + cameraList[i]["setup"].Attributes["deviceport"].Value + "\n";
                            }
                        }
                        // The XmlNodeList indexer returns null past the end, so a camera with no
                        // matching setup entry gets no profile lines. When the entry exists, its
                        // profile and key attributes are read without checks, and a missing one
                        // throws and ends the export.
                        if (cameraSetupList[i] != null && cameraSetupList[i].Attributes != null)
                        {
                            cameraInfo = cameraInfo + "Profile Name: " + cameraSetupList[i].Attributes["profile"].Value + "\n";
                            cameraInfo = cameraInfo + "Profile Number: " + cameraSetupList[i].Attributes["key"].Value;
                        }
                    }
                    workSheet.Cells[9, 2 + i] = cameraInfo;
                }

                // Each alarm line runs its port mask through channelNum32, for example port "0x3"
                // gives "1,2"; the Beep text is ON whenever the port value is anything but the
                // literal "0".
                XmlNode hddNode = doc.SelectSingleNode("/configuration/device/hdd");
                if (hddNode != null)
                {
                    if (hddNode["checkalarm"] != null && hddNode["checkalarm"].Attributes["port"] != null && hddNode["checkalarm"].Attributes["port"].Value != null)
                    {
                         hddcheckInfo = "Check Alarm Port: " + channelNum32(hddNode["checkalarm"].Attributes["port"].Value);
                         hddcheckInfo = hddcheckInfo + "Beep: " + (hddNode["checkalarm"].Attributes["port"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                    }

                    if (hddNode["changealarm"] != null && hddNode["changealarm"].Attributes["port"] != null && hddNode["changealarm"].Attributes["port"].Value != null)
                    {
                         hddcheckInfo = hddcheckInfo + "Change Alarm Port: " + channelNum32(hddNode["changealarm"].Attributes["port"].Value);
                         hddcheckInfo = hddcheckInfo + "Beep: " + (hddNode["changealarm"].Attributes["port"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                    }


                    if (hddNode["iscsialarm"] != null && hddNode["iscsialarm"].Attributes["port"] != null && hddNode["iscsialarm"].Attributes["port"].Value != null && hddNode["iscsialarm"].Attributes["port"].Value != null)
                    {
                         hddcheckInfo = hddcheckInfo + "Iscsi Alarm Port: " + channelNum32(hddNode["iscsialarm"].Attributes["port"].Value);
                         hddcheckInfo = hddcheckInfo + "Beep: " + (hddNode["iscsialarm"].Attributes["port"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                    }
                }
              

                // Written even when no hdd node exists, using whatever hddcheckInfo held at that
                // point.
                workSheet.Cells[13, 2] = hddcheckInfo;

                XmlNodeList remoteNode = doc.SelectNodes("/configuration/device/remotedevice");
                // With several remotedevice nodes, each matching one overwrites cell (7,2), so the
                // last one wins.
                foreach (XmlNode n in remoteNode)
                {
                    if (n["remocon"] != null && n["remocon"].Attributes != null && n["remocon"].Attributes["onoff"] != null && n["remocon"].Attributes["onoff"].Value != null)
                    {
                        remoteInfo = "Use: " + n["remocon"].Attributes["onoff"].Value;
                        workSheet.Cells[7, 2] = remoteInfo;
                    }
                }
                // Success flag for device parsing; 256 is added instead on failure.
                errorCode += 512;
            }
            catch (Exception)
            {
                errorCode += 256;
                throw;
            }
        }
        /// <summary>
        /// Writes one schedule cell per recording channel into row 10 and an HDD option summary
        /// into row 11. For each channel the preevent and postevent durations go through
        /// changeTime, and each weekday plus holiday shows its raw record value, whose codes the
        /// row label explains. All of these attributes and day elements are required: a missing one
        /// throws, adds the failure flag and aborts the export.
        /// </summary>
        private void nodeRecordingParsing(XmlDocument doc)
        {
            try { 
            XmlNodeList scheduleList = doc.SelectNodes("/configuration/recording/schedule/channel");
            
            for (int i = 0; i <= scheduleList.Count - 1; ++i)
            {
                scheduleInfo = null;
                // The heading is the same for every channel; only the column position tells
                // channels apart.
                scheduleInfo = scheduleInfo + "[Evnet]\n";

               
                    if (scheduleList[i] != null && scheduleList[i].Attributes != null)
                    {
                        scheduleInfo = scheduleInfo + "Pre: " + changeTime(scheduleList[i].Attributes["preevent"].Value) + ", ";
                        scheduleInfo = scheduleInfo + "Post: " + changeTime(scheduleList[i].Attributes["postevent"].Value) + "\n";
                        scheduleInfo = scheduleInfo + "Sun:" + scheduleList[i]["sunday"].Attributes["record"].Value + "\n";
                        scheduleInfo = scheduleInfo + "Mon:" + scheduleList[i]["monday"].Attributes["record"].Value + "\n";
                        scheduleInfo = scheduleInfo + "Tue:" + scheduleList[i]["tuesday"].Attributes["record"].Value + "\n";
                        scheduleInfo = scheduleInfo + "Wed:" + scheduleList[i]["wednesday"].Attributes["record"].Value + "\n";
                        scheduleInfo = scheduleInfo + "Thu:" + scheduleList[i]["thursday"].Attributes["record"].Value + "\n";
                        scheduleInfo = scheduleInfo + "Fri:" + scheduleList[i]["friday"].Attributes["record"].Value + "\n";
                        scheduleInfo = scheduleInfo + "Sat:" + scheduleList[i]["saturday"].Attributes["record"].Value + "\n";
                        scheduleInfo = scheduleInfo + "Holiday:" + scheduleList[i]["holiday"].Attributes["record"].Value + "\n";
                       
                    }
                    workSheet.Cells[10, 2 + i] = scheduleInfo;
               
            }
            XmlNodeList recordingOption = doc.SelectNodes("/configuration/recording/option");
            // hddInfo keeps growing across option nodes, and cell (11,2) is rewritten after each
            // node, so it ends up holding the text of all of them.
            foreach (XmlNode n in recordingOption)
            {
                if (n["hdd"] != null)
                {
                    if (n["hdd"].Attributes["overwrite"] != null && n["hdd"].Attributes["overwrite"].Value != null)
                    {
                       hddInfo = hddInfo + "Over Write: " + (n["hdd"].Attributes["overwrite"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                    }
                    if (n["hdd"].Attributes["stopbeep"] != null && n["hdd"].Attributes["stopbeep"].Value != null)
                    {
                       hddInfo = hddInfo + "Stop Beep: " + (n["hdd"].Attributes["stopbeep"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                    }
                }
                if (n["autodelete"] != null && n["autodelete"].Attributes["onoff"] != null && n["autodelete"].Attributes["onoff"].Value != null)
                {
                   hddInfo = hddInfo + "Auto Delete: " + (n["autodelete"].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON");
                }

                workSheet.Cells[11, 2] = hddInfo;
            }
                // Success flag for recording parsing; 4096 is added instead on failure.
                errorCode += 8192;
            }
            catch (Exception)
            { 
                errorCode += 4096;
                throw;
            }
        }
        /// <summary>
        /// Writes one sensor cell per sensor into row 12 and one motion cell per motion channel
        /// into row 14. The number of motion channels also serves as the camera count: up to 32,
        /// only the channel31 mask is used; above 32, the channel63 mask adds channels 33 to 64. A
        /// mask of exactly "0xffffffff" is shown as ALL instead of a list.
        /// </summary>
        private void nodeEventParsing(XmlDocument doc)
        {
            try
            {
                XmlNodeList sensorList = doc.SelectNodes("/configuration/event/sensors/sensor");
                XmlNodeList motionList = doc.SelectNodes("/configuration/event/motion/channel");
                // Shared by both loops to choose between the one-mask and two-mask cases.
                int cameraCount = motionList.Count;

                for (int i = 0; i <= sensorList.Count - 1; ++i)
                {
                    eventSensors = null;
                    eventSensors = eventSensors + "[Sensor " + (i + 1) + "]\n";

                    if (sensorList[i] != null && sensorList[i].Attributes != null)
                    {
                        if (sensorList[i].Attributes["mode"] != null && sensorList[i].Attributes["mode"].Value != null)
                        {
                            eventSensors = eventSensors + "Mode: " + sensorList[i].Attributes["mode"].Value + "\n";
                        }
                        // The ALL test is a literal string comparison, so "0xFFFFFFFF" falls
                        // through to the next branch and is listed as channels 1 to 32 by
                        // channelNum32.
                        if (cameraCount <= 32 && sensorList[i].Attributes["channel31"] != null && sensorList[i].Attributes["channel31"].Value != null && sensorList[i].Attributes["channel31"].Value.Equals("0xffffffff"))
                        {
                            eventSensors += "Camera Channel: ALL";
                        }
                        else if (cameraCount <= 32 && sensorList[i].Attributes["channel31"] != null && sensorList[i].Attributes["channel31"].Value != null)
                        {
                            eventSensors = eventSensors + "Camera Channel: " + channelNum32(sensorList[i].Attributes["channel31"].Value);
                        }
                        else if (cameraCount > 32 && sensorList[i].Attributes["channel31"] != null && sensorList[i].Attributes["channel31"].Value != null && sensorList[i].Attributes["channel63"] != null && sensorList[i].Attributes["channel63"].Value != null)
                        {
                            // Reached only above 32 cameras with both masks present; if either
                            // mask is missing, no camera channel text is added for this sensor.
                            // ALL needs both masks equal to "0xffffffff".
                            if (sensorList[i].Attributes["channel31"].Value.Equals("0xffffffff") && sensorList[i].Attributes["channel63"].Value.Equals("0xffffffff"))
                            {
                                eventSensors += "Camera Channel: ALL";
                            }
                            else
                            {
                                // Example: channel31 "0x1" and channel63 "0x2" give "Camera
                                // Channel: 1,34".
                                eventSensors = eventSensors + "Camera Channel: " + channelNum32(sensorList[i].Attributes["channel31"].Value) + "," + channelNum64(sensorList[i].Attributes["channel63"].Value);
                            }
                        }
                        // Ends the camera line; when the all attribute is "1", the alarm list and
                        // beep below are skipped entirely.
                        eventSensors += "\n";
                        //all 값 확인
                        if (sensorList[i].Attributes["all"] != null && sensorList[i].Attributes["all"].Value != null && sensorList[i].Attributes["all"].Value.Equals("1"))
                        {

                            eventSensors += "Alarm Output: ALL";
                        }
                        else
                        {
                            if (sensorList[i].Attributes["alarm"] != null && sensorList[i].Attributes["alarm"].Value != null)
                            {
                                eventSensors = eventSensors + "Alarm Output: " + channelNum32(sensorList[i].Attributes["alarm"].Value);
                            }
                            //beep 값 확인
                            if (sensorList[i].Attributes["beep"] != null && sensorList[i].Attributes["beep"].Value != null)
                            {
                                // Any beep value other than "0" appends BEEP after the alarm list
                                // on the same line.
                                eventSensors += sensorList[i].Attributes["beep"].Value.Equals("0") ? "" : " BEEP";
                            }
                        }
                        // Only sensors that have attributes get a cell, so a sensor node without
                        // attributes leaves its column empty.
                        workSheet.Cells[12, 2 + i] = eventSensors;
                    }
                }
                for (int i = 0; i <= motionList.Count - 1; ++i)
                {
                    eventMotion = null;
                    eventMotion = eventMotion + "[Channel " + (i + 1) + "]\n";

                    // Unlike the sensor loop, va_onoff, onoff, channel31, all, alarm and beep are
                    // read without null checks, and so is channel63 above 32 channels; a motion
                    // channel missing any of them throws and aborts the export. Only
                    // smartsearch_onoff is optional.
                    if (motionList[i] != null && motionList[i].Attributes != null)
                    {
                        //va_onoff 확인
                        eventMotion = eventMotion + "Camera Event: " + (motionList[i].Attributes["va_onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        //onoff 확인
                        eventMotion = eventMotion + "Motion Detection: " + (motionList[i].Attributes["onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        //smartsearch_onoff 확인
                        if (motionList[i].Attributes["smartsearch_onoff"] != null)
                        {
                            eventMotion = eventMotion + "Smart Search: " + (motionList[i].Attributes["smartsearch_onoff"].Value.Equals("0") ? "OFF" : "ON") + "\n";
                        }
                        //channelNum32  확인
                        if (cameraCount <= 32)
                        {
                            // Example: channel31 "0x5" gives "Camera Channel: 1,3".
                            eventMotion = eventMotion + "Camera Channel: " + channelNum32(motionList[i].Attributes["channel31"].Value);
                        }
                        else if (cameraCount > 32)
                        {
                            // With more than 32 channels, channel63 alone is shown when channel31
                            // yields no channels. Otherwise the channel31 list is followed by the
                            // channel63 one, when that mask has bits set.
                            if (channelNum32(motionList[i].Attributes["channel31"].Value).Length == 0)
                            {
                                // Example: channel31 "0" and channel63 "0x1" print "Camera
                                // Channel: 33".
                                eventMotion = eventMotion + "Camera Channel: " + channelNum64(motionList[i].Attributes["channel63"].Value); 
                            }
                            else
                            {
                                 // Example: channel31 "0x1" and channel63 "0" print "Camera
                                 // Channel: 1", with no trailing comma.
                                 eventMotion = eventMotion + "Camera Channel: " + channelNum32(motionList[i].Attributes["channel31"].Value)
                                     + (channelNum64(motionList[i].Attributes["channel63"].Value).Length == 0 ? "" : "," + channelNum64(motionList[i].Attributes["channel63"].Value));
                            }
                        }
                        

                        eventMotion += "\n";
                        //all 값확인
                        if (motionList[i].Attributes["all"].Value.Equals("1"))
                        {

                            // With all set to "1" the alarm and beep attributes are not read at
                            // all.
                            eventMotion += "Alarm Output: ALL";
                        }
                        else
                        {
                            //alarm 값 확인
                            eventMotion = eventMotion + "Alarm Output: " + channelNum32(motionList[i].Attributes["alarm"].Value);

                            //beep 값 확인                            
                            eventMotion += motionList[i].Attributes["beep"].Value.Equals("0") ? "" : " BEEP";
                        }
                    }
                    // Written for every motion channel, including one whose node has no
                    // attributes.
                    workSheet.Cells[14, 2 + i] = eventMotion;
                }
                // Success flag for event parsing; 65536 is added instead on failure.
                errorCode += 131072;
            }
            catch (Exception)
            {
                errorCode += 65536;
                throw;
            }
        }

        /// <summary>
        /// Writes one cell per ethernet connection into row 2, then collects every IP filter into a
        /// single cell at row 8. The connection attributes mode, bandwidth, bandwidthmode, ipaddr,
        /// gateway, subnetmask and dns are read unchecked, so a missing one throws and aborts the
        /// export. Filter attributes are optional and skipped when absent.
        /// </summary>
        private void nodeNetworkParsing(XmlDocument doc)
        {
            try
            {
                
                XmlNodeList lanCards = doc.SelectNodes("/configuration/network/ethernet/connection");
                for (int i = 0; i <= lanCards.Count - 1; ++i)
                {
                    ethernetInfo = null;
                    ethernetInfo = ethernetInfo + "[Ethernet " + (i + 1) + "]\n";
                    if (lanCards[i] != null && lanCards[i].Attributes != null)
                    {
                        ethernetInfo = ethernetInfo + "Mode:" + lanCards[i].Attributes["mode"].Value + "\n";
                        ethernetInfo = ethernetInfo + "Bandwidth:" + lanCards[i].Attributes["bandwidth"].Value;
                        // A bandwidthmode of "0" labels the bandwidth in kbps and any other value
                        // in Mbps; for example, bandwidth 512 with mode 0 prints "Bandwidth:512
                        // kbps".
                        ethernetInfo += lanCards[i].Attributes["bandwidthmode"].Value.Equals("0") ? " kbps\n" : " Mbps\n";
                        ethernetInfo = ethernetInfo + "IP:" + lanCards[i].Attributes["ipaddr"].Value + "\n";
                        ethernetInfo = ethernetInfo + "Gateway:" + lanCards[i].Attributes["gateway"].Value + "\n";
                        ethernetInfo = ethernetInfo + "Subnetmask:" + lanCards[i].Attributes["subnetmask"].Value + "\n";
                        ethernetInfo = ethernetInfo + "DNS:" + lanCards[i].Attributes["dns"].Value + "\n";
                    }
                    workSheet.Cells[2, 2 + i] = ethernetInfo;
                }

                // The node list variable is reused for the filters, while the filtering type comes
                // from their shared parent node.
                lanCards = doc.SelectNodes("/configuration/network/ipfiltering/filter");
                XmlNode ipFilteringNode = doc.SelectSingleNode("/configuration/network/ipfiltering");
                for (int i = 0; i <= lanCards.Count - 1; ++i)
                {
                    //ipfiltering 타입
                    if (ipFilteringNode != null && ipFilteringNode.Attributes != null && ipFilteringNode.Attributes["type"] != null && ipFilteringNode.Attributes["type"].Value != null)
                    {
                        // The filtering type is repeated in each filter's header: "0" prints Deny,
                        // anything else prints Allow.
                        ipfilteringInfo = ipfilteringInfo + "[IP Filter " + (i + 1) + ", Filtering Type: " + (ipFilteringNode.Attributes["type"].Value.Equals("0") ? "Deny" : "Allow") + "]\n";
                    }
                    if (lanCards[i] != null && lanCards[i].Attributes != null)
                    {
                        if (lanCards[i].Attributes["onoff"] != null && lanCards[i].Attributes["onoff"].Value != null)
                        {
                            // Use and IP share one line, and the line break comes only with the
                            // addr text.
                            ipfilteringInfo = ipfilteringInfo + "Use: " + (lanCards[i].Attributes["onoff"].Value.Equals("0") ? "OFF, " : "ON, ");
                        }
                        if (lanCards[i].Attributes["addr"] != null && lanCards[i].Attributes["addr"].Value != null)
                        {
                            ipfilteringInfo = ipfilteringInfo + "IP: " + lanCards[i].Attributes["addr"].Value + "\n";
                        }
                    }

                }

                // Written even when there are no filters, holding whatever ipfilteringInfo already
                // contained.
                workSheet.Cells[8, 2] = ipfilteringInfo;
                errorCode += 2097152;
            }
            catch (Exception)
            {
                errorCode += 1048576;
                throw;
            }
            
        }

        /// <summary>
        /// Only adds its success flag 33554432 to errorCode; its failure flag is 16777216.
        /// </summary>
        private void nodeLiveParsing()
        {
            try
            { 
            errorCode +=  33554432;
            }
            catch (Exception)
            {
                errorCode +=  16777216;
                throw;
            }
        }
        /// <summary>
        /// Only adds its success flag 536870912 to errorCode; its failure flag is 268435456.
        /// </summary>
        private void nodeSearchParsing()
        {
            try
            { 
            errorCode +=  536870912;
           }
            catch (Exception)
            {
                errorCode +=  268435456;
                throw;
            }
        }

        /// <summary>
        /// Turns a hexadecimal bit mask into a comma-separated list of 1-based channel numbers,
        /// lowest bit first. Example: "0x5" is 5, binary "101", so bits 1 and 3 give "1,3". A zero
        /// mask returns an empty string, and text that is not hexadecimal makes Convert.ToInt32
        /// throw a FormatException.
        /// </summary>
        private string channelNum32(string hex)
        {
            string num = "";
            // Base-16 conversion accepts an optional 0x prefix; values above 0x7fffffff become
            // negative, so "0xffffffff" is -1, whose binary form is 32 ones, giving channels 1 to
            // 32.
            int intHex = Convert.ToInt32(hex, 16);
            if (intHex == 0)
                return num;
            string binary = Convert.ToString(intHex, 2);
            // Each binary digit becomes one byte, so byte 49 is the character '1'.
            byte[] bytes = Encoding.UTF8.GetBytes(binary);
            // Walking from the last digit, which is the lowest bit, back to the first,
            // bytes.Length - i is the 1-based bit number: for "101", i=2 gives 1 and i=0 gives 3.
            for (int i = bytes.Length - 1; i >= 0; --i)
            {
                if (bytes[i] == 49)
                {
                    num = num + (bytes.Length - i) + ",";
                }
            }
            // Drops the trailing comma; after the zero check at least one bit is set, so num is
            // not empty here.
            num = num.Substring(0, num.Length - 1);

            return num;
       }

        /// <summary>
        /// Decodes the mask the same way as channelNum32, but numbers are offset by 32 so the mask
        /// covers channels 33 to 64; a zero mask returns an empty string, which the motion loop
        /// tests to decide whether to add a comma.
        /// </summary>
        private string channelNum64(string hex)
        {
            string num = "";
            int intHex = Convert.ToInt32(hex, 16);
            if (intHex == 0)
                return num;
            string binary = Convert.ToString(intHex, 2);
            byte[] bytes = Encoding.UTF8.GetBytes(binary);
            for (int i = bytes.Length - 1; i >= 0; --i)
            {
                if (bytes[i] == 49)
                {
                    // The channel is the bit position plus 32. For example, "0x1" gives binary "1"
                    // and yields 33, and "0x2" gives binary "10" and yields 34.
                    num = num + (bytes.Length + 32 - i) + ",";
                }
            }
            // After the zero check at least one set bit exists, so there is a trailing comma to
            // drop.
            num = num.Substring(0, num.Length - 1);

            return num;
        }

        /// <summary>
        /// Maps a duration string from the schedule to a short label; for example, "PT05M" becomes
        /// "5m" and "PT02H" becomes "2H". Matching is exact text, so "PT5M" or any value outside
        /// the listed set falls to the default and prints OFF, the same as "PT0S".
        /// </summary>
        private string changeTime(string time)
        {
            string retime;
            switch (time)
            { 
                case "PT0S":
                    retime = "OFF";
                    break;
                case "PT05S":
                    retime = "5s";
                    break;
                case "PT10S":
                    retime = "10s";
                    break;
                case "PT15S":
                    retime = "15s";
                    break;
                case "PT20S":
                    retime = "20s";
                    break;
                case "PT30S":
                    retime = "30s";
                    break;
                case "PT01M":
                    retime = "1m";
                    break;
                case "PT03M":
                    retime = "3m";
                    break;
                case "PT05M":
                    retime = "5m";
                    break;
                case "PT10M":
                    retime = "10m";
                    break;
                case "PT20M":
                    retime = "20m";
                    break;
                case "PT01H":
                    retime = "1H";
                    break;
                case "PT02H":
                    retime = "2H";
                    break;
                case "PT03H":
                    retime = "3H";
                    break;
                case "PT04H":
                    retime = "4H";
                    break;
                case "PT05H":
                    retime = "5H";
                    break;
                case "PT06H":
                    retime = "6H";
                    break;
                default:
                    retime = "OFF";
                    break;
            }
            return retime;
        }

        /// <summary>
        /// Adds a workbook to the running Excel instance and takes its first sheet. An exception
        /// here is only logged and leaves workSheet null, so MakeTitle's writes fail and are logged
        /// too, and the first cell write in ParsingXml throws up to MakeExcel.
        /// </summary>
        private void MakeFile()
        {
            try
            {
                workBook = excelApplication.Workbooks.Add(true);
                // Worksheets are numbered from 1 in the Excel object model.
                workSheet = workBook.Worksheets.get_Item(1) as Excel.Worksheet;
            }
            catch (Exception e)
            {
                SystemExceptionHandler.Instance.CurrentLog(e.ToString());
            }
        }

        /// <summary>
        /// Writes the row labels into column A, rows 1 to 15, in the same order the parsing methods
        /// use for their data rows, for example row 2 network, row 9 cameras and row 15 users.
        /// Moving a label means changing the matching row number in the parser that fills it.
        /// </summary>
        private void MakeTitle()
        {
            try
            { 
            int row = 1;
            int col = 1;
            // row++ writes the current row and then moves down, so the first label lands on row 1.
            workSheet.Cells[row++, col] = "NVR Config File Convert";
            workSheet.Cells[row++, col] = "Network Info";
            workSheet.Cells[row++, col] = "Data Format"; 
            workSheet.Cells[row++, col] = "Time Zone"; 
            workSheet.Cells[row++, col] = "Time sync address";
            workSheet.Cells[row++, col] = "DST";
            workSheet.Cells[row++, col] = "Remotedevice";
            workSheet.Cells[row++, col] = "IP Filtering list";
            workSheet.Cells[row++, col] = "Camera";
            workSheet.Cells[row++, col] = "Schedule\n 0: No Recording \n 1: Continuous \n 2: Event \n 3: Both(Cont&Evnt)";
            workSheet.Cells[row++, col] = "HDD Recoding Option";
            workSheet.Cells[row++, col] = "HDD Senesor Event";
            workSheet.Cells[row++, col] = "HDD Check Alarm";
            workSheet.Cells[row++, col] = "Camera Event";
            workSheet.Cells[row++, col] = "User List";
            }
            catch (Exception e)
            { 
                SystemExceptionHandler.Instance.CurrentLog(e.ToString());
            }
           
        }

        private void SaveData()
        {    
        }

        /// <summary>
        /// Widens all columns, removes any file already at fileName, saves the workbook there and
        /// always shuts Excel down in finally. Errors are logged here and not passed on, so
        /// MakeExcel still returns true when saving fails.
        /// </summary>
        private void CloseExcel(string fileName)
        {

            try
            {
                workSheet.Columns.ColumnWidth = 40;

                if (System.IO.File.Exists(fileName))
                {
                    // Removing an existing file first means SaveAs never finds a file already at
                    // that path.
                    System.IO.File.Delete(fileName);
                }
                
                // xlWorkbookNormal picks the normal workbook format and xlExclusive the exclusive
                // access mode; every other argument keeps its default through Type.Missing.
                workBook.SaveAs(fileName, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception e)
            {
                SystemExceptionHandler.Instance.CurrentLog(e.ToString());
            }
            finally
            {
                QuitExcel();
            }
        }

        /// <summary>
        /// Closes the workbook, quits Excel, then releases the sheet, workbook and application COM
        /// references in that order and clears the fields. Close and quit errors are logged, and
        /// the releases still run. Because the fields end up null, a second call skips every step.
        /// </summary>
        private void QuitExcel()
        {
            try
            {
                if (workBook != null)
                    workBook.Close(false, Type.Missing, Type.Missing);
                if (excelApplication != null)
                    excelApplication.Quit();
            }
            catch (Exception e)
            {
                SystemExceptionHandler.Instance.CurrentLog(e.ToString());
            }

            if (workSheet != null)
                ReleaseObject(workSheet);
            if (workBook != null)
                ReleaseObject(workBook);
            if (excelApplication != null)
                ReleaseObject(excelApplication);
            workSheet = null;
            workBook = null;
            excelApplication = null;
        }

        /// <summary>
        /// Releases the runtime wrapper's reference to a COM object, then forces a garbage
        /// collection and waits for finalizers. This happens once per object, so a full QuitExcel
        /// runs three collections. A release error is logged and the collection still runs.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
            }
            catch (Exception e)
            {
                SystemExceptionHandler.Instance.CurrentLog(e.ToString());
            }
            finally
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
    }

    /// <summary>
    /// Holds daylight saving settings as raw attribute text from the dst element. Onoff carries the
    /// "Use: " prefix that nodeSystemParsing adds, and both Day values come from the wday
    /// attribute.
    /// </summary>
    class DstInfo
    {
        public string Onoff { get; set; }
        public string StartMonth { get; set; }
        public string StartWeek { get; set; }
        public string StartDay { get; set; }
        public string StartHour { get; set; }
        public string StartMin { get; set; }
        public string EndMonth { get; set; }
        public string EndWeek { get; set; }
        public string EndDay { get; set; }
        public string EndHour { get; set; }
        public string EndMin { get; set; }

    }

    /// <summary>
    /// Holds the date format, the time zone hour and the time sync text that ParsingXml writes to
    /// rows 3 to 5.
    /// </summary>
    class DateTimeInfo
    {
        public string DateFormat { get; set; }

        public string TimeZone { get; set; }

        public string TimeSync { get; set; }
        


    }
}
