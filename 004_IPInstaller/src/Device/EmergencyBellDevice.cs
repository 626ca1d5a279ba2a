/*
 * Builds a remote device marked with the DeviceEmergencyBell protocol and fills each function slot
 * inherited from RemoteDevice with a concrete implementation when it is constructed. The class has
 * no method beyond its constructor, so all behaviour comes from the chosen implementations. The
 * slot assignments are identical to those in ACSDevice, so within this constructor the protocol
 * value is the only difference between the two kinds.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.IDeviceFunction.Camera_Setup;

namespace IP_Installer.Device
{
    class EmergencyBellDevice : RemoteDevice
    {
        public EmergencyBellDevice()
        {
            // Each slot below gets a fresh object built with no arguments, so no implementation
            // receives this device when it is created.
            DeviceProtocol = DeviceProtocolType.DeviceEmergencyBell;

            ILogin = new CgiLoginIpCam();
            // Firmware update goes through a Sunapi type, although login and time update here use
            // Cgi types. The separate ISunapiLogin slot further down also gets its own object.
            IUpdateFirmware = new SunapiFirmwareUpdate();
            IUpdateTime = new CgiUpdateTimeIpCam();
            IConfigImport = new XnsConfigImport();
            IConfigExport = new XnsConfigExport();
            ICgiConfigImport = new CgiConfigImport();
            ICgiConfigExport = new CgiConfigExport();
            // Video info, event setting and network each have a Cgi slot and a Sunapi slot, and
            // both are filled with different objects.
            IVideoInfo = new CgiVideoInfo();
            ISunapiVideoInfo = new SunapiVideoInfo();
            IAdjustCamera = new CgiAdjustCamera();
            IChangePassword = new CgiChangePassword();
            IResetSystem = new CgiResetSystem();
            ITemperatureSystem = new CgiTemperatureSystem();
            INetwork = new CgiNetwork();
            ICommandLine = new CgiCommandLine();
            IUserAccess = new CgiUserAccess();
            IEventSetting = new CgiEventSetting();
            ISunapiEventSetting = new SunapiEventSetting();
            IMulticast = new CgiMulticast();
            ICgiPtz = new CgiPtz();
            IPTZConfing = new SunapiPTZConfig();
            ILanguage = new CgiLanguage();
            IProductInfo = new CgiProductInfo();
            IMediaVideoSource = new SunapiMediaVideoSource();
            IMediaAudioInput = new SunapiMediaAudioInput();
            IMediaAudioOutput = new SunapiMediaAudioOutput();
            IMediaVideoProfile = new SunapiMediaVideoProfile();
            ICapability = new CgiCapability();
            IMotionDetection = new SunapiMotionDetection();
            IImage = new SunapiImage();
            IOpenSdk = new SunapiOpenSdk();
            ISunapiNetwork = new SunapiNetwork();
            ISunapiLog = new SunapiLog();
            // This slot and ISunapiBypass are the only ones given NoSupport-named types. Every
            // other slot gets a Cgi-, Sunapi-, Xns- or CloudConnection object.
            ILogBackup = new NoSupportLogBackup();
            ISunapiLogin = new SunapiLogin();
            ISunapiProfileAccessInfo = new SunapiProfileAccessInfo();
            ISecuritySetting = new SunapiSecuritySetting();
            IDeviceSpec = new CgiDeviceSpecification();
            ISunapiCameraSetup = new SunapiCameraSetup();
            ISunapiSnmpSetting = new SunapiSnmpSetting();
            ISunapiFlip = new SunapiFlip();
            ISunapiProfileList = new SunapiProfileList();
            ISunapiFocus = new SunapiFocusSetup();
            ISunapiMediaWisestream = new SunapiMediaWisestream();
            ISunapiEventTampering = new SunapiEventSourceTampering();
            ISunapiEventDefocus = new SunapiEventSourceDefocus();
            ISunapiAuxFunctions = new SunapiAuxFunctions();
            ISunapiIoTDevice = new SunapiIoTDevice();
            ISunapiBypass = new NoSupportSunapiBypass();
            ISunapiChangeIPAddress = new SunapiChangeIPAddress();
            ISunapiDebugLog = new SunapiDebugLog();
            ISunapiDyingMessage = new SunapiDyingMessage();
            ICloudConnection = new CloudConnection();
        }
    }
}
