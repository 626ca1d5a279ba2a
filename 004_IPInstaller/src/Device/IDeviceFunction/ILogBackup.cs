/*
 * Fetches device logs over an int date range into a file, without a callback.
 */
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ILogBackup
    {
        FunctionErrorCode GetDeviceLog(RemoteDevice device, int fromDate, int toDate, DeviceLogType type, int packetSize, string fileName);
    }
}
