/*
 * Pan, tilt, zoom, home, stop and focus calls per channel. Only PtzGetPos takes a callback; the
 * rest return just a FunctionErrorCode. PtzSetPos passes positions as strings, while PtzControl
 * uses ints with viewIndex defaulting to 0. PtzFocus takes focus before channel.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ICgiPtz
    {
        FunctionErrorCode PtzGetPos(RemoteDevice device, int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode PtzSetPos(RemoteDevice device, int channel, string pan, string tilt, string zoom, int subViewIndex);
        FunctionErrorCode PtzMoveZoom(RemoteDevice device, int channel, string zoom);
        FunctionErrorCode PtzMoveHome(RemoteDevice device, int channel);
        FunctionErrorCode PtzSetHome(RemoteDevice device, int channel);
        FunctionErrorCode PtzSetStop(RemoteDevice device, int channel, int viewIndex);
        FunctionErrorCode PtzControl(RemoteDevice device, int channel, int pan, int tilt, int zoom, int viewIndex = 0);
        FunctionErrorCode PtzFocus(RemoteDevice device, string focus, int channel);
    }
}
