/*
 * Manages apps on a device by name: uploading a package from a path, removing, starting, stopping,
 * configuring, licensing and reading info. It also reads and writes three groups of WiseAI
 * settings. Each WiseAI group follows the same pattern of an options query, a current-value get
 * and a set. SendOpenSdk and LicenseOpenSdk are the only calls that take a file path. Every method
 * takes a callback and returns a FunctionErrorCode.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IOpenSDK
    {
        FunctionErrorCode SendOpenSdk(RemoteDevice device, string path, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode RemoveOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode StartOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode StopOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// Priority is passed as a string and autoStart as a bool; the interface sets no ranges, so
        /// validation rests with the implementation.
        /// </summary>
        FunctionErrorCode ConfigOpenSdk(RemoteDevice device, string appName, string priority, bool autoStart, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode LicenseOpenSdk(RemoteDevice device, string path, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetOpenSDKInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);

        /**
         * WiseAI object detection api
         */
        FunctionErrorCode SetWiseAIObjectDetection(RemoteDevice device, WiseAIObjectData data, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetWiseAIObjectDetectionOptions(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetWiseAIObjectDetection(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);

        /**
         * WiseAI bestshot api
         */
        FunctionErrorCode GetWiseAIBestShotOptions(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetWiseAIBestShot(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetWiseAIBestShot(RemoteDevice device, WiseAIBestShotData data, DelegateCallback3RemoteDeviceAndStringAndObject callback);

        /**
         * WiseAI bestshot Attribute api
         */
        FunctionErrorCode GetWiseAIBestShotAttributesOptions(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetWiseAIBestShotAttributes(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// Best shot and best shot attributes are both set from a WiseAIBestShotData, so one data
        /// type serves both kinds of setting.
        /// </summary>
        FunctionErrorCode SetWiseAIBestShotAttributes(RemoteDevice device, WiseAIBestShotData data, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
