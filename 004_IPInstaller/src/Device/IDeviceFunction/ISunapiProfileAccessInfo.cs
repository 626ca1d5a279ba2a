/*
 * Declares two profile access queries, GetProfileAccessInfo and GetProfileAccessInfo2. Their
 * signatures are identical, so nothing in the types tells them apart.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiProfileAccessInfo
    {
        FunctionErrorCode GetProfileAccessInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetProfileAccessInfo2(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
