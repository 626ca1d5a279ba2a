/*
 * Declares reading a device's event attributes, and reading the source of one event kind chosen by
 * an EventType value from IP_Installer.CommonEnum.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiEventSetting
    {
        FunctionErrorCode GetAttributeEvent(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetEventSource(RemoteDevice device, EventType eventType, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
