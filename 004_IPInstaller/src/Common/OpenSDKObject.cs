/*
 * Describes installed apps. The outer object keeps a version, a count and a dictionary of AppInfo
 * keyed by string, which the constructor creates empty so it starts non-null. InstalledApps is set
 * on its own and is not kept in step with the dictionary's size.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common
{
    class OpenSDKObject
    {
        public OpenSDKObject()
        {
            AppList = new Dictionary<string, AppInfo>();
        }

        public string Version { get; set; }
        public int InstalledApps { get; set; }
        public Dictionary<string, AppInfo> AppList { get; set; }
    }
    
    public class AppInfo
    {
        public string AppID { get; set; }
        public string AppName { get; set; }
        public string Status { get; set; }
        public DateTime InstalledDate { get; set; }
        public string Version { get; set; }
        public string Permission { get; set; }
        public bool? AutoStart { get; set; }
        public string Priority { get; set; }
        public string ControlForbidden { get; set; }
        public bool? IsDefault { get; set; }
        public int? Channel { get; set; }
    }
}
