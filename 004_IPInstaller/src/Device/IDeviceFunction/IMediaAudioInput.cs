/*
 * Reads audio input attributes and current settings, and writes settings from an AudioInputData
 * object; every call takes a callback and none takes a channel.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IMediaAudioInput
    {
        FunctionErrorCode GetAttributeAudioIn(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetMediaAudioInput(RemoteDevice device, AudioInputData audioInputData, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetMediaAudioInput(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
