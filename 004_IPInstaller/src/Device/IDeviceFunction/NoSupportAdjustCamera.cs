/*
 * Answers every camera adjustment, focus and USB configuration request with
 * FunctionErrorCode.NoSupport. A device that lacks these features can still be given an
 * IAdjustCamera this way.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportAdjustCamera : IAdjustCamera
    {
        /// <summary>
        /// Returns at once without contacting the device or calling callback. A caller that waits
        /// on the callback for a result must check the returned code first.
        /// </summary>
        public FunctionErrorCode GetAdjustCamera(RemoteDevice device, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetAdjustCamera(RemoteDevice device, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetSimpleFocus(RemoteDevice device, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetFocusInit(RemoteDevice device, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetUsbConfig(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// The enable flag is ignored, so nothing on the device changes whichever value is passed.
        /// </summary>
        public FunctionErrorCode SetUsbConfig(RemoteDevice device, bool enable, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
