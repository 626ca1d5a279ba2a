/*
 * Changes a device's language, selected by an int number.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ILanguage
    {
        FunctionErrorCode ChangeLanguage(RemoteDevice device, int number, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
