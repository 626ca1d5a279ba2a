/*
 * Single query for a device's video profile attributes, with a callback.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IMediaVideoProfile
    {

        FunctionErrorCode GetAttributeMediaVideoProfile(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        
    }
}
