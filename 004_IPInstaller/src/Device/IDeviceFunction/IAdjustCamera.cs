/*
 * Defines the status codes returned by the device-function interfaces in this namespace, along
 * with the camera-adjust interface. Each method returns a FunctionErrorCode at once and also takes
 * a callback delegate. The Description text on each code can be read through System.ComponentModel
 * reflection for display. Adjust and focus calls work per channel, while the USB calls address the
 * whole device.
 */
using IP_Installer.Common;
using System.ComponentModel;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Success is 0 and the rest count up implicitly, so Fail is 1, NoSupport is 2 and
    /// NotInitialize is 10; inserting or reordering members renumbers every later one.
    /// </summary>
    public enum FunctionErrorCode
    {
        [Description("Success")]
        Success = 0,

        [Description("Fail")]
        Fail,

        [Description("Not support Device")]
        NoSupport,

        [Description("Already exist device")]
        AlreadyExist,

        [Description("Invalid argument")]
        InvalidArgument,

        [Description("Device is not found")]
        DeviceNotFound,

        [Description("Fail to login")]
        LoginFail,

        [Description("Not connected")]
        NotConnect,

        [Description("Not found")]
        NotFound,

        [Description("IP change")]
        IPchange,

        [Description("Not Initialize")]
        NotInitialize,
    }

    public interface IAdjustCamera
    {
        FunctionErrorCode GetAdjustCamera(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);

        FunctionErrorCode SetAdjustCamera(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);

        FunctionErrorCode SetSimpleFocus(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);

        FunctionErrorCode SetFocusInit(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);

        FunctionErrorCode GetUsbConfig(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);

        FunctionErrorCode SetUsbConfig(RemoteDevice device, bool enable, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
