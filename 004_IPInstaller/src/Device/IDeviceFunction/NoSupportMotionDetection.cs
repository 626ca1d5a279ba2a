/*
 * Implements IMotionDetection for devices with no motion or video analytics support. Every area,
 * sensitivity, object detection, best shot and analytics call returns FunctionErrorCode.NoSupport
 * at once. No state is kept and nothing is sent, so the calls have no required order. Clearing
 * areas before setting detection, or turning detection off before it was on, gives the same code.
 */
using IP_Installer.Common;
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportMotionDetection : IMotionDetection
    {
        public FunctionErrorCode GetAttributeMotionDetection(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetClearAllArea(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// detectionData and channelNumber are not checked, so a negative channel or null data
        /// still yields NoSupport rather than an exception.
        /// </summary>
        public FunctionErrorCode SetMotionDetection(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetMotionNonDetectionArea(RemoteDevice device, string strSensitivity, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetMotionDetectionOff(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetClearArea(RemoteDevice device, string strArea, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetEventSourcesMotion(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Getvideoanalysis and Getvideoanalysis2 behave identically here; neither queries the
        /// device.
        /// </summary>
        public FunctionErrorCode Getvideoanalysis(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode Getvideoanalysis2(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Both SetObjectDection overloads return the same code, the string list form and the
        /// ObjectDetectionData form alike. Which overload the compiler picks does not change the
        /// result.
        /// </summary>
        public FunctionErrorCode SetObjectDection(RemoteDevice device, int channelNumber, string objectlist, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetObjectDection(RemoteDevice device, int channelNumber, ObjectDetectionData objectDetectionData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetBestShot(RemoteDevice device, int channelNumber, string objectlist, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// No analytics are switched on, so a follow-up SetObjectDection or SetBestShot call also
        /// gets NoSupport.
        /// </summary>
        public FunctionErrorCode SetIVAOn(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
