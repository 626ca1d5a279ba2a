/*
 * Builds a remote device marked with the DeviceACS protocol and fills every function slot at
 * construction with a concrete implementation. The slots and the DeviceProtocol property come from
 * RemoteDevice. This class only chooses which implementation backs each slot, mixing Cgi-, Sunapi-
 * and Xns-named types. Apart from the protocol value, the assignments are the same as in
 * EmergencyBellDevice, so a change meant for both kinds has to be made in both constructors.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.IDeviceFunction.Camera_Setup;

namespace IP_Installer.Device
{
    class ACSDevice : RemoteDevice
    {
        public ACSDevice()
        {
            DeviceProtocol = DeviceProtocolType.DeviceACS;

            // Login and time update use Cgi types while firmware update uses a Sunapi type, so one
            // device is served by both families. ISunapiLogin further down is a second, separate
            // login slot with its own object.
            ILogin = new CgiLoginIpCam();
            IUpdateFirmware = new SunapiFirmwareUpdate();
            IUpdateTime = new CgiUpdateTimeIpCam();
            // Config import and export each have two slots, one Xns-backed and one Cgi-backed, and
            // both are filled.
            IConfigImport = new XnsConfigImport();
            IConfigExport = new XnsConfigExport();
            ICgiConfigImport = new CgiConfigImport();
            ICgiConfigExport = new CgiConfigExport();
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
            // This slot and ISunapiBypass get NoSupport-named types, while every other slot gets a
            // Cgi-, Sunapi-, Xns- or CloudConnection object.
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
