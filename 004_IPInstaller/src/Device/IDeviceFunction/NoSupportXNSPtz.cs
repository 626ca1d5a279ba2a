/*
 * Implements the PTZ contract for devices that lack it: every call ignores its arguments and
 * returns FunctionErrorCode.NoSupport, with no device access and no state. Callers can hold one
 * IXNSPtz reference and check the result, instead of testing device capabilities first.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of devices and threads.
    /// </summary>
    public class NoSupportXNSPtz : IXNSPtz
    {
        /// <summary>
        /// Neither the device nor the other arguments are read, so a null device still yields
        /// NoSupport.
        /// </summary>
        public FunctionErrorCode PtzUpLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzUp(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzUpRight(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzRight(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzDownRight(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzDown(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzDownLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Even PtzStop reports NoSupport, so code that sends a stop after movement sees the same
        /// code as the movement call did.
        /// </summary>
        public FunctionErrorCode PtzStop(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzZoomIn(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzZoomOut(RemoteDevice device, int ptzSpeed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Position reads return only the code, and nothing is written to the device object.
        /// </summary>
        public FunctionErrorCode PtzGetPos(RemoteDevice device)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Pan, tilt and zoom values are not range-checked; any ints give NoSupport.
        /// </summary>
        public FunctionErrorCode PtzSetPos(RemoteDevice device, int pan, int tilt, int zoom)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzFocusNear(RemoteDevice device, int speed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzFocusFar(RemoteDevice device, int speed, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Preset listing yields NoSupport rather than an empty list, so callers have to branch on
        /// the code.
        /// </summary>
        public FunctionErrorCode GetPresetList(RemoteDevice device, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode MovePreset(RemoteDevice device, int index, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetPreset(RemoteDevice device, int index, string name, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode DeletePreset(RemoteDevice device, int index, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Deleting all presets does nothing here either and returns NoSupport.
        /// </summary>
        public FunctionErrorCode DeleteAllPreset(RemoteDevice device, int tPDeviceID)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
