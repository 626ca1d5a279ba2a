/*
 * Implements IPTZConfig so that listing, storing, deleting and moving to PTZ presets each return
 * FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportPTZConfig : IPTZConfig
    {
        public FunctionErrorCode GetPtzPreset(RemoteDevice device, int channel, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetPtzPreset(RemoteDevice device, int channel, int index, string name, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// range is never parsed, so any preset range text, empty included, deletes nothing and
        /// returns NoSupport.
        /// </summary>
        public FunctionErrorCode DeletePreset(RemoteDevice device, int channel, string range, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// No preset index is checked against stored presets, since none are kept.
        /// </summary>
        public FunctionErrorCode MovePreset(RemoteDevice device, int channel, int index, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
