/*
 * Reads the status of seven event types: motion, video analytics, face detection, alarm input,
 * tampering, network disconnect and audio detection. All seven share one shape, device plus
 * callback with no channel argument, so none of them selects a channel through its parameters.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IEventSetting
    {
        FunctionErrorCode GetMotionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetVideoAnalyticsStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetFaceDetectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetAlarmInputStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetTamperingStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetNetworkDisconnectStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetAudioDetectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
