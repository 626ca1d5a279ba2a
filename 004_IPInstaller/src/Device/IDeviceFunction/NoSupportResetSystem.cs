/*
 * Implements IResetSystem for devices that cannot be restarted, factory reset, or have their power
 * mode read or set. Each call returns FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportResetSystem : IResetSystem
    {
        public FunctionErrorCode SetRestart(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
        /// <summary>
        /// Neither factory reset variant touches the device, so network settings and all others
        /// remain as they were.
        /// </summary>
        public FunctionErrorCode SetFactoryResetExceptNetwork(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetFactoryResetAll(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Unlike the other methods, this one takes mode after callback; mode is not validated.
        /// </summary>
        public FunctionErrorCode SetPowerMode(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback, string mode)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetPowerMode(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
