/*
 * Contract for opening and closing device connections, each call reporting a FunctionErrorCode.
 * Overloads add an int id alongside the device, and ConnectAsync takes no connection type.
 */
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IXNSConnect
    {
        FunctionErrorCode Connect(RemoteDevice device, ConnectType type);

        FunctionErrorCode Connect(RemoteDevice device, ConnectType type, int id);

        FunctionErrorCode ConnectAsync(RemoteDevice device);

        FunctionErrorCode Disconnect(RemoteDevice device);

        FunctionErrorCode Disconnect(RemoteDevice device, int id);
    }
}
