/*
 * Answers reading and setting the thermal color palette with FunctionErrorCode.NoSupport.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportTemperatureSystem : ITemperatureSystem
    {
        /// <summary>
        /// thermalObject and the string channel are not read, so no palette change reaches any
        /// channel.
        /// </summary>
        public FunctionErrorCode SetColorPalette(RemoteDevice device, Common.ThermalObject thermalObject, string channel, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetColorPalette(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
