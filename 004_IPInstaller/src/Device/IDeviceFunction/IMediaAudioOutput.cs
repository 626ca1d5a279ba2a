/*
 * Output counterpart of the audio input interface: attributes, current settings, and writes from
 * an AudioOutputData object, all with callbacks and no channel.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IMediaAudioOutput
    {
        FunctionErrorCode GetAttributeAudioOut(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetMediaAudioOutput(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetMediaAudioOutput(RemoteDevice device, AudioOutputData audioOutputData, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
