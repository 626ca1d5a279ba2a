/*
 * Contract for pan, tilt, zoom, focus and preset control of a device, with each call returning a
 * FunctionErrorCode. Movement calls take a speed and a target device id. Position calls take only
 * the device, or explicit pan, tilt and zoom values. NoSupportXNSPtz implements this contract for
 * devices without such control.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public interface IXNSPtz
    {
        FunctionErrorCode PtzUpLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzUp(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzUpRight(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzRight(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzDownRight(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzDown(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzDownLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        /// <summary>
        /// PtzStop takes the same speed and id parameters as the movement calls.
        /// </summary>
        FunctionErrorCode PtzStop(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzZoomIn(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzZoomOut(RemoteDevice device, int ptzSpeed, int tPDeviceID);
        FunctionErrorCode PtzGetPos(RemoteDevice device);
        FunctionErrorCode PtzSetPos(RemoteDevice device, int pan, int tilt, int zoom);
        FunctionErrorCode PtzFocusNear(RemoteDevice device, int speed, int tPDeviceID);
        FunctionErrorCode PtzFocusFar(RemoteDevice device, int speed, int tPDeviceID);
        /// <summary>
        /// Preset calls address a preset by an int index, and SetPreset also gives it a name.
        /// </summary>
        FunctionErrorCode GetPresetList(RemoteDevice device, int tPDeviceID);
        FunctionErrorCode MovePreset(RemoteDevice device, int index, int tPDeviceID);
        FunctionErrorCode SetPreset(RemoteDevice device, int index, string name, int tPDeviceID);
        FunctionErrorCode DeletePreset(RemoteDevice device, int index, int tPDeviceID);
        FunctionErrorCode DeleteAllPreset(RemoteDevice device, int tPDeviceID);
    }
}
