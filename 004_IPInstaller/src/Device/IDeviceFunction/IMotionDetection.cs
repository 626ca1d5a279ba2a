/*
 * Configures motion and object detection per channel. It reads attributes, clears areas, sets
 * detection or non-detection areas, turns analytics on or motion detection off, reads motion event
 * sources, and sets object detection and best shot. SetClearArea and GetEventSourcesMotion take no
 * channel number, so they cannot target a single channel through their parameters.
 * SetMotionNonDetectionArea receives its sensitivity as a string.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IMotionDetection
    {
        FunctionErrorCode GetAttributeMotionDetection(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetClearAllArea(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetClearArea(RemoteDevice device, string strArea, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetMotionDetection(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetMotionNonDetectionArea(RemoteDevice device, string strSensitivity, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetIVAOn(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetMotionDetectionOff(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetEventSourcesMotion(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// SetObjectDection is overloaded: this form takes the object list as a string, the next
        /// takes a structured ObjectDetectionData; SetBestShot uses the string form.
        /// </summary>
        FunctionErrorCode SetObjectDection(RemoteDevice device, int channelNumber, string objectlistm, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetObjectDection(RemoteDevice device, int channelNumber, ObjectDetectionData objectDetectionData, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetBestShot(RemoteDevice device, int channelNumber, string objectlistm, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
