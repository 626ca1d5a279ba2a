/*
 * Gives a RemoteDevice whose protocol is Unknown and whose assigned function slots each hold a
 * NoSupport handler. Code calling through those properties therefore gets the unsupported path
 * instead of a CGI or SUNAPI request.
 */
using IP_Installer.CommonEnum;

using IP_Installer.Device.IDeviceFunction;

namespace IP_Installer.Device
{
    /// <summary>
    /// The Nvr2 and Shr checks in DeviceManagerSingleton.AddDevice do not match this protocol. A
    /// discovered device of this class keeps the ports from the packet, and no RTSP port is derived
    /// for it.
    /// </summary>
    class UnknownDevice : RemoteDevice
    {
        public UnknownDevice()
            : base()
        {
            // Assigned after base() runs, so it replaces the base constructor's protocol.
            DeviceProtocol = DeviceProtocolType.Unknown;
            ILogin = new NoSupportLogin();
            IUpdateFirmware = new NoSupportUpdateFirmware();
            IUpdateTime = new NoSupportUpdateTime();
            IConfigImport = new NoSupportImport();
            IConfigExport = new NoSupportExport();
            ICgiConfigImport = new NoSupportCgiImport();
            ICgiConfigExport = new NoSupportCgiExport();
            IVideoInfo = new NoSupportVideoInfo();
            ISunapiVideoInfo = new NoSupportSunapiVideoInfo();
            IAdjustCamera = new NoSupportAdjustCamera();
            IChangePassword = new NoSupportChangePassword();
            IResetSystem = new NoSupportResetSystem();
            ITemperatureSystem = new NoSupportTemperatureSystem();
            INetwork = new NoSupportNetwork();
            // PTZ config is set here, but ICgiPtz, ISunapiFocus, ISunapiEventDefocus,
            // ISunapiAuxFunctions and ISunapiIoTDevice are not, so they keep whatever base()
            // leaves.
            IPTZConfing = new NoSupportPTZConfig();
            ICommandLine = new NoSupportCommandLine();
            IUserAccess = new NoSupportUserAccess();
            IEventSetting = new NoSupportEventSetting();
            ISunapiEventSetting = new NoSupportSunapiEventSetting();
            IMulticast = new NoSupportMulticast();
            ILanguage = new NoSupportLanguage();
            IProductInfo = new NoSupportProductInfo();
            IMediaVideoSource = new NoSupportMediaVideoSource();
            IMediaAudioInput = new NoSupportMediaAudioInput();
            IMediaAudioOutput = new NoSupportMediaAudioOutput();
            IMediaVideoProfile = new NoSupportMediaVideoProfile();
            ICapability = new NoSupportCapability();
            IMotionDetection = new NoSupportMotionDetection();
            IImage = new NoSupportIImage();
            IOpenSdk = new NoSupportIOpenSDK();
            ISunapiNetwork = new NoSupportSunapiNetwork();
            ISunapiLog = new NoSupportSunapiLog();
            // ILogBackup and ISunapiBypass get the same NoSupport classes that IpCam2Device uses
            // for them.
            ILogBackup = new NoSupportLogBackup();
            ISunapiLogin = new NoSupportSunapiLogin();
            ISunapiProfileAccessInfo = new NoSupportSunapiProfileAccessInfo();
            ISecuritySetting = new NoSupportSecuritySetting();
            IDeviceSpec = new NoSupportDeviceSpec();
            ISunapiCameraSetup = new NoSupportSunapiCameraSetup();
            ISunapiSnmpSetting = new NoSupportSunapiSnmpSetting();
            ISunapiFlip = new NoSupportSunapiFlip();
            ISunapiProfileList = new NoSupportSunapiProflieList();
            ISunapiMediaWisestream = new NoSupportSunapiWisestream();
            ISunapiEventTampering = new NoSupportSunapiTampering();
            ISunapiBypass = new NoSupportSunapiBypass();
            ISunapiChangeIPAddress = new NoSupportSunapiChangeIPAddress();
            ISunapiDebugLog = new NoSupportSunapiDebugLog();
            ISunapiDyingMessage = new NoSupportSunapiDyingMessage();
            ICloudConnection = new NoSupportCloudConnection();
            
        }
    }
}
