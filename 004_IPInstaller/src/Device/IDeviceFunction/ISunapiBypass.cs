/*
 * Reads a recorder's maximum channel count and per-device camera info, and sends a firmware file
 * from a path to a device chosen by deviceNum.
 */
using IP_Installer.Common;
namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiBypass
    {
        FunctionErrorCode GetNVRMaxChannel(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetNVRinCamInfo(RemoteDevice device, int deviceNum, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SendBypassFW(RemoteDevice device, string path, string appName, int deviceNum, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
