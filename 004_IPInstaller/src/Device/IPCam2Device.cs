/*
 * Sets up a RemoteDevice for the DeviceIpcam2 protocol by filling each function slot with a
 * concrete handler. Callers then reach login, firmware, media, event and network functions through
 * the same properties as on any other device. Handlers come from the CGI, SUNAPI and Xns families,
 * with NoSupport objects for log backup and bypass.
 */
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.CommonEnum;
using IP_Installer.Device.IDeviceFunction.Camera_Setup;

namespace IP_Installer.Device
{
    /// <summary>
    /// Its protocol is DeviceIpcam2, not DeviceIpcam, so DeviceManagerSingleton.GetDevice returns
    /// these devices even when a type other than All is given.
    /// </summary>
    class IpCam2Device : RemoteDevice
    {
        public IpCam2Device()
            : base()
        {
            // Assigned after base() runs, so it replaces whatever protocol the base constructor
            // leaves.
            this.DeviceProtocol = DeviceProtocolType.DeviceIpcam2;
            
            ILogin = new CgiLoginIpCam();
            IUpdateFirmware = new SunapiFirmwareUpdate();
            IUpdateTime = new CgiUpdateTimeIpCam();
            // Config import and export each get two handlers: one pair through the Xns classes and
            // one through CGI.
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
            // ICgiPtz, ISunapiFocus, ISunapiEventDefocus, ISunapiAuxFunctions and ISunapiIoTDevice
            // are set here but not by UnknownDevice.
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
            // Log backup and bypass stay NoSupport even for this device, so calls to them take the
            // unsupported path.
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
