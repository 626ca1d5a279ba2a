/*
 * Holds one network adapter's MAC address, its list of MyIPAddr entries and a connection ID and
 * status.
 */
using System.Collections.Generic;

namespace IP_Installer.Common
{
    public class MyAdapterInfo
    {
        public List<MyIPAddr> IPList;

        private string connectionID;
        public void SetAdditionalInfo(string connectionID, string connectionStatus)
        {
            this.connectionID = connectionID;
            this.connectionStatus = connectionStatus;
        }

        /// <summary>
        /// Joins ID and status with " : "; before SetAdditionalInfo is called both are null, so the
        /// result is just " : ".
        /// </summary>
        public string GetAdditonalInfo()
        {
            return this.connectionID + " : " + this.connectionStatus;
        }

        string connectionStatus;
        string mac;


        public MyAdapterInfo(string mac)
        {
            IPList = new List<MyIPAddr>();
            this.mac = mac;
        }



    }
}
