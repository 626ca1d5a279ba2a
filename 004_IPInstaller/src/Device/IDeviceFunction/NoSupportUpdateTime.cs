/*
 * Implements IUpdateTime so that NTP setup and reading or setting the device time return
 * FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportUpdateTime : IUpdateTime
    {
        /// <summary>
        /// ntpList is not enumerated, so a null or empty array gives the same result as a full one.
        /// </summary>
        public FunctionErrorCode SetNtp(RemoteDevice device, string[] ntpList, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetTimeInformation(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetTimeInformation(RemoteDevice device, object arg, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// arg is typed as object and never cast, so any value is accepted.
        /// </summary>
        public FunctionErrorCode SetTimeManual(RemoteDevice device, object arg, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
