/*
 * Declares reading the colour palette and writing one from a ThermalObject. The channel here is a
 * string rather than the int used elsewhere.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ITemperatureSystem
    {
        FunctionErrorCode SetColorPalette(RemoteDevice device, ThermalObject thermalObject, string channel, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetColorPalette(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
