/*
 * Builds file paths for saved device logs, through a single lazily created instance. ProcessPath
 * resolves an empty path to a fixed folder under the shared Documents folder and creates that
 * folder if needed. The two name builders join the device name, IP, log name and optionally a date
 * range, and add a counter until the name is unused.
 */
using IP_Installer.Device;
using System;

namespace IP_Installer.UI.Main_Button_Function.Save_Device_Log
{
    class DeviceLog
    {
        private static volatile DeviceLog singleton = null;

        private DeviceLog()
        {
        }

        /// <summary>
        /// Created on first access with no lock, so two threads that both find it null could each
        /// create an instance.
        /// </summary>
        public static DeviceLog Instance
        {
            get
            {
                if (singleton == null)
                {
                    singleton = new DeviceLog();
                }

                return singleton;
            }
        }

        public string MakeDefaultFileName(RemoteDevice device, string path, string logName)
        {
            string macaddress = device.DeviceName + "_" + device.Network.IPAddress + "_" + logName + ".csv";
            int index = 0;

            while (System.IO.File.Exists(path + @"\" + macaddress))
            {
                index++;
                macaddress = device.DeviceName + "_" + device.Network.IPAddress + "_" + logName + "_" + index.ToString() + ".csv";
            }

            return path + @"\" + macaddress;
        }

        public string MakeDefaultFileName2(RemoteDevice device, string path, string logName, DateTime startDate, DateTime endDate)
        {
            // The space inside the format item is a literal, so each stamp begins with a space.
            // Dots replace colons in the time part, which keeps the name valid for Windows.
            string strStartDate = string.Format("{0: yyyy-MM-dd.HH.mm.ss}", startDate);
            string strEndDate = string.Format("{0: yyyy-MM-dd.HH.mm.ss}", endDate);
            string macaddress = device.DeviceName + "_" + device.Network.IPAddress + "_" + logName + "_" + strStartDate + "-" + strEndDate + ".csv";
            int index = 0;

            while (System.IO.File.Exists(path + @"\" + macaddress))
            {
                index++;
                macaddress = device.DeviceName + "_" + device.Network.IPAddress + "_" + logName + "_" + strStartDate + "-" + strEndDate + "_" + index.ToString() + ".csv";
            }

            return path + @"\" + macaddress;
        }

        /// <summary>
        /// Uses the fixed default folder when path is empty, creates the folder if it is missing
        /// and returns the resolved path.
        /// </summary>
        public string ProcessPath(string path = "")
        {
            MakeDirectory(GetPath(path));
            return GetPath(path);
        }

        private string GetPath(string path)
        {
            // Only the empty string selects the default. A null path would throw on Equals.
            if (path.Equals(""))
            {
                path = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);
                path += @"\Fensafen\Fensafen Device Manager\DeviceLog";
            }

            return path;
        }

        private void MakeDirectory(string path)
        {
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
        }
    }
}
