/*
 * Lists, saves, deletes and moves to presets on a channel. Saving takes an index and a name,
 * moving takes an index, and deletion takes a range string rather than a single index.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IPTZConfig
    {
        FunctionErrorCode GetPtzPreset(RemoteDevice device, int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetPtzPreset(RemoteDevice device, int channel, int index, string name, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode DeletePreset(RemoteDevice device, int channel, string range, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode MovePreset(RemoteDevice device, int channel, int index, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
