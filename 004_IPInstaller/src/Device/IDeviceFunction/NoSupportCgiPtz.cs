/*
 * Implements ICgiPtz so that every pan, tilt, zoom, home, stop and focus command returns
 * FunctionErrorCode.NoSupport.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportCgiPtz : ICgiPtz
    {
        /// <summary>
        /// Only PtzGetPos takes a callback, and it is never invoked here, so a position query ends
        /// with the returned code alone.
        /// </summary>
        public FunctionErrorCode PtzGetPos(RemoteDevice device, int channel, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// The string pan, tilt and zoom values and subViewIndex are not parsed, so malformed or
        /// empty values cannot fail here.
        /// </summary>
        public FunctionErrorCode PtzSetPos(RemoteDevice device, int channel, string pan, string tilt, string zoom, int subViewIndex)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzMoveZoom(RemoteDevice device, int channel, string zoom)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzMoveHome(RemoteDevice device, int channel)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzSetHome(RemoteDevice device, int channel)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzSetStop(RemoteDevice device, int channel, int viewIndex)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// No movement is started, so no matching PtzSetStop call is needed after this one.
        /// </summary>
        public FunctionErrorCode PtzControl(RemoteDevice device, int channel, int pan, int tilt, int zoom, int viewIndex)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode PtzFocus(RemoteDevice device, string focus, int channel)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
