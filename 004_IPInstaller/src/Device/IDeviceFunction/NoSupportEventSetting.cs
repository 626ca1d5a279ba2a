/*
 * Implements IEventSetting for devices without event status reporting. Each status query returns
 * FunctionErrorCode.NoSupport, whether it asks about motion, analytics, face detection, alarm
 * input, tampering, network disconnect or audio detection.
 */
using IP_Installer.Common;
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportEventSetting : IEventSetting
    {
        /// <summary>
        /// The result comes only through the return value, and callback is never called. A caller
        /// collecting statuses through callbacks must treat NoSupport as a finished answer.
        /// </summary>
        public FunctionErrorCode GetMotionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetVideoAnalyticsStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
        
        public FunctionErrorCode GetFaceDetectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetAlarmInputStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetTamperingStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetNetworkDisconnectStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// None of the queries depends on another, so they may be called in any order.
        /// </summary>
        public FunctionErrorCode GetAudioDetectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
