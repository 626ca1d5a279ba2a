/*
 * Saves a device's log to a file. It connects without reconnect through the device's own
 * XnsConnectSync and, only if that succeeds, asks the shared SDK to back up logs between fromDate
 * and toDate.
 */
using System;
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    class XnsLogBackup : ILogBackup
    {
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// Device 연결하여 Device Log Backup 가져오기
        /// </summary>
        public FunctionErrorCode GetDeviceLog(RemoteDevice device, int fromDate, int toDate, DeviceLogType type, int packetSize, string fileName)
        {
            FunctionErrorCode functionErrorCode = device.XnsConnectSync(ConnectType.Noreconnect);

            if (functionErrorCode.Equals(FunctionErrorCode.Success))
            {
                int tDeviceID = _deviceManager.XnsSdkDevice.GetDeviceHandle(device.DeviceID);

                // Any SDK result other than ErrSuccess is reported as NotConnect, whatever its
                // cause.
                if (XnsActivexErrorCode.ErrSuccess != _deviceManager.XnsSdkDevice.DeviceLogBackup(device.DeviceID, fromDate, toDate, (int)type, packetSize, fileName))
                {
                    functionErrorCode = FunctionErrorCode.NotConnect;
                }
            }

            return functionErrorCode;
        }
    }
}
