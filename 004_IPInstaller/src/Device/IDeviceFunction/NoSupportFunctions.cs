/*
 * Each class here satisfies one device-function interface by answering every call with
 * FunctionErrorCode.NoSupport and doing nothing else. No method reads its arguments, touches the
 * device, starts work or invokes the callback, so the return value is the whole and only result. A
 * caller that waits for the callback to continue will never get it, and must act on the returned
 * code instead. None of the classes has fields, so one instance can be handed out for any number
 * of devices and calls, in any order, with identical results.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Covers every IOpenSDK member, including the object-detection and best-shot members grouped
    /// under that interface. An interface member added without a default body needs a matching
    /// method here, or this class no longer compiles.
    /// </summary>
    public class NoSupportIOpenSDK : IOpenSDK
    {
        /// <summary>
        /// The path is never opened or checked. A null, empty or missing file path gives the same
        /// NoSupport as a valid one, and nothing is uploaded.
        /// </summary>
        public FunctionErrorCode SendOpenSdk(RemoteDevice device, string path, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode RemoveOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode StartOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode StopOpenSdk(RemoteDevice device, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// The priority and autoStart values are not validated or kept. An unparsable priority
        /// string therefore yields NoSupport rather than an argument error.
        /// </summary>
        public FunctionErrorCode ConfigOpenSdk(RemoteDevice device, string appName, string priority, bool autoStart, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// As with SendOpenSdk, the file at path is never read, so a licence file that does not
        /// exist is not detected here.
        /// </summary>
        public FunctionErrorCode LicenseOpenSdk(RemoteDevice device, string path, string appName, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// The data object is not inspected. A null WiseAIObjectData returns NoSupport without an
        /// exception, because nothing dereferences it.
        /// </summary>
        public FunctionErrorCode SetWiseAIObjectDetection(RemoteDevice device, WiseAIObjectData data, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetWiseAIObjectDetectionOptions(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetWiseAIObjectDetection(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// The options queries and the plain queries return the same code. A caller that reads
        /// options first to decide what to request gets NoSupport before it reaches the second
        /// call.
        /// </summary>
        public FunctionErrorCode GetWiseAIBestShotOptions(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetWiseAIBestShot(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetWiseAIBestShot(RemoteDevice device, WiseAIBestShotData data, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// Implemented explicitly, so this method can only be called through an IOpenSDK reference.
        /// A call on a NoSupportIOpenSDK-typed variable will not compile until the variable is cast
        /// to the interface.
        /// </summary>
        FunctionErrorCode IOpenSDK.GetOpenSDKInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetWiseAIBestShotAttributesOptions(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetWiseAIBestShotAttributes(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// Takes the same WiseAIBestShotData type as SetWiseAIBestShot. Neither setter reads it, so
        /// passing one object to both has no effect.
        /// </summary>
        public FunctionErrorCode SetWiseAIBestShotAttributes(RemoteDevice device, WiseAIBestShotData data, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Network reads and writes, including the initial password setup, all answer NoSupport, so no
    /// network setting is ever read or changed through this type.
    /// </summary>
    public class NoSupportSunapiNetwork : ISunapiNetwork
    {
        public FunctionErrorCode GetNetworkInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetHttpInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetCaCertificateInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetTlsVersion(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// The TlsData argument is ignored, so no TLS version is selected even when the data is
        /// well formed.
        /// </summary>
        public FunctionErrorCode SetTlsVersion(RemoteDevice device, TlsData data, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetAttributeVideoProfilePolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// Both true and false for bSet give NoSupport. The session policy is neither enabled nor
        /// disabled.
        /// </summary>
        public FunctionErrorCode SetProfileSessionPolicy(RemoteDevice device, bool bSet, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetProfileSessionPolicy(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// No range check runs. An rtspPort of -1 or 70000, or empty DNS strings, return NoSupport
        /// rather than a validation failure.
        /// </summary>
        public FunctionErrorCode SetNetworkInfo(RemoteDevice device, int rtspPort, string dns1, string dns2, bool isDnsDhcp, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode SetHostName(RemoteDevice device, string hostname, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetHttpsPort(RemoteDevice device, int port, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// The three port numbers are not compared with each other. For example, http 80, https 80
        /// and rtsp 80 together still return NoSupport, not a conflict.
        /// </summary>
        public FunctionErrorCode SetPorts(RemoteDevice device, int http, int https, int rtsp, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetPorts(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// SetNetworkInterface and SetDNS take the same NetworkInfo type. Neither reads it, so a
        /// null networkInfo causes no exception.
        /// </summary>
        public FunctionErrorCode SetNetworkInterface(RemoteDevice device, NetworkInfo networkInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetDNS(RemoteDevice device, NetworkInfo networkInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetDNS(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetUPnP(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// isON is ignored, so UPnP is never switched in either direction. The same holds for
        /// SetBonjour.
        /// </summary>
        public FunctionErrorCode SetUPnP(RemoteDevice device, bool isON, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetBonjour(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetBonjour(RemoteDevice device, bool isON, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetinitCgiStatus(RemoteDevice remoteDevice, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// The password is discarded without being stored or sent, and an empty password is not
        /// rejected.
        /// </summary>
        public FunctionErrorCode SetinitCgiPW(RemoteDevice remoteDevice, string password, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }


    /// <summary>
    /// The date strings are not parsed. A fromDate after toDate, or an empty string, yields
    /// NoSupport, not a format error, and no file named fileName is created.
    /// </summary>
    public class NoSupportSunapiLog : ISunapiLog
    {
        public FunctionErrorCode GetDeviceSaveLog(RemoteDevice device, DeviceLogType type, string fromDate, string toDate, string fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// optionType is accepted but unread. Any value, including null, gives the same result as
        /// GetDeviceSaveLog.
        /// </summary>
        public FunctionErrorCode GetDeviceViewLog(RemoteDevice device, DeviceLogType type, string fromDate, string toDate, string fileName, string optionType, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Neither the fetch nor the stop call has any effect, so a collection started elsewhere is not
    /// stopped through this type.
    /// </summary>
    public class NoSupportSunapiDebugLog : ISunapiDebugLog
    {
        public FunctionErrorCode GetDeviceDebugLog(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// Takes no device, and isStop is not recorded. Calling it with true and then false leaves
        /// nothing changed, and both calls return NoSupport.
        /// </summary>
        public FunctionErrorCode StopDebugLog(bool isStop) { return FunctionErrorCode.NoSupport; }
    }
    /// <summary>
    /// No crash message is fetched, and the callback is not invoked, so a caller that waits for it
    /// must rely on the return code.
    /// </summary>
    public class NoSupportSunapiDyingMessage : ISunapiDyingMessage
    {
        public FunctionErrorCode GetDeviceDyingMessage(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// This interface has no callback parameter, so the returned code is the only outcome the
    /// caller ever sees.
    /// </summary>
    public class NoSupportLogBackup : ILogBackup
    {
        /// <summary>
        /// The dates here are ints, unlike the string dates in NoSupportSunapiLog. packetSize is
        /// never used in arithmetic, so 0 or a negative size is accepted and returns NoSupport.
        /// </summary>
        public FunctionErrorCode GetDeviceLog(RemoteDevice device, int fromDate, int toDate, DeviceLogType type, int packetSize, string fileName)
        {
            return FunctionErrorCode.NoSupport;
        }
    }

    /// <summary>
    /// Device identity queries fail with NoSupport. Any model or version information must come from
    /// another implementation.
    /// </summary>
    public class NoSupportSunapiLogin : ISunapiLogin
    {
        public FunctionErrorCode GetDeviceInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetNVRDeviceInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// GetProfileAccessInfo and GetProfileAccessInfo2 behave the same, so switching a caller from
    /// one to the other does not change the result.
    /// </summary>
    public class NoSupportSunapiProfileAccessInfo : ISunapiProfileAccessInfo
    {
        public FunctionErrorCode GetProfileAccessInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetProfileAccessInfo2(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Capability queries return NoSupport. A caller that uses these answers to choose codecs or
    /// attributes gets no data to branch on.
    /// </summary>
    public class NoSupportDeviceSpec : IDeviceSpec
    {
        public FunctionErrorCode RequestVideoCodecInfo(RemoteDevice device, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode RequestGetAttributes(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetVideoCodecInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetCurrentSensorCaptureInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// Like GetDeviceLog, this method has no callback, so NoSupport is the complete answer.
        /// </summary>
        public FunctionErrorCode RequestDeviceSpec2(RemoteDevice device) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// channelNumber is never range-checked. Channel 0, a negative channel or one past the device's
    /// count all return NoSupport.
    /// </summary>
    public class NoSupportSunapiCameraSetup : ISunapiCameraSetup
    {
        //Image
        public FunctionErrorCode GetAttributeImage(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetSsdr(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// The setters take an untyped object arg that is never cast. Any type, or null, is
        /// accepted without an InvalidCastException.
        /// </summary>
        public FunctionErrorCode SetSsdr(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        //White balance
        public FunctionErrorCode GetWhiteBalance(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetWhiteBalance(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// Takes no value argument. Like the other setters, it changes nothing and only returns
        /// NoSupport.
        /// </summary>
        public FunctionErrorCode SetWhiteBalanceAwc(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetBackLight(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetCameraSpecialData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetCameraOsdData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetCameraOsdData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// Add, remove and set for overlays all return NoSupport, so a caller cannot add and then
        /// remove to restore a state.
        /// </summary>
        public FunctionErrorCode AddCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode RemoveCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetCameraMultiLineOverlayData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetCameraImageOptions(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode SetCameraSpecialData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetBackLight(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetExposure(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetExposure(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetDayNight(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetDayNight(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetIrLedData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetIrLedData(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Both the SNMP settings and the trap settings answer NoSupport. The untyped arg in the
    /// setters is never read.
    /// </summary>
    public class NoSupportSunapiSnmpSetting : ISunapiSnmpSetting
    {
        public FunctionErrorCode GetSNMP(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode SetSNMP(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetSnmpTrap(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode SetSnmpTrap(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// In SetFlip, flipInfo comes before channelNumber, which is the reverse of the camera setup
    /// setters, so positional calls must follow this order.
    /// </summary>
    public class NoSupportSunapiFlip : ISunapiFlip
    {
        public FunctionErrorCode SetFlip(RemoteDevice device, FlipInfo flipInfo, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetFlip(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetAttributeFlip(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Here the callback comes before the string argument, unlike every other member in this file.
    /// Positional calls must keep that order.
    /// </summary>
    public class NoSupportSunapiProflieList : ISunapiProfileList
    {
        public FunctionErrorCode GetVideoProfileListSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode AddVideoChannelSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string viewmode) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode DeleteVideoChannelSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string channel) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// The channel-specific get and set reject the call just as the attribute query does, whatever
    /// channel is passed.
    /// </summary>
    public class NoSupportSunapiWisestream : ISunapiMediaWisestream
    {
        public FunctionErrorCode GetAttributeWisestream(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetWisestream(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject  callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode SetWisestream(RemoteDevice device, int channelNumber, object arg, DelegateCallback3RemoteDeviceAndStringAndObject  callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// GetTampering takes no channel, but SetTampering does. Neither reads its inputs.
    /// </summary>
    public class NoSupportSunapiTampering : ISunapiEventTampering
    {
        public FunctionErrorCode GetAttributeTampering(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject  callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetTampering(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject  callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// A DetectionData argument binds to the second overload, and any other object binds to
        /// this one. Both return NoSupport, so the overload chosen does not change the outcome.
        /// </summary>
        public FunctionErrorCode SetTampering(RemoteDevice device, object arg, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject  callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetTampering(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Has the same shape as NoSupportSunapiTampering, with the same overload pair on the setter
    /// and the same fixed result.
    /// </summary>
    public class NoSupportSunapiDefocus : ISunapiEventDefocus
    {
        public FunctionErrorCode GetAttributeDefocus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject  callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetDefocus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject  callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode SetDefocus(RemoteDevice device, object arg, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject  callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetDefocus(RemoteDevice device, DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Auxiliary device controls are not driven. The attribute query returns NoSupport, so no aux
    /// capabilities are reported.
    /// </summary>
    public class NoSupportSunapiAuxFunctions : ISunapiAuxFunctions
    {
        public FunctionErrorCode GetAttributeAuxFunction(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetAuxWiper(RemoteDevice device, object arg, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode SetAuxHeater(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// The command string is not sent or checked, so an empty or unknown command returns the
        /// same NoSupport.
        /// </summary>
        public FunctionErrorCode SetAuxCommand(RemoteDevice device, string command, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// All IoT queries return NoSupport, so no attribute, setting or beacon list is produced.
    /// </summary>
    public class NoSupportSunapiIoTDevice : ISunapiIoTDevice
    {
        public FunctionErrorCode GetIoTDeviceAttribute(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetIoTDeviceSetting(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        public FunctionErrorCode GetIoTDeviceBeaconList(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// Returns NoSupport without resetting anything, so calling it repeatedly has no effect on
        /// the device.
        /// </summary>
        public FunctionErrorCode SetIoTDeviceReset(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Queries and firmware transfer aimed at cameras behind a recorder all answer NoSupport.
    /// </summary>
    public class NoSupportSunapiBypass  : ISunapiBypass
    {
        public FunctionErrorCode GetNVRMaxChannel(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetNVRinCamInfo(RemoteDevice device, int deviceNum, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
        /// <summary>
        /// deviceNum is not range-checked and the file at path is not opened, so no firmware is
        /// sent to any channel.
        /// </summary>
        public FunctionErrorCode SendBypassFW(RemoteDevice device, string path, string appName, int deviceNum, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// The address change is not applied to the device.
    /// </summary>
    public class NoSupportSunapiChangeIPAddress : ISunapiChangeIPAddress
    {
        /// <summary>
        /// ipinfo is typed as object and never cast, so any value, including null, returns
        /// NoSupport.
        /// </summary>
        public FunctionErrorCode SetIPv4Change(RemoteDevice device, object ipinfo, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }

    /// <summary>
    /// Cloud settings and host communication settings are neither read nor written. The
    /// CloudConnectionObject argument is ignored.
    /// </summary>
    public class NoSupportCloudConnection : ICloudConnection
    {
        public FunctionErrorCode GetCloudConnection(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetCloudConnectionStatus(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode SetCloudConnection(RemoteDevice device, CloudConnectionObject arg, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        public FunctionErrorCode GetHostCommunication(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }

        /// <summary>
        /// mode is not validated, so an empty or unknown mode string gives NoSupport, not an
        /// argument error.
        /// </summary>
        public FunctionErrorCode SetHostCommunication(RemoteDevice device, string mode, DelegateCallback3RemoteDeviceAndStringAndObject callback) { return FunctionErrorCode.NoSupport; }
    }
}
